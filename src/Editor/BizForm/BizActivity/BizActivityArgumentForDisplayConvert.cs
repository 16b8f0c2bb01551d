/*
 * Extension-method forms of the row conversion, callable directly on a metadata list without a
 * BizActivityArgumentForDisplay instance. The two overloads differ on empty input: the parameter
 * version returns null, while the argument version always returns a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public static class BizActivityArgumentForDisplayConvert
    {

        /// <summary>
        /// Null or empty parameters give null. Otherwise there is one row per ParameterInfo, in
        /// list order, each built through the IParameterInfo constructor.
        /// </summary>
        public static List<BizActivityArgumentForDisplay> Convert2DisplayInfo(this MetadataList<VALRELIO.Runtime.Metadata.Model.UI.ParameterInfo> parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return null;
            }
            BizActivityArgumentForDisplay tempInfo = null;
            List<BizActivityArgumentForDisplay> argInfos = new List<BizActivityArgumentForDisplay>();
            Array.ForEach(parameters.ToArray(), delegate(VALRELIO.Runtime.Metadata.Model.UI.IParameterInfo p)
            {
                tempInfo = new BizActivityArgumentForDisplay(p);
                argInfos.Add(tempInfo);
            });
            return argInfos;
        }

        /// <summary>
        /// Unlike the parameter overload, a null or empty list gives an empty list rather than
        /// null, so callers can bind or iterate the result without checking for null.
        /// </summary>
        public static List<BizActivityArgumentForDisplay> Convert2DisplayInfo(this MetadataList<VALRELIO.Runtime.Metadata.Model.Service.IArgumentInfo> arguments)
        {
            BizActivityArgumentForDisplay tempInfo = null;
            List<BizActivityArgumentForDisplay> argInfos = new List<BizActivityArgumentForDisplay>();
            if (arguments != null)
            {
                Array.ForEach(arguments.ToArray(), delegate(VALRELIO.Runtime.Metadata.Model.Service.IArgumentInfo arg)
                {
                    tempInfo = new BizActivityArgumentForDisplay(arg);
                    argInfos.Add(tempInfo);
                });
            }
            return argInfos;
        }
    }
}
