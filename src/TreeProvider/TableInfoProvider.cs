/*
 * Serves three separate views of a data table from one class. The type given to the constructor
 * (COLUMN, INDEX or FOREIGNKEY) decides which of the table's lists GetChildren returns. Image keys
 * mark the columns that belong to the table's primary key. The primary key is found by walking up
 * from the column to its parent table.
 */
using System;
using System.Collections;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Metadata;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    public class TableInfoProvider : VALRELIO.Studio.Controls.Common.Tree.AbstractTreeProvider
    {
        public const int COLUMN = 1;
        public const int INDEX = 2;
        public const int FOREIGNKEY = 3;
        /// <summary>
        /// Fixed at construction. Any value other than 1, 2 or 3 makes every table return an empty
        /// array.
        /// </summary>
        private readonly int _type;
        public TableInfoProvider(int type)
        {
            _type = type;
        }

        public override string GetImageKey(Object element)
        {
            if (element is IDataColumnInfo)
            {
                if (IsPrimaryColumn((IDataColumnInfo)element))
                {
                    return "TablePrimaryKey";
                }
                else
                {
                    return "TableColumn";
                }
            }
            else if (element is IIndexInfo)
            {
                return "TableIndex";
            }
            else if (element is IForeignKeyInfo)
            {
                return "ForeignKey";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Compares names: if the primary key has the columns (OrderId, LineNo), a column named
        /// LineNo gives true. A column with no parent table, or a table with no primary key, gives
        /// false.
        /// </summary>
        internal static bool IsPrimaryColumn(IDataColumnInfo dataColumn)
        {
            IDataTableInfo tableInfo = MetadataUtils.GetParent<IDataTableInfo>(dataColumn);
            if (tableInfo == null)
            {
                return false;
            }
            bool isPrimary = false;
            if (tableInfo.PrimaryKey != null)
            {
                foreach (SortedColumnInfo sp in tableInfo.PrimaryKey.Columns)
                {
                    if (sp.ColumnName == dataColumn.Name)
                    {
                        isPrimary = true;
                        break;
                    }
                }
            }
            return isPrimary;
        }
        public override IList GetChildren(Object parent)
        {
            if (parent is IDataTableInfo)
            {
                switch (_type)
                {
                    case COLUMN:
                        return ((IDataTableInfo)parent).Columns;
                    case INDEX:
                        return ((IDataTableInfo)parent).Indexes;
                    case FOREIGNKEY:
                        return ((IDataTableInfo)parent).ForeignKeys;
                    default:
                        break;
                }
            }
            // Also reached by any parent that is not a data table.
            return new Object[] { };
        }
    }
}
