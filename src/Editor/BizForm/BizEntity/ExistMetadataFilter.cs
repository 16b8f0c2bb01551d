/*
 * Rejects any metadata whose full name has been added to a set: callers fill the set through
 * Metadatas, and Accept then returns false for each name already in it. The engine and object type
 * arguments play no part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 不允许选择已存在元数据的Filter
    /// </summary>
    public class ExistMetadataFilter : IMetadataFilter
    {
        HashSet<string> _existMetadatas = new HashSet<string>();

        public ICollection<string> Metadatas
        {
            get { return _existMetadatas; }
        }
       
        #region IMetadataFilter 成员

        public bool Accept(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            // Default string comparison, so matching is exact and case-sensitive.
            bool result = !(_existMetadatas.Contains(fullName));
            return result;
        }

        #endregion
    }
}
