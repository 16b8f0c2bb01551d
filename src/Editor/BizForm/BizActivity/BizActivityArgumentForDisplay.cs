/*
 * Flattens either a UI parameter definition (IParameterInfo) or a service argument definition
 * (IArgumentInfo) into one row type with plain string and bool fields, so both kinds can be shown
 * the same way. Each constructor resolves the localized alias and description for the current
 * culture when the row is built. The two Convert2List overloads pass each element of a metadata
 * list through the matching constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI;
using System.Globalization;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public class BizActivityArgumentForDisplay
    {
        public string Name { get; set; }

        public string Alias { get; set; }

        public string DataTypeName { get; set; }

        public bool IsCollection { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Alias and Description are resolved against CultureInfo.CurrentCulture only here and
        /// stored as plain strings, so a later culture change does not update an existing row.
        /// DataTypeName is the ToString() text of the parameter's Type.
        /// </summary>
        public BizActivityArgumentForDisplay(IParameterInfo parameter)
        {
            if (parameter == null)
            {
                throw new Exception("构造函数BizActivityArgumentForDisplay的参数不能为null");
            }
            this.Alias = parameter.Alias.GetValue(CultureInfo.CurrentCulture);
            this.DataTypeName = parameter.Type.ToString();
            this.Description = parameter.Description.GetValue(CultureInfo.CurrentCulture);
            this.IsCollection = parameter.IsCollection;
            this.Name = parameter.Name;
        }

        /// <summary>
        /// IsCollection is always false for rows built from an argument, whatever its type. The
        /// type text comes from DataType rather than Type.
        /// </summary>
        public BizActivityArgumentForDisplay(IArgumentInfo argument)
        {
            if (argument == null)
            {
                throw new Exception("构造函数BizActivityArgumentForDisplay的参数不能为null");
            }
            this.Alias = argument.Alias.GetValue(CultureInfo.CurrentCulture);
            this.DataTypeName = argument.DataType.ToString();
            this.Description = argument.Description.GetValue(CultureInfo.CurrentCulture);
            this.IsCollection = false;
            this.Name = argument.Name;
        }

        /// <summary>
        /// Returns null, not an empty list, when parameters is null or empty, so callers must check
        /// for null. Otherwise the result has one row per parameter, in list order. It uses no
        /// instance state but still needs an instance to be called.
        /// </summary>
        public List<BizActivityArgumentForDisplay> Convert2List(MetadataList<IParameterInfo> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return null;
            }
            BizActivityArgumentForDisplay tempInfo = null;
            List<BizActivityArgumentForDisplay> argInfos = new List<BizActivityArgumentForDisplay>();
            Array.ForEach(parameters.ToArray(), delegate(IParameterInfo p)
            {
                tempInfo = new BizActivityArgumentForDisplay(p);
                argInfos.Add(tempInfo);
            });
            return argInfos;
        }

        /// <summary>
        /// Follows the same rule as the parameter overload: a null or zero-count list gives null,
        /// and otherwise there is one row per argument, in order.
        /// </summary>
        public List<BizActivityArgumentForDisplay> Convert2List(MetadataList<IArgumentInfo> arguments)
        {
            if (arguments == null || arguments.Count == 0)
            {
                return null;
            }
            BizActivityArgumentForDisplay tempInfo = null;
            List<BizActivityArgumentForDisplay> argInfos = new List<BizActivityArgumentForDisplay>();
            Array.ForEach(arguments.ToArray(), delegate(IArgumentInfo arg)
            {
                tempInfo = new BizActivityArgumentForDisplay(arg);
                argInfos.Add(tempInfo);
            });
            return argInfos;
        }
    }
}
