/*
 * Keeps one process-wide record, keyed by table name, of the warehouse tables produced while
 * building dimensions and themes, so later steps can find a table's keys or all tables of one
 * source. ClearContainer empties it between runs.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.BI.Metadata.Model.DWMapping;
using VALRELIO.Runtime.Metadata.Model.Table;

namespace VALRELIO.BI.Common
{
    /// <summary>
    /// 一次生成过程中由维度和主题生成的数据仓库表(按表名), 以及它们的键
    /// </summary>
    public class BIDatatableInfoContainer
    {
        public static readonly BIDatatableInfoContainer Instance = new BIDatatableInfoContainer();

        /// <summary>
        /// Keyed with the default case-sensitive string comparer.
        /// </summary>
        private readonly Dictionary<string, DWTableMapping> _mappings = new Dictionary<string, DWTableMapping>();

        private BIDatatableInfoContainer()
        {
        }

        public void Add(DWTableMapping mapping)
        {
            // A later mapping with the same table name replaces the earlier one.
            _mappings[mapping.Table.Name] = mapping;
        }

        public DWTableMapping GetMapping(string tableName)
        {
            DWTableMapping mapping;
            // A null name returns null instead of throwing from the dictionary.
            return tableName != null && _mappings.TryGetValue(tableName, out mapping) ? mapping : null;
        }

        /// <summary>
        /// 由某维度或主题生成的表
        /// </summary>
        public List<IDataTableInfo> GetTables(string sourceName)
        {
            // Exact match on source name; an unknown source gives an empty list.
            return _mappings.Values.Where(m => m.SourceName == sourceName).Select(m => m.Table).ToList();
        }

        public void ClearContainer()
        {
            _mappings.Clear();
        }
    }
}
