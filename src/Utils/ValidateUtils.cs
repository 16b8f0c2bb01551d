/*
 * Runs attribute-based validation on a root metadata object and copies the results into a shared
 * MessageContainer. Each message is tagged with the engine and full name, so Clear and GetResults
 * can later pick out one object's messages. Exceptions raised inside the validation call become a
 * single result naming the object. The container overload also sends every result to the current
 * editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Validation;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Common.Validation;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Utils
{
    public class ValidateUtils
    {
        #region LevelConverter
        /// <summary>
        /// 将RunTimeCore的ResultType转换成Studio的Level
        /// </summary>
        public static Level GetLevel(ResultType resultType)
        {
            // Warning and Error map directly; every other ResultType becomes Level.Info.
            switch (resultType)
            {
                case ResultType.Warning:
                    return Level.Warning;
                case ResultType.Error:
                    return Level.Error;
                default:
                    return Level.Info;
            }
        }
        #endregion

        #region Validate
        /// <summary>
        /// Sets a MetadataValidationResultKeyCreator only when none is set, so a creator assigned
        /// elsewhere is kept.
        /// </summary>
        private static void SetValidationFactoryKeyCreator()
        {
            if (ValidationFactory.KeyCreator == null)
                ValidationFactory.KeyCreator = new MetadataValidationResultKeyCreator();
        }

        /// <summary>
        /// 校验
        /// </summary>
        public static ValidationResults Validate(IRootMetadataObject metadata)
        {
            SetValidationFactoryKeyCreator();

            // The cast is outside the try, so an Engine that isn't an IMetadataDesigntimeEngine
            // throws InvalidCastException to the caller instead of becoming a result.
            IMetadataDesigntimeEngine engine = (IMetadataDesigntimeEngine)metadata.Engine;
            try
            {
                ValidationResults results = VALRELIO.Runtime.Metadata.Validation.ValidatorUtils.MetadataValidationUtils.ValidateFromAttributes(metadata, engine);
                return results;
            }
            catch (Exception ex)
            {
                // The one fallback result is attached to the root object, with its remaining
                // constructor arguments null.
                string msg = String.Format("{0}校验出错：{1}", metadata.FullName, ex.Message);
                ValidationResults results = new ValidationResults();
                results.AddResult(new ValidationResult(msg, metadata,null,null,null));
                return results;
            }
        }

        /// <summary>
        /// 触发校验过程
        /// </summary>
        public static bool Validate(MessageContainer msgContainer, Common.IStudioModelEditor currentEditor, IRootMetadataObject metadata)
        {
            //02. 此对象进行校验
            IMetadataDesigntimeEngine engine = (IMetadataDesigntimeEngine)metadata.Engine;
            string fullName = metadata.FullName;

            // Clear is not called here; removing earlier messages for this object is left to Clear
            // with the same engine and full name.
            ValidationResults results = Validate(metadata);

            foreach (ValidationResult result in results)
            {
                // ValidationUri.Key locates the result inside the object, while FullName and
                // MetadataType come from the root and are the same for the whole run.
                string pathKey = result.ValidationUri.Key;
                ValidationMessage message = new ValidationMessage
                {
                    Engine = engine,
                    FullName = fullName,
                    Description = result.Message,
                    Level = GetLevel(result.Type),
                    MetadataPath = pathKey,
                    MetadataType = metadata.ObjectType.ToString(),
                    ValidationResult = result
                };
                msgContainer.Add(message);
            }

            if (currentEditor != null)
            {
                // The editor gets all results with none focused; skipped when currentEditor is
                // null.
                currentEditor.SetValidationResult(results.ToArray(), null);
            }
            return results.IsValid;
        }
        /// <summary>
        /// Validates the whole root found by GetParent&lt;IRootMetadataObject&gt;, not just the
        /// object passed in.
        /// </summary>
        public static void Validate(IMetadataObject metadata, string propertyName, MessageContainer container, Studio.Controls.Common.IStudioModelEditor currentEditor)
        {
            IRootMetadataObject rmeta = metadata.GetParent<IRootMetadataObject>();
            Validate(container, currentEditor, rmeta);
        } 
        #endregion

        #region 清除验证信息
        /// <summary>
        /// A null fullName does nothing. The loop runs over a ToArray snapshot so removals don't
        /// disturb it; the engine is compared by reference.
        /// </summary>
        public static void Clear(MessageContainer msgContainer, IMetadataDesigntimeEngine engine, string fullName)
        {
            if (fullName == null)
                return;
            ValidationMessage[] messages = msgContainer.ToArray();
            foreach (var item in messages)
            {
                if (item.Engine == engine && item.FullName == fullName)
                {
                    msgContainer.Remove(item);
                }
            }
        }

        /// <summary>
        /// 获取验证信息
        /// </summary>
        public static ValidationResult[] GetResults(MessageContainer container, IMetadataDesigntimeEngine engine, string fullName)
        {
            // A null fullName gives an empty array, not null.
            if (fullName == null)
                return new ValidationResult[] { };
            List<ValidationResult> results = new List<ValidationResult>();
            ValidationMessage[] messages = container.ToArray();
            // Results keep the container's order and use the same engine and full-name match as
            // Clear.
            foreach (var item in messages)
            {
                if (item.Engine == engine && item.FullName == fullName)
                {
                    results.Add(item.ValidationResult);
                }
            }
            return results.ToArray();
        }
        #endregion
    }
}
