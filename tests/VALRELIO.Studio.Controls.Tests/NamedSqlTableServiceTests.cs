/*
 * Drives the studio's named SQL, table, column, index, service and event editors. Some tests use
 * bare controls over in-memory metadata; others go through the host's main form over a copy of the
 * sample solution. The tests act as a user would: selecting items, raising validation, running
 * command IDs and clicking tool buttons. They reach the editors' private fields, methods and
 * properties through the reflection helpers Field, Call, Prop and Validate. Controls are put on a
 * shown form before a model is loaded into them. Host-driven tests open an object, edit it, save
 * the form and then search the saved XML text.
 */
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.NamedSql;
using VALRELIO.Studio.Controls.Editor.Service;
using VALRELIO.Studio.Controls.Editor.Table;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;
using System.Windows.Forms;
using StudioHost;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.GSQL;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class NamedSqlTableServiceTests
    {
        static MetadataDesigntimeEngine NewEngine()
        {
            // Each engine gets its own directory, named from a new GUID under the temp path.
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
            // The command carries one description: the named SQL root, the path to the map's Name
            // property, and the old and new values.
            var cmd = new DefaultRefactorCommand(engine.RefManager, new[] { new MetadataDescription(sql.FullName, sql.ObjectType,
                MetadataPath.Combine(map.ObjectPath, "Name"), "ResultMap", "OrderMap") });
            int previewed = 0;
            // The preview calls the callback once for each reference it would change; the only one
            // here is the select's ResultMap.
            cmd.PreviewChange((root, path, oldValue, newValue) => previewed++);
            Assert.Equal(1, previewed);
            // The map is renamed before Excute runs; Excute then rewrites the statement reference
            // that still holds "ResultMap" and leaves the statement's own Name alone.
            map.Name = "OrderMap";
            cmd.Excute();
            Assert.Equal("OrderMap", select.ResultMap);
            Assert.Equal("ByCode", select.Name);
        }
    
        static T Field<T>(object owner, string name)
        {
            // Reads an instance field of any visibility from the owner's runtime type; a wrong
            // name makes GetField return null, and GetValue then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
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
                // Loading the second column right after the first must leave the first column's
                // name and IsNullable as they were.
                column.ModelToEditor(table.Columns[0]);
                column.ModelToEditor(table.Columns[1]);
                Assert.Equal(new[] { "F_ID", "F_CODE" }, table.Columns.Select(c => c.Name));
                Assert.False(table.Columns[0].IsNullable);

                statement.ModelToEditor(sql.Statements[0]);
                statement.ModelToEditor(sql.Statements[1]);
                // The GSQL editor is taken from the statement control after ById was loaded, and
                // its OnValidating is raised to force it to commit its text.
                var gsql = Field<Control>(statement, "gsqlEditorCtrl");
                typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(gsql, new object[] { new System.ComponentModel.CancelEventArgs() });
                // The commit must not reach ByCode, so ByCode's GSql and Name stay as they were
                // built.
                Assert.Equal("SELECT 1", sql.Statements[0].GSql);
                Assert.Equal("ByCode", sql.Statements[0].Name);
            }
        }

        static void Validate(Control control)
        {
            // Calls the protected OnValidating directly, with an uncancelled CancelEventArgs, as
            // leaving the control would; editors that commit on validation then write to their
            // model.
            typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new System.ComponentModel.CancelEventArgs() });
        }

        // The data type chosen in the column editor's list reaches the column when the list is left.
        [Fact]
        public void ColumnDataTypeChosenInTheListReachesTheColumn()
        {
            var column = new DataColumnInfo { Name = "F_REMARK" };
            // The column is attached to a table that the test does not keep otherwise.
            new DataTableInfo { Name = "T_ORDER" }.Columns.Add(column);
            using (var form = new Form())
            using (var editor = new NorColumnCtrl { Context = new StudioContext(NewEngine()) })
            {
                form.Controls.Add(editor);
                form.Show();
                editor.ModelToEditor(column);
                var list = Field<ComboBox>(editor, "cmbDataType");
                // Choosing the item alone is not what the test checks; the Validate call after it
                // is what commits the choice to the column.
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
                // Each add command appends one index column; the two columns are then told apart
                // by renaming the second one to F_CODE.
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddIndexColumn);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddIndexColumn);
                var moved = index.Columns[1];
                moved.ColumnName = "F_CODE";
                // Selecting grid row 1 makes the second column the target of the move-up command.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(editor, "gvColumns").SelectRow(1);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidMoveUp);
                Assert.Equal(new[] { "F_CODE", "F_ID" }, index.Columns.Select(c => c.ColumnName));
                // After the move, OrderNo is renumbered from the new positions, so F_CODE gets 0
                // and F_ID gets 1.
                Assert.Equal(new[] { 0, 1 }, index.Columns.Select(c => c.OrderNo));
            }
        }

        // An argument added to an event is named from the base name, like the operation's arguments.
        [Fact]
        public void EventArgumentAddedIsNamedFromTheBaseName()
        {
            var service = new ServiceInfo { Name = "OrderService", Namespace = "Demo" };
            var submitted = new EventInfo { Name = "Submitted" };
            service.Events.Add(submitted);
            using (var editor = new EventCtrl { Context = new StudioContext(NewEngine()) })
            {
                editor.ModelToEditor(submitted);
                // Each added argument takes the base name "Arg" plus the next number, giving Arg1
                // and then Arg2.
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddArgumentItem);
                editor.ExecuteCommand(Common.Commands.StudioCmdID.cmdidAddArgumentItem);
                Assert.Equal(new[] { "Arg1", "Arg2" }, submitted.Arguments.Select(a => a.Name));
            }
        }

        static object Call(object owner, string name, params object[] args)
        {
            // Finds a non-public instance method by name on the runtime type; overloads with that
            // name make GetMethod throw AmbiguousMatchException.
            return owner.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(owner, args);
        }

        static object Prop(object owner, string name)
        {
            // Reads a non-public instance property by name, with no index arguments.
            return owner.GetType().GetProperty(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner, null);
        }

        /// <summary>A copy of the sample solution; the host's main form over it, shown.</summary>
        static MainForm Host(out string dir)
        {
            // Walks up from the working directory until a folder contains example/solution; if
            // none is found, GetDirectoryName reaches null at the root and Path.Combine throws.
            string source = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(source, "example", "solution"))) source = Path.GetDirectoryName(source);
            source = Path.Combine(source, "example", "solution");
            dir = Path.Combine(Path.GetTempPath(), "nts" + IDUtils.GetShortUniqueID());
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The path relative to the sample is cut out by dropping the source path and its
                // separator, and the sample's folder layout is rebuilt under the new directory.
                string copy = Path.Combine(dir, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // The host works on the copy, so saving the form writes to the temporary directory and
            // never to the sample.
            var form = new MainForm(new HostSolution(dir));
            form.Show();
            return form;
        }

        /// <summary>
        /// The page must be a TabPage directly inside a TabControl, otherwise the casts throw;
        /// selecting its tab brings the page forward.
        /// </summary>
        static void Show(Control page)
        {
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
        }

        /// <summary>
        /// A menu command with an empty command ID whose Invoke only records its argument, so a
        /// test can register it under a command name and read what was passed to it.
        /// </summary>
        class Capture : System.ComponentModel.Design.MenuCommand
        {
            public object Arg;
            /// <summary>
            /// Passing null as the handler is allowed here because Invoke is overridden and never
            /// calls it.
            /// </summary>
            public Capture() : base(null, new System.ComponentModel.Design.CommandID(System.Guid.Empty, 0)) { }
            public override void Invoke(object arg) { Arg = arg; }
        }

        // From the host, a named SQL gets a statement with parameters imported from an entity, its GSQL
        // template and a result map; Test hands the GSQL to the host's command; the saved file shows them.
        [Fact]
        public void NamedSqlEditorFromTheHostSavesAStatementWithImportedParametersAndAResultMap()
        {
            string dir;
            using (var form = Host(out dir))
            {
                var editor = (NamedSqlCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderSql");
                var sql = (INamedSqlInfo)editor.EditorObject;
                var statements = Field<StatementCtrl>(editor, "statementCtrl1");
                Show(statements.Parent);
                statements.ExecuteCommand(StudioCmdID.cmdidAddSelectItem);
                // A new select statement is named after its type, which is why it can be found
                // under "SelectStatementInfo".
                var select = (SelectStatementInfo)sql.Statements["SelectStatementInfo"];
                var info = Field<StatementInfoCtrl>(statements, "statementInfoCtrl");
                var parameters = Field<SqlParamInfoCtrl>(info, "sqlParamInfoCtrl");
                // The entity is read from the engine of the solution service that the host
                // registered.
                var order = ((HostSolution)StudioServiceManager.GetService<IStudioSlnContainerService>()).Engine.GetObject<IEntityInfo>("Demo.Sales.Order");
                // ResetaListValues fills the parameter list from the entity's properties; InitGsql
                // builds the GSQL template from the same entity, and invoking the gsqlChanged
                // delegate with that text passes it on as an edit would.
                Call(parameters, "ResetaListValues", order);
                Field<System.Delegate>(parameters, "gsqlChanged").DynamicInvoke(Call(parameters, "InitGsql", order));
                // The parameters follow the entity's properties, Id, Code and Amount, in that
                // order.
                Assert.Equal(new[] { "Id", "Code", "Amount" }, select.Parameters.Select(p => p.Name));

                var maps = Field<ResultMapCtrl>(editor, "resultMapCtrl1");
                maps.ExecuteCommand(StudioCmdID.cmdidAddResultMapItem);
                // The only result map, which was just added, is attached to the select by its
                // name.
                select.ResultMap = sql.ResultMaps.Single().Name;
                var test = new Capture();
                // Registering Capture under "NamedSqlTestByGsqlCmd" routes the Test button's call
                // to it, and its argument holds the GSQL text being tested.
                VSExtensionCmdCall.CommandRegister("NamedSqlTestByGsqlCmd", test);
                Field<ToolStripButton>(info, "tsbTest").PerformClick();
                Assert.StartsWith("SELECT\r\n \tF_ID", (string)test.Arg);

                // Saving writes Sales/Demo.Sales.OrderSql.xml in the copy; the checks find the
                // imported parameter, the generated FROM clause, the result map reference, and a
                // GSql ending in WHERE F_CODE = :code.
                form.Save();
                string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderSql.xml"));
                Assert.Contains("<Name>Amount</Name>", file);
                Assert.Contains("FROM T_ORDER</GSql>", file);
                Assert.Contains("<ResultMap>ResultMap</ResultMap>", file);
                Assert.Contains("WHERE F_CODE = :code</GSql>", file);
            }
        }

        // From the host: a result map of each type the map offers (Object, QueryEntity, CLR_OBJECT) gets its full
        // type from the type's picker, so a result item can be added; the saved file shows them.
        [Fact]
        public void ResultMapOfEachOfferedTypeGetsItsFullTypeAndAResultItem()
        {
            string dir;
            var names = new[] { "Demo.Sales.Order", "Demo.Sales.OrderQuery", "Demo.Sales.OrderSummary" };
            using (var form = Host(out dir))
            using (StudioHostTests.ModalBoxCloser()) // closes a box that refuses the item, so the test fails instead of waiting
            {
                var editor = (NamedSqlCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderSql");
                var maps = Field<ResultMapCtrl>(editor, "resultMapCtrl1");
                Show(maps.Parent);
                var tree = Field<TreeViewCtrl>(maps, "tvResultMap");
                var info = Field<ResultMapInfoCtrl>(maps, "resultMapInfoCtrl");
                var type = Field<DataTypeEditorCtrl>(info, "classFullNameCtrl");
                var types = new[] { BasicDataType.Object, BasicDataType.QueryEntity, BasicDataType.CLR_OBJECT };
                // Each pass adds one map, makes the i-th tree node current, picks the type in the
                // list and types the full name, which must be in place before a result item can be
                // added.
                for (int i = 0; i < 3; i++)
                {
                    maps.ExecuteCommand(StudioCmdID.cmdidAddResultMapItem);
                    tree.CurrentNode = tree.Nodes[i];
                    Field<ComboBox>(type, "cmbBasicType").SelectedItem = types[i].ToString();
                    Field<Control>(type, "_currentControl").Text = names[i];
                    var results = ((INamedSqlInfo)editor.EditorObject).ResultMaps[i].Results;
                    // The count is taken after the type is set, because an entity or query type
                    // has already filled in results; the add must then raise the count by exactly
                    // one.
                    int count = results.Count; // an entity or query fills in its properties
                    Field<ResultInfoCtrl>(info, "resultCtrl").ExecuteCommand(StudioCmdID.cmdidAddResultItem);
                    Assert.Equal(count + 1, results.Count);
                }
                form.Save();
            }
            string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderSql.xml"));
            foreach (string name in names)
                Assert.Contains("<FullTypeName>" + name + "</FullTypeName>", file);
            // Splitting on the marker gives one piece more than the number of occurrences, so 4
            // pieces means exactly three empty PropertyName elements.
            Assert.Equal(4, file.Split(new[] { "<PropertyName></PropertyName>" }, System.StringSplitOptions.None).Length); // the three added items
        }

        // From the host, the table's key column cannot be deleted, a new column is the user's, an index gets
        // a column, the GSQL tab shows the DDL with its toggles; the saved file shows them.
        [Fact]
        public void TableEditorFromTheHostSavesAColumnAndAnIndexAndShowsTheDdl()
        {
            string dir;
            using (var form = Host(out dir))
            {
                var editor = (TableCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.T_ORDER");
                var columns = Field<ColumnsCtrl>(editor, "columnsCtrl1");
                var tree = Field<TreeViewCtrl>(columns, "tvColumns");
                // With the first column, the key F_ID, both current and the only one selected, the
                // delete command must report Disabled.
                tree.CurrentNode = tree.Nodes[0];
                tree.SelectedNodes = new[] { tree.Nodes[0] };
                Assert.Equal(CommandState.Disabled, columns.GetCommandState(StudioCmdID.cmdidDelete));
                // The column added here appears as F_COLUMN in the DDL and is saved with the
                // UserDefine value.
                columns.ExecuteCommand(StudioCmdID.cmdidAddColumnItem);
                var indexes = Field<IndexesCtrl>(editor, "indexesCtrl1");
                indexes.ExecuteCommand(StudioCmdID.cmdidAddIndex);
                // The new index IX_INDEX gets one column, which defaults to F_ID as the DDL below
                // shows.
                Field<IndexColumnsCtrl>(indexes, "indexColumnsCtrl1").ExecuteCommand(StudioCmdID.cmdidAddIndexColumn);

                var gsql = Field<GSqlCtrl>(editor, "gsqlCtrl1");
                Show(gsql.Parent);
                var box = Field<GSQLEditorCtrl>(gsql, "gsqlEditorCtrl1");
                // The DDL lists the new column, the primary key constraint on F_ID and the index
                // statement; clicking tsbIndex toggles the index statements out of the text.
                Assert.Contains("\t,F_COLUMN", box.SqlText);
                Assert.Contains("ADD CONSTRAINT PK_ORDER PRIMARY KEY (F_ID);", box.SqlText);
                Assert.Contains("CREATE INDEX IX_INDEX ON T_ORDER (F_ID ASC);", box.SqlText);
                Field<ToolStripButton>(gsql, "tsbIndex").PerformClick();
                Assert.DoesNotContain("CREATE INDEX", box.SqlText);

                form.Save();
                string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.T_ORDER.xml"));
                Assert.Contains("<Value>UserDefine</Value>", file);
                Assert.Contains("<Name>IX_INDEX</Name>", file);
            }
        }

        // From the host, a service gets an event with an argument and an operation with an argument that
        // raises the event (mapped argument); the event cannot be deleted then; the saved file shows them.
        [Fact]
        public void ServiceEditorFromTheHostSavesAnOperationRaisingAnEvent()
        {
            string dir;
            using (var form = Host(out dir))
            {
                var editor = (ServiceCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderService");
                var service = (IServiceInfo)editor.EditorObject;
                var events = Field<EventsCtrl>(editor, "eventsCtrl1");
                Show(events.Parent);
                events.ExecuteCommand(StudioCmdID.cmdidAddEventItem);
                var created = service.Events.Single();
                ((EventCtrl)Prop(events, "EventCtrl")).ExecuteCommand(StudioCmdID.cmdidAddArgumentItem);

                var operations = Field<OperationsCtrl>(editor, "operationsCtrl1");
                Show(operations.Parent);
                operations.ExecuteCommand(StudioCmdID.cmdidAddOperationItem);
                // The test takes index 1 as the operation just added, after the one the sample
                // already holds.
                var cancel = service.Operations[1];
                Field<ArgumentsCtrl>(Prop(operations, "OperationCtrl"), "argumentsCtrl1").ExecuteCommand(StudioCmdID.cmdidAddArgumentItem);
                Assert.Equal("Arg1", cancel.Arguments.Single().Name);
                // Adding an operation event makes it refer to the service's single event, the one
                // created above.
                operations.ExecuteCommand(StudioCmdID.cmdidAddOperationEventItem);
                var raise = cancel.OperationEvents.Single();
                Assert.Equal(created.Name, raise.EventName);
                // The mapping pairs the operation's Arg1 with the event's Arg1.
                raise.ArgumentMapping.SetValue("Arg1", "Arg1");
                // ExistEventOperation reports that an operation raises the event.
                Assert.True((bool)Call(events, "ExistEventOperation", created));

                form.Save();
                string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderService.xml"));
                Assert.Contains("<EventName>" + created.Name + "</EventName>", file);
                Assert.Contains("<Key>Arg1</Key>", file);
                // Three pieces means Arg1 is saved twice as a name, once for the event argument
                // and once for the operation argument.
                Assert.Equal(3, file.Split(new[] { "<Name>Arg1</Name>" }, System.StringSplitOptions.None).Length);
            }
        }

        // The GSQL box over the WPF stand-in: text, read-only, and search selecting the next match.
        [Fact]
        public void GSqlEditorSearchSelectsTheNextMatch()
        {
            using (var form = new Form())
            {
                var box = new GSQLEditorCtrl { Dock = DockStyle.Fill };
                form.Controls.Add(box);
                form.Show();
                box.SqlText = "SELECT F_ID FROM T_ORDER WHERE F_ID = :id";
                box.ReadOnly = true;
                Assert.True(box.ReadOnly);
                // The first search selects the first F_ID, at offset 7, just after "SELECT ".
                box.Search("F_ID");
                Assert.Equal("F_ID", box.SelectedSqlText);
                // The inner text editor is reached through avalonWrapper1's textEditor field, and
                // SelectionStart is read by property name.
                object editor = Field<object>(Field<object>(box, "avalonWrapper1"), "textEditor");
                System.Func<int> start = () => (int)editor.GetType().GetProperty("SelectionStart").GetValue(editor, null);
                Assert.Equal(7, start());
                // The search continues after the current selection, so the next F_ID, at offset 31
                // after "WHERE ", is selected.
                box.Search("F_ID");
                Assert.Equal(31, start());
                // "SELECT" occurs only at offset 0, before the current selection, so the search
                // starts again from the top of the text.
                box.Search("SELECT");
                Assert.Equal(0, start());
            }
        }

        // A command on the statements commits the focused result type list; with no item chosen (the sample's
        // ByCode names an entity there) it writes an empty value instead of failing (Mono writes DBNull).
        [Fact]
        public void CommandWithAnUnchosenResultTypeListDoesNotFail()
        {
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            var byCode = new SelectStatementInfo { Name = "ByCode", ResultDataType = "Demo.Sales.Order" };
            sql.Statements.Add(byCode);
            using (var form = new Form())
            using (var statement = new StatementInfoCtrl { Context = new StudioContext(NewEngine()), Dock = DockStyle.Fill })
            {
                form.Controls.Add(statement);
                form.Show();
                statement.ModelToEditor(byCode);
                var list = Field<ComboBox>(statement, "cbResultDataType");
                // ByCode names an entity that the list does not offer, so the focused list has no
                // item chosen when EndCurrentEdit commits the form's bindings.
                list.Focus();
                Assert.True(list.Focused);
                UIUtils.EndCurrentEdit(form);
                // The commit leaves ResultDataType null, so the entity name set above is gone.
                Assert.Null(byCode.ResultDataType);
            }
        }
    }
}
