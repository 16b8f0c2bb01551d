/*
 * Translates rule trigger events and properties between three shapes: the runtime '@' strings
 * stored on a rule, PropertyOrEventDisplayInfo items that keep the entity name and member name
 * apart for the UI, and a dictionary from entity name to member names. Every string conversion
 * goes through EntityRulePattern, so turning display items into strings and back keeps the same
 * entity and member. Dependency lists of expression rules use the same strings joined with commas.
 * Every converter that returns a collection gives null, not an empty collection, for null or empty
 * input, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.EntityRule.Common
{
    //GTP内部存储的属性或者事件(PropertyName + "@" + EntityName)转换成用户界面的显示模式(EntityName/PropertyName或者EntityName/EventName)
    public class PropertyOrEventDisplayInfo
    {
        private string _EntityFullName;
        private string _PropertyOrEventName;
        //GTP内部存储的属性
        public string RuntimeRuleEventOrPropertyName { get; set; }
        //用户界面的实体名称
        public string EntityFullName 
        {
            get
            { 
                return _EntityFullName; 
            }
            set
            {
                // Only null is rejected here. An empty or blank name is stored and fails later,
                // when EntityRulePattern builds the runtime string from it.
                if (value == null)
                {
                    throw new Exception("PropertyOrEventDisplayInfo的属性EntityFullName不能为null");
                }
                _EntityFullName = value;
            }
        }
        //用户界面的属性或者事件名称
        public string PropertyOrEventName
        {
            get
            {
                return _PropertyOrEventName;
            }
            set
            {
                if (value == null)
                {
                    throw new Exception("TriggerEventInfo的属性EventName不能为null");
                }
                _PropertyOrEventName = value;
            }
        }
        public bool Selected { get; set; }
    }

    public static class PropertyOrEventDisplayInfoConvertor
    {
        /// <summary>
        /// Each runtime string is parsed by the string overload below. Null entries are skipped, so
        /// the result can be shorter than the input.
        /// </summary>
        public static List<PropertyOrEventDisplayInfo> Convert2DisplayPattern(this List<string> namesOfRuntimeRuleEventOrProperty)
        {
            if (namesOfRuntimeRuleEventOrProperty == null || namesOfRuntimeRuleEventOrProperty.Count == 0)
            {
                return null;
            }
            List<PropertyOrEventDisplayInfo> infos = new List<PropertyOrEventDisplayInfo>();
            foreach (string ruleTriggerEvent in namesOfRuntimeRuleEventOrProperty)
            {
                if (ruleTriggerEvent == null)
                {
                    continue;
                }
                PropertyOrEventDisplayInfo info = ruleTriggerEvent.Convert2DisplayPattern();
                infos.Add(info);
            }
            return infos;
        }

        /// <summary>
        /// Flattens the dictionary into one item per entity/member pair, in dictionary order and
        /// then list order. For example, {"Order": ["Amount", "Date"]} gives two items sharing
        /// entity "Order". RuntimeRuleEventOrPropertyName is left unset.
        /// </summary>
        public static List<PropertyOrEventDisplayInfo> Convert2DisplayPattern(this Dictionary<string, List<string>> ruleEvents)
        {
            if (ruleEvents == null || ruleEvents.Count == 0)
            {
                return null;
            }
            List<PropertyOrEventDisplayInfo> lst = new List<PropertyOrEventDisplayInfo>();
            foreach (KeyValuePair<string, List<string>> item in ruleEvents)
            {                
                // This copy is what the lambda below captures and reads for every member of the
                // entry.
                KeyValuePair<string, List<string>> targetItem = item;
                string[] eventNames = targetItem.Value.ToArray();
                Array.ForEach(eventNames, (eventName) =>
                    {
                        lst.Add(new PropertyOrEventDisplayInfo()
                        {
                            EntityFullName = targetItem.Key,
                            PropertyOrEventName = eventName
                        });
                    });
            }
            return lst;
        }

        /// <summary>
        /// Each event is mapped by the single-event overload with its default argument, so each
        /// entity name comes from the event's Owner.Owner.
        /// </summary>
        public static List<PropertyOrEventDisplayInfo> Convert2DisplayPattern(this List<IEventInfo> events)
        {
            if (events == null || events.Count == 0)
            {
                return null;
            }
            List<PropertyOrEventDisplayInfo> lst = new List<PropertyOrEventDisplayInfo>();
            Array.ForEach(events.ToArray(), (e)=>
                {
                    lst.Add(e.Convert2DisplayPattern());
                });
            return lst;
        }

        public static PropertyOrEventDisplayInfo Convert2DisplayPattern(this IEventInfo eventInfo, string  specifiedEntityFullName = "")
        {
            if (eventInfo == null)
            {
                return null;
            }
            // With the default empty argument, the entity comes from eventInfo.Owner.Owner, which
            // must be an IEntityInfo or the cast throws. A null argument does not equal
            // string.Empty, so it reaches the EntityFullName setter and throws there.
            string entityFullName = specifiedEntityFullName == string.Empty? ((IEntityInfo)eventInfo.Owner.Owner).FullName : specifiedEntityFullName;
            PropertyOrEventDisplayInfo info = new PropertyOrEventDisplayInfo()
            {
                EntityFullName = entityFullName,
                RuntimeRuleEventOrPropertyName = string.Empty, 
                PropertyOrEventName = eventInfo.Name
            };
            return info; 
        }

        /// <summary>
        /// Groups items by entity and drops repeated member names within an entity, keeping
        /// first-seen order. Order/Amount, Order/Date, Customer/Name, Order/Amount gives {Order:
        /// [Amount, Date], Customer: [Name]}.
        /// </summary>
        public static Dictionary<string, List<string>> Convert2Dictionary(this List<PropertyOrEventDisplayInfo> events)
        {
            if (events == null || events.Count == 0)
            {
                return null;
            }
            Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
            foreach (PropertyOrEventDisplayInfo info in events)
            {
                if (!items.ContainsKey(info.EntityFullName))
                {
                    items.Add(info.EntityFullName, new List<string>());
                }
                if (!items[info.EntityFullName].Contains(info.PropertyOrEventName))
                {
                    items[info.EntityFullName].Add(info.PropertyOrEventName);
                }
            }
            return items;
        }

        /// <summary>
        /// Keeps only the member names and drops the entities, so same-named members of different
        /// entities become identical entries.
        /// </summary>
        public static List<string> Convert2ListString(this List<PropertyOrEventDisplayInfo> events)
        {
            if (events == null || events.Count == 0)
            {
                return null;
            }
            List<string> strings = new List<string>();
            strings.AddRange(events.Select(p => p.PropertyOrEventName));
            return strings;
        }

        /// <summary>
        /// A null item gives an empty string rather than null. Otherwise the result is
        /// "member@entity", and blank parts throw inside EntityRulePattern.
        /// </summary>
        public static string ConvertDisplay2RuntimeRulePattern(this PropertyOrEventDisplayInfo info)
        {
            string value = string.Empty;
            if (info == null)
            {
                return value;
            }
            value = info.PropertyOrEventName.Convert2IRuleInfoPropertyOrEventName(info.EntityFullName);
            return value;
        }

        /// <summary>
        /// The original runtime string is kept in RuntimeRuleEventOrPropertyName alongside the
        /// split parts. Blank input gives null, and input without '@' throws inside
        /// EntityRulePattern.
        /// </summary>
        public static PropertyOrEventDisplayInfo Convert2DisplayPattern(this string runtimeRuleEventOrPropertyName)
        {
            if (string.IsNullOrWhiteSpace(runtimeRuleEventOrPropertyName))
            {
                return null;
            }
            string entityFullName = string.Empty;
            string propertyOrEventName = runtimeRuleEventOrPropertyName.Convert2EntityPropertyOrEventName(out entityFullName);
            return new PropertyOrEventDisplayInfo()
            {    
                EntityFullName = entityFullName,
                PropertyOrEventName = propertyOrEventName,
                RuntimeRuleEventOrPropertyName = runtimeRuleEventOrPropertyName
            };
        }

        public static void SetRuleTriggerEvents(this IRuleInfo rule, List<PropertyOrEventDisplayInfo> displayInfo)
        {
            if (rule == null)
            {
                return;
            }
            // Appends one runtime string per item to rule.Events without clearing it first.
            // Existing events stay, a repeated call adds the same names again, and null or empty
            // displayInfo changes nothing.
            if (displayInfo != null && displayInfo.Count > 0)
            {
                PropertyOrEventDisplayInfo[] events = displayInfo.ToArray();
                Array.ForEach(events, (PropertyOrEventDisplayInfo eventInfo) => 
                {
                    string name = EntityRulePattern.Convert2IRuleInfoPropertyOrEventName(eventInfo.PropertyOrEventName, eventInfo.EntityFullName);
                    rule.Events.Add(name);
                });
            }
        }

        /// <summary>
        /// Works like SetRuleTriggerEvents but writes to UniquePropertyNames. The rule must
        /// therefore be a UniqueRuleInfo, or the cast throws on the first item.
        /// </summary>
        public static void SetRuleUniqueProperties(this IRuleInfo rule, List<PropertyOrEventDisplayInfo> displayInfo)
        {
            if (rule == null)
            {
                return;
            }
            if (displayInfo != null && displayInfo.Count > 0)
            {
                PropertyOrEventDisplayInfo[] properties = displayInfo.ToArray();
                Array.ForEach(properties, (PropertyOrEventDisplayInfo propertyInfo) => 
                    {
                        string name = EntityRulePattern.Convert2IRuleInfoPropertyOrEventName(propertyInfo.PropertyOrEventName, propertyInfo.EntityFullName);
                        ((UniqueRuleInfo)rule).UniquePropertyNames.Add(name);
                    });
            }
        }

        public static string Convert2DependencyOfIExpressionCalculationRule(this List<PropertyOrEventDisplayInfo> properties)
        {
            if (properties == null || properties.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder dependenfyBuilder = new StringBuilder();
            Array.ForEach<PropertyOrEventDisplayInfo>(properties.ToArray(), (p) => 
                {
                    dependenfyBuilder.Append(p.PropertyOrEventName.Convert2IRuleInfoPropertyOrEventName(p.EntityFullName));
                    dependenfyBuilder.Append(EntityRulePattern.DEPENDENCYSEPERATOR);
                });
            // Each entry was followed by a comma, and this removes the final one. Items
            // Order/Amount and Order/Date give "Amount@Order,Date@Order". The list is non-empty
            // here, so the builder holds at least one character.
            dependenfyBuilder.Remove(dependenfyBuilder.Length - 1, 1);
            return dependenfyBuilder.ToString();
        }

        public static List<PropertyOrEventDisplayInfo> Convert2DependencyDisplayPattern(this string dependency)
        {
            if (string.IsNullOrWhiteSpace(dependency))
            {
                return null;
            }
            List<PropertyOrEventDisplayInfo> properties = new List<PropertyOrEventDisplayInfo>();
            // Reverses Convert2DependencyOfIExpressionCalculationRule. Empty tokens from doubled
            // or trailing commas are dropped, then each token is parsed as a runtime string, so
            // "Amount@Order,Date@Order" gives two items for entity Order.
            var runtimeNames = dependency.Split(new char[]{ EntityRulePattern.DEPENDENCYSEPERATOR }, StringSplitOptions.RemoveEmptyEntries);
            if (runtimeNames != null)
            {
                properties = runtimeNames.ToList().Convert2DisplayPattern();
            }
            return properties;
        }


    }

}
