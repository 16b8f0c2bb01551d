using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.NamedSql;
using VALRELIO.Studio.Controls.Editor.Table;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;
using System.Windows.Forms;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class NamedSqlTableServiceTests
    {
        static MetadataDesigntimeEngine NewEngine()
        {
            return new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "nts" + System.Guid.NewGuid().ToString("N")));
        }

        // A result map renamed in the named SQL editor: the statement of the same named SQL that uses it follows.
        [Fact]
        public void ResultMapRenameUpdatesTheStatementThatUsesIt()
        {
            var engine = NewEngine();
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            var map = new ResultMapInfo { Name = "ResultMap", ComplexDataType = new DataType(BasicDataType.CLR_OBJECT) };
            sql.ResultMaps.Add(map);
            var select = new SelectStatementInfo { Name = "ByCode", ResultMap = "ResultMap" };
            sql.Statements.Add(select);
            engine.AddObject(sql);
            var cmd = new DefaultRefactorCommand(engine.RefManager, new[] { new MetadataDescription(sql.FullName, sql.ObjectType,
                MetadataPath.Combine(map.ObjectPath, "Name"), "ResultMap", "OrderMap") });
            int previewed = 0;
            cmd.PreviewChange((root, path, oldValue, newValue) => previewed++);
            Assert.Equal(1, previewed);
            map.Name = "OrderMap";
            cmd.Excute();
            Assert.Equal("OrderMap", select.ResultMap);
            Assert.Equal("ByCode", select.Name);
        }
    
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        // Under Mono a cleared data binding stays alive: showing the next column or statement must not write into the one shown before.
        [Fact]
        public void ShowingAnotherColumnOrStatementLeavesThePreviousOneAlone()
        {
            var engine = NewEngine();
            var table = new DataTableInfo { Name = "T_ORDER", Namespace = "Demo" };
            table.Columns.Add(new DataColumnInfo { Name = "F_ID", BasicDataType = BasicDataType.Long, IsNullable = false });
            table.Columns.Add(new DataColumnInfo { Name = "F_CODE", BasicDataType = BasicDataType.String, IsNullable = true });
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            sql.Statements.Add(new SelectStatementInfo { Name = "ByCode", GSql = "SELECT 1", ResultDataType = "Any" });
            sql.Statements.Add(new SelectStatementInfo { Name = "ById", GSql = "SELECT 2", ResultDataType = "Any" });
            engine.AddObject(table);
            engine.AddObject(sql);
            var context = new StudioContext(engine);
            using (var form = new Form())
            using (var column = new NorColumnCtrl { Context = context })
            using (var statement = new StatementInfoCtrl { Context = context })
            {
                form.Controls.Add(column);
                form.Controls.Add(statement);
                form.Show();
                column.ModelToEditor(table.Columns[0]);
                column.ModelToEditor(table.Columns[1]);
                Assert.Equal(new[] { "F_ID", "F_CODE" }, table.Columns.Select(c => c.Name));
                Assert.False(table.Columns[0].IsNullable);

                statement.ModelToEditor(sql.Statements[0]);
                statement.ModelToEditor(sql.Statements[1]);
                var gsql = Field<Control>(statement, "gsqlEditorCtrl");
                typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(gsql, new object[] { new System.ComponentModel.CancelEventArgs() });
                Assert.Equal("SELECT 1", sql.Statements[0].GSql);
                Assert.Equal("ByCode", sql.Statements[0].Name);
            }
        }

        static void Validate(Control control)
        {
            typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new System.ComponentModel.CancelEventArgs() });
        }

        // The data type chosen in the column editor's list reaches the column when the list is left.
        [Fact]
        public void ColumnDataTypeChosenInTheListReachesTheColumn()
        {
            var column = new DataColumnInfo { Name = "F_REMARK" };
            new DataTableInfo { Name = "T_ORDER" }.Columns.Add(column);
            using (var form = new Form())
            using (var editor = new NorColumnCtrl { Context = new StudioContext(NewEngine()) })
            {
                form.Controls.Add(editor);
                form.Show();
                editor.ModelToEditor(column);
                var list = Field<ComboBox>(editor, "cmbDataType");
                list.SelectedItem = BasicDataType.String;
                Validate(list);
                Assert.Equal(BasicDataType.String, column.BasicDataType);
            }
        }

        // An index column moved up in the index columns grid comes first in the index, numbered again.
        [Fact]
        public void IndexColumnMovedUpComesFirstInTheIndex()
        {
            var table = new DataTableInfo { Name = "T_ORDER" };
            table.Columns.Add(new DataColumnInfo { Name = "F_ID", BasicDataType = BasicDataType.Long });
            var index = new IndexInfo { Name = "IX_ORDER" };
            table.Indexes.Add(index);
            using (var editor = new IndexColumnsCtrl { Context = new StudioContext(NewEngine()) })
            {
                editor.ModelToEditor(index);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddIndexColumn);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddIndexColumn);
                var moved = index.Columns[1];
                moved.ColumnName = "F_CODE";
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(editor, "gvColumns").SelectRow(1);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidMoveUp);
                Assert.Equal(new[] { "F_CODE", "F_ID" }, index.Columns.Select(c => c.ColumnName));
                Assert.Equal(new[] { 0, 1 }, index.Columns.Select(c => c.OrderNo));
            }
        }
    }
}
