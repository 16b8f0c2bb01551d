/*
 * Turns a set of BI theme metadata into an ordered list of SQL text statements that rebuild a data
 * warehouse. BuildDW collects fact tables and referenced dimension tables through GetAllBITables
 * and AddTables into two dictionaries keyed by full table path. It then emits drop statements
 * followed by create statements, and wraps each section in start and end tip entries. Every exit
 * from BuildDW goes through GetResult, which calls the base class ClearContainer before packing
 * the flag, statements and message into a DWBuilderResult. The builder is reached through one
 * lazily created shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.BI.DW;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.BI.Common;

namespace VALRELIO.Studio.Controls.Editor.BI.Integration
{
    /// <summary>
    /// 单例类
    /// 依据主题元数据，生成数据仓库
    /// </summary>
    public class DWDatatableBuilder : AbstractBIBuilder
    {
        #region 实例化单例

        /// <summary>
        /// Guards only the first creation of the shared instance; later reads skip the lock.
        /// </summary>
        private static readonly object lockObj = new object();

        private static DWDatatableBuilder _Instance = null;
        public static DWDatatableBuilder Instance
        {
            get
            {
                // Double-checked creation: the outer test avoids locking once the instance exists,
                // and the inner test stops two threads that both saw null from each constructing
                // one.
                if (_Instance == null)
                {
                    lock (lockObj)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new DWDatatableBuilder();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private DWDatatableBuilder()
        {
        }

        #endregion

        #region 生成数据仓库
        /// <summary>
        /// 依据主题元数据，生成数据仓库
        /// </summary>
        /// <param name="themeContainer">主键为主题全路径，值为主题元数据</param>
        public DWBuilderResult BuildDW(Dictionary<string, IThemeInfo> themeContainer)
        {
            string msg = string.Empty;

            // Even this early failure goes through GetResult, so ClearContainer runs on every
            // return path.
            if ((themeContainer == null) || (themeContainer.Count == 0))
            {
                return GetResult(false, null, "没有BI主题，不需要生成数据仓库。");
            }

            // Runs before any GSqlHelper call, so all statement text produced below is generated
            // with the connection cleared.
            SetConnection(null);//先置为空，目前已验证，可以阻止生成的gtransSql中包含连接信息

            Dictionary<string, IDataTableInfo> themeTableContainer = null;//主题指标组使用到的事实表。主键=表的全路径，Value=表元数据
            Dictionary<string, IDataTableInfo> refDimTableContainer = null;//主题引用的维度对应的维度表。主键=表的全路径，Value=表元数据
            // On success both dictionaries are filled; a table's short name appears in at most one
            // of them.
            if (!GetAllBITables(themeContainer, out themeTableContainer, out refDimTableContainer, out msg))
            {
                return GetResult(false, null, msg);
            }

            List<string> dropTableSqlText = null;
            if (!BuildDropTableSqlText(themeTableContainer, refDimTableContainer, out dropTableSqlText, out msg))
            {
                return GetResult(false, null, msg);
            }

            List<string> createTableSqlText = null;
            if (!BuildCreateTableSqlText(themeTableContainer, refDimTableContainer, out createTableSqlText, out msg))
            {
                return GetResult(false, null, msg);
            }

            // Drops come before creates, so the final script removes existing tables before
            // rebuilding them; e.g. 6 drop lines and 8 create lines give 14 entries, drops first.
            List<string> gsqlText = new List<string>(dropTableSqlText);
            gsqlText.AddRange(createTableSqlText);

            return GetResult(true, gsqlText, null);
        }

        private bool BuildCreateTableSqlText(Dictionary<string, IDataTableInfo> themeTableContainer, Dictionary<string, IDataTableInfo> refDimTableContainer, out List<string> sqlText, out string errorMsg)
        {
            sqlText = null;
            errorMsg = string.Empty;

            // Both containers must be non-empty; a theme with fact tables but no dimension tables
            // fails here. BuildDW runs the drop builder first, which checks the same conditions,
            // so this message normally comes from that earlier call.
            if ((themeTableContainer == null) || (themeTableContainer.Count == 0))
            {
                errorMsg = "数据仓库创建失败。\r\n主题中指标组没有事实表！";
                return false;
            }

            if ((refDimTableContainer == null) || (refDimTableContainer.Count == 0))
            {
                errorMsg = "数据仓库创建失败。\r\n主题中没有引用任何维度，或引用的维度没有设置维度表！";
                return false;
            }

            sqlText = new List<string>();

            // Creation order is dimension tables, dimension foreign keys, fact tables, then fact
            // foreign keys; each group's tables come before its keys.
            AddActtionStartTip(sqlText, "创建维度表");
            List<string> temp = GSqlHelper.GetCreateTable(refDimTableContainer.Values.ToList<IDataTableInfo>());
            // A null or empty helper result adds no statements, but the surrounding tips are still
            // written, so every section header appears even when it is empty.
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "创建维度表");

            AddActtionStartTip(sqlText, "创建维度表外键");
            temp = GSqlHelper.GetCreateFK(refDimTableContainer.Values.ToList<IDataTableInfo>());
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "创建维度表外键");

            AddActtionStartTip(sqlText, "创建事实表结构");
            temp = GSqlHelper.GetCreateTable(themeTableContainer.Values.ToList<IDataTableInfo>());
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "创建事实表结构");

            AddActtionStartTip(sqlText, "创建事实表外键");
            temp = GSqlHelper.GetCreateFK(themeTableContainer.Values.ToList<IDataTableInfo>());
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "创建事实表外键");

            return true;
        }
        private bool BuildDropTableSqlText(Dictionary<string, IDataTableInfo> themeTableContainer, Dictionary<string, IDataTableInfo> refDimTableContainer, out List<string> sqlText, out string errorMsg)
        {
            errorMsg = string.Empty;
            sqlText = null;

            if ((themeTableContainer == null) || (themeTableContainer.Count == 0))
            {
                errorMsg = "数据仓库创建失败。\r\n主题中指标组没有事实表！";
                return false;
            }

            if ((refDimTableContainer == null) || (refDimTableContainer.Count == 0))
            {
                errorMsg = "数据仓库创建失败。\r\n主题中没有引用任何维度，或引用的维度没有设置维度表！";
                return false;
            }

            sqlText = new List<string>();

            // Drop order mirrors creation in reverse: fact foreign keys, fact tables, dimension
            // foreign keys, dimension tables, with each group's keys removed before its tables.
            List<IDataTableInfo> tables = themeTableContainer.Values.ToList<IDataTableInfo>();
            AddActtionStartTip(sqlText, "删除事实表外键");
            List<string> temp = GSqlHelper.GetDropFK(tables);
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "删除事实表外键");

            AddActtionStartTip(sqlText, "删除事实表");
            temp = GSqlHelper.GetDropTable(tables);
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "删除事实表");

            tables = refDimTableContainer.Values.ToList<IDataTableInfo>();

            AddActtionStartTip(sqlText, "删除维度表外键");
            temp = GSqlHelper.GetDropFK(tables);
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "删除维度表外键");

            AddActtionStartTip(sqlText, "删除维度表");
            temp = GSqlHelper.GetDropTable(tables);
            if ((temp != null) && (temp.Count > 0))
            {
                sqlText.AddRange(temp);
            }
            AddActtionEndTip(sqlText, "删除维度表");

            return true;
        }
        /// <summary>
        /// Walks every theme, adding its dimension tables first and then its fact tables. One
        /// existTableNames list is shared across both dictionaries and all themes. For example, if
        /// dimension table "T" was added under path A, a fact table also named "T" under path B is
        /// skipped.
        /// </summary>
        private bool GetAllBITables(Dictionary<string, IThemeInfo> themes, out Dictionary<string, IDataTableInfo> themeTableContainer, out Dictionary<string, IDataTableInfo> refDimTableContainer, out string errorMsg)
        {
            errorMsg = string.Empty;
            themeTableContainer = new Dictionary<string, IDataTableInfo>();//主题指标组使用到的事实表。主键=表的全路径，Value=表元数据
            refDimTableContainer = new Dictionary<string, IDataTableInfo>();//主题引用的维度对应的维度表。主键=表的全路径，Value=表元数据

            bool failed = false;
            List<string> existTableNames = new List<string>();
            IBuildTheme buildTheme = new BuildTheme(string.Empty);
            IBuildDim buildDim = new BuildDim(string.Empty);
            List<IDataTableInfo> tableInfos = new List<IDataTableInfo>();
            List<IDimInfo> dims = null;

            foreach (KeyValuePair<string, IThemeInfo> entry in themes)
            {
                // Reset per theme so a message or flag from an earlier iteration does not carry
                // over.
                errorMsg = string.Empty;
                failed = false;

                dims = ((BuildTheme)buildTheme).GetAllDim(entry.Value);
                // When the theme yields no dimension list, the dimension step is skipped and its
                // fact tables are still gathered.
                if (dims != null)//获取主题下引用的所有维度的维度表，加入到refDimTableContainer集合中
                {
                    foreach (IDimInfo dim in dims)
                    {
                        tableInfos = buildDim.GetDataTable(dim);
                        if (!AddTables(tableInfos, ref existTableNames, ref refDimTableContainer, out errorMsg))
                        {
                            failed = true;
                            // Prefixes the dimension name and stops the remaining dimensions; the
                            // check below then ends the outer theme loop as well.
                            errorMsg = string.Format("引用维度{0}", dim.Name) + errorMsg;
                            break;
                        }
                    }
                }
                if (failed)
                {
                    break;
                }

                tableInfos = buildTheme.GetDataTable(entry.Value);//获取主题下指标组使用到的所有事实表，并加入到themeTableContainer集合中
                if (!AddTables(tableInfos, ref existTableNames, ref themeTableContainer, out errorMsg))
                {
                    failed = true;
                    errorMsg = string.Format("主题{0}中的", entry.Value.Name) + errorMsg;
                    break;
                }
            }

            if (failed)
            {
                // The common failure heading is added once here, after the dimension or theme
                // prefix.
                errorMsg = string.Format("数据仓库创建失败。\r\n{0}", errorMsg);
            }

            return !failed;
        }

        /// <summary>
        /// Adds tables in list order and skips null entries, blank names, short names already
        /// recorded anywhere and full paths already in this container. The first table seen with a
        /// name wins, and later duplicates are dropped without a message. A null or empty list
        /// counts as success.
        /// </summary>
        private bool AddTables(List<IDataTableInfo> tempTables, ref List<string> existTableNames, ref Dictionary<string, IDataTableInfo> tableContainer, out string msg)
        {
            msg = string.Empty;

            if ((tempTables == null) || (tempTables.Count == 0))
            {
                return true;
            }

            foreach (IDataTableInfo tempTable in tempTables)
            {
                if ((tempTable != null)
                    && (!string.IsNullOrWhiteSpace(tempTable.Name))
                    && (!existTableNames.Contains(tempTable.Name))
                    && (!tableContainer.ContainsKey(tempTable.FullName)))
                {
                    // The name list and the dictionary are updated together, so both duplicate
                    // checks stay in step.
                    existTableNames.Add(tempTable.Name);
                    tableContainer.Add(tempTable.FullName, tempTable);
                }
            }

            return true;
        }

        /// <summary>
        /// Single exit helper for BuildDW; errorMsg defaults to empty for success calls that pass
        /// nothing.
        /// </summary>
        private DWBuilderResult GetResult(bool buildSuccess, List<string> gsqlText, string errorMsg = "")
        {
            ClearContainer();//清空在转换过程中使用的变量
            return new DWBuilderResult(buildSuccess, gsqlText, errorMsg);
        }
        #endregion
    }

    /// <summary>
    /// 生成数据仓库的结果
    /// </summary>
    public class DWBuilderResult : BuilderResult
    {
        /// <summary>
        /// Set once in the constructor; no setter exists.
        /// </summary>
        private List<string> _GsqlText = null;
        public List<string> GsqlText
        {
            get
            {
                // Returns the stored list itself, so changes made by a caller show through later
                // reads.
                return this._GsqlText;
            }
        }

        public DWBuilderResult(bool buildSuccess, List<string> gsqlText, string errorMsg)
            : base(buildSuccess, errorMsg)
        {
            // Null or empty input becomes a new empty list, so GsqlText is never null; failures
            // from BuildDW pass null and therefore expose an empty list.
            this._GsqlText = (gsqlText == null) || (gsqlText.Count == 0) ? new List<string>() : gsqlText;
        }
    }
}
