/*
 * Wraps an IRuleInfo so a rule list can show it through string properties, and builds one wrapper
 * per rule of an entity. The constructor rejects null, so each getter reads the wrapped rule
 * directly. Enable writes straight through to the rule, so toggling it in the UI changes the model
 * itself.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    public class PropertyRuleDisplayInfo
    {
        private IRuleInfo _RuleInfo;
        /// <summary>
        /// Shown in place of a property name for a rule whose PropertyName is blank.
        /// </summary>
        public static readonly string NULLPROPERTYNAME = "--";
        public string IRuleName
        {
            get { return _RuleInfo.Name; }
        }

        public string RuleTypeName
        {
            get { return GetRuleTypeName(); }
        }
        
        public string CustomRuleName
        {
            get
            {
                // Uses the alias for CultureInfo.CurrentCulture and falls back to the rule's Name
                // when that alias is blank.
                string customName = _RuleInfo.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture);
                if (string.IsNullOrWhiteSpace(customName))
                {
                    customName = _RuleInfo.Name;
                }
                return customName;
            }
        }

        public string PropertyName
        {
            get { return string.IsNullOrWhiteSpace(_RuleInfo.PropertyName)? NULLPROPERTYNAME : _RuleInfo.PropertyName; }
        }

        public string ExecuteEnvironment
        {
            get 
            {
                // Only RunAt.Client maps to the client-and-server label; every other RunAt value
                // shows the server-only label.
                if (_RuleInfo.RunAt == RunAt.Client)
                {
                    return "客户端和服务端";
                }
                else
                {
                    return "服务端";
                }
            }
        }

        public string RuleDescription
        {
            get { return _RuleInfo.ToString(); }
        }

        public List<string> TriggerEvents
        {
            get {  return GetTriggerEvents(); }
        }

        public bool Enable
        {
            get { return _RuleInfo.Enable; }
            set
            {
                if (_RuleInfo != null)
                {
                    _RuleInfo.Enable = value;
                }
            }
        }

        public IRuleInfo Rule
        {
            get { return _RuleInfo; }
        }

        public PropertyRuleDisplayInfo(IRuleInfo ruleInfo)
        {
            if (ruleInfo == null)
            {
                throw new Exception("PropertyRuleInfo构造函数的参数不能为null");
            }
            _RuleInfo = ruleInfo;
        }

        private string GetRuleTypeName()
        {
            // The type label is the command resource name that EntityRuleHelper gives for this
            // rule.
            string ruleTypeName = EntityRuleHelper.GetRuleCmdResourceName(_RuleInfo);
            return ruleTypeName;
        }

        private List<string> GetTriggerEvents()
        {
            return new List<string>();
        }

        
    }

    public static class PropertyRuleDisplayInfoCovertor
    {
        /// <summary>
        /// Returns null when the entity is null or has no rules; otherwise it returns one wrapper
        /// per rule, in entity.Rules order.
        /// </summary>
        public static List<PropertyRuleDisplayInfo> Convert2DisplayPattern(this IPersistentEntityInfo entity)
        {
            if (entity == null || entity.Rules == null || entity.Rules.Count == 0)
            {
                return null;
            }
            List<PropertyRuleDisplayInfo> infos = new List<PropertyRuleDisplayInfo>();
            foreach (IRuleInfo rule in entity.Rules)
            {
                infos.Add(new PropertyRuleDisplayInfo(rule));
            }
            return infos;
        }
    }
}
