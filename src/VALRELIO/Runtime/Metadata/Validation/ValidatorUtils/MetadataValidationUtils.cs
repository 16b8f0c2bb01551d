/*
 * Runs DataAnnotations attributes across a whole metadata object graph. Validate checks each
 * public readable property of an object against its attributes and records each failure as a
 * runtime ValidationResult. It then descends into values owned by that object and into owner-aware
 * items of collections. Attributes reach the engine through the service provider in each
 * ValidationContext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Validation;
using DataAnnotationResult = System.ComponentModel.DataAnnotations.ValidationResult;

namespace VALRELIO.Runtime.Metadata.Validation.ValidatorUtils
{
    public static class MetadataValidationUtils
    {
        /// <summary>
        /// 按属性上的校验特性(System.ComponentModel.DataAnnotations 的 ValidationAttribute)校验根对象及其
        /// 全部子对象和集合项. 特性可经 ValidationContext.GetService(typeof(IMetadataEngine)) 取得引擎.
        /// </summary>
        public static ValidationResults ValidateFromAttributes(IRootMetadataObject metadata, IMetadataEngine engine)
        {
            var results = new ValidationResults();
            Validate(metadata, engine, results, new HashSet<object>());
            return results;
        }

        private static void Validate(object obj, IMetadataEngine engine, ValidationResults results, HashSet<object> visited)
        {
            // The visited set stops cycles and repeated checks: an object already seen is skipped,
            // as is null.
            if (obj == null || !visited.Add(obj)) return;
            // Collections are not validated themselves, only their owner-aware items; strings are
            // excluded because they enumerate as characters.
            if (obj is IEnumerable && !(obj is string))
            {
                foreach (object item in ((IEnumerable)obj).Cast<object>().ToArray())
                    if (item is IOwnerAware) Validate(item, engine, results, visited);
                return;
            }
            var context = new ValidationContext(obj, new EngineProvider(engine), null);
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers cannot be read without arguments, and XmlIgnore properties are left out
                // of serialized metadata, so both are skipped.
                if (property.GetIndexParameters().Length > 0 || property.IsDefined(typeof(XmlIgnoreAttribute), true)) continue;
                object value = property.GetValue(obj, null);
                // One context is reused, so MemberName must be reset before each property's
                // attributes run.
                context.MemberName = property.Name;
                foreach (ValidationAttribute attribute in property.GetCustomAttributes(typeof(ValidationAttribute), true))
                {
                    DataAnnotationResult result = attribute.GetValidationResult(value, context);
                    if (result != null)
                        results.AddResult(new VALRELIO.Runtime.Validation.ValidationResult(result.ErrorMessage, obj, property.Name, null, attribute));
                }
                // Only values owned by obj are followed, so a reference to an object owned
                // elsewhere is not validated from here.
                if (value is IOwnerAware && ((IOwnerAware)value).Owner == obj)
                    Validate(value, engine, results, visited);
            }
        }

        private class EngineProvider : IServiceProvider
        {
            private readonly IMetadataEngine _engine;

            public EngineProvider(IMetadataEngine engine)
            {
                _engine = engine;
            }

            public object GetService(Type serviceType)
            {
                // A request for any type the engine implements, IMetadataEngine included, returns
                // the engine; any other request, or a null engine, gets null.
                return serviceType.IsInstanceOfType(_engine) ? _engine : null;
            }
        }
    }
}
