/*
 * Exercises the query, service, named-SQL, table and POCO metadata models and their WinForms
 * editors. Models are built in memory, saved through a MetadataDesigntimeEngine over a fresh temp
 * folder, and read back by a second engine over the same folder. GSqlBuilder and GSqlCodeGenerator
 * output is compared character for character. Editor tests send StudioCmdID commands through
 * ExecuteCommand and reach private fields and methods by name via reflection (Field, Call). Host
 * tests open a sample solution in StudioHost.MainForm and answer modal dialogs from a timer armed
 * by OnDialog before the command that opens them. They then Save and search the written XML files.
 */
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.CodeGen.Table;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Java;
using VALRELIO.Runtime.Metadata.Model.NamedSql;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Table;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Editor.NamedSql;
using VALRELIO.Studio.Controls.Editor.Poco;
using VALRELIO.Studio.Controls.Editor.Query;
using VALRELIO.Studio.Controls.Editor.Service;
using VALRELIO.Studio.Controls.Editor.Table;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class QueryEditorTests
    {
        /// <summary>
        /// Every call roots a new engine at a unique folder name under the temp path, so tests
        /// never see each other's saved objects. The folder is not removed afterwards.
        /// </summary>
        static MetadataDesigntimeEngine NewEngine()
        {
            return new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "query" + System.Guid.NewGuid().ToString("N")));
        }

        static PersistentPropertyInfo Column(string name, string column, BasicDataType type = BasicDataType.String)
        {
            // Builds a persistent property mapped to a column. The data type defaults to String
            // when not given.
            return new PersistentPropertyInfo { Name = name, ColumnName = column, DataType = new DataType(type) };
        }

        /// <summary>Demo.Order (T_ORDER) links to Demo.Customer (T_CUSTOMER) through its Customer property.</summary>
        static MetadataDesigntimeEngine SalesEngine()
        {
            var engine = NewEngine();
            // Both entities key on their Id property, mapped to F_ID. The join asserts later rely
            // on this, since a join ends on the target's key column (C.F_ID).
            var customer = new PersistentEntityInfo { Name = "Customer", Namespace = "Demo", TableName = "T_CUSTOMER", EntityKey = new EntityKeyInfo { PropertyName = "Id" } };
            customer.Properties.Add(Column("Id", "F_ID", BasicDataType.Long));
            customer.Properties.Add(Column("Name", "F_NAME"));
            var order = new PersistentEntityInfo { Name = "Order", Namespace = "Demo", TableName = "T_ORDER", EntityKey = new EntityKeyInfo { PropertyName = "Id" } };
            order.Properties.Add(Column("Id", "F_ID", BasicDataType.Long));
            order.Properties.Add(Column("Total", "F_TOTAL", BasicDataType.Decimal));
            // The link property's column F_CUSTOMER and its object type Demo.Customer give the ON
            // clause "O.F_CUSTOMER = C.F_ID" when a join follows the Customer relation path.
            order.Properties.Add(new LinkPropertyInfo { Name = "Customer", ColumnName = "F_CUSTOMER", DataType = new DataType(BasicDataType.Object, "Demo.Customer", false) });
            engine.SaveObject(customer);
            // Both entities are saved so that lookups by full name, such as "Demo.Order" and a
            // join's Entity, can find them through the engine.
            engine.SaveObject(order);
            return engine;
        }

        static QueryPropertyInfo QueryProperty(string name, string alias, string property, Aggregator aggregator = Aggregator.None)
        {
            // Each property has exactly one mapping, and its expression "#0" refers to that
            // mapping. The GSQL therefore shows just the mapped column, for example O.F_TOTAL AS
            // Total.
            var result = new QueryPropertyInfo { Name = name, Expression = "#0", Aggregator = aggregator, IsVisible = true, DataType = new DataType(BasicDataType.String) };
            // RelatedEntityAlias picks the table alias for the column: "O" for the root entity,
            // "C" for the joined customer.
            result.Mappings.Add(new QueryPropertyMapping { Name = property, RelatedEntityAlias = alias, PropertyName = property });
            return result;
        }

        static QueryEntityInfo OrderQuery()
        {
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "O" };
            // A left join with alias C that reaches Demo.Customer through the Order's Customer
            // property. The tests below drop the relation path to check the condition-based form.
            query.Joins.Add(new JoinInfo { JoinAlias = "C", EntityName = "Demo.Customer", RelationPath = "Customer", JoinType = JoinType.Left });
            query.Properties.Add(QueryProperty("Total", "O", "Total"));
            query.Properties.Add(QueryProperty("CustomerName", "C", "Name"));
            // A parametered filter becomes "column operator prefix+name". With ":" as prefix it
            // reads O.F_TOTAL >= :minTotal.
            query.Filters.Add(new ParameteredFilterInfo { Name = "minTotal", QueryPropertyName = "Total", Operator = ">=" });
            // The compare value holds a single quote. The GSQL doubles it ('A''%'), while the
            // saved XML keeps it as typed.
            query.Filters.Add(new FixedFilterInfo { Name = "CustomerName", QueryPropertyName = "CustomerName", Operator = "like", CompareValue = "A'%" });
            query.Sorts.Add(new SortInfo { QueryPropertyName = "CustomerName", IsAsc = false });
            return query;
        }

        [Fact]
        public void QueryEntityGSqlSelectsOverJoinedTables()
        {
            var engine = SalesEngine();
            var query = OrderQuery();
            engine.AddObject(query);
            // With no filter expression, the filters are ANDed in list order, each inside its own
            // parentheses. The second builder argument is the parameter prefix. Lines are joined
            // with CRLF and select items are tab-indented.
            Assert.Equal("SELECT\r\n\tO.F_TOTAL AS Total\r\n\t,C.F_NAME AS CustomerName\r\nFROM T_ORDER O\r\n\tLEFT JOIN T_CUSTOMER C ON O.F_CUSTOMER = C.F_ID"
                + "\r\nWHERE (O.F_TOTAL >= :minTotal) AND (C.F_NAME like 'A''%')\r\nORDER BY C.F_NAME DESC", new GSqlBuilder(query, ":", "").ToGsql());

            // the filter expression combines the filters by number; grouping sums the aggregated column by the others
            query.FilterExpression = "#1 or #0";
            // With grouping on, every non-aggregated column (here only C.F_NAME) goes into GROUP
            // BY. The "@" prefix turns :minTotal into @minTotal. "#1 or #0" writes filter 1 before
            // filter 0.
            query.IsSupportGroup = true;
            ((IQueryPropertyInfo)query.Properties["Total"]).Aggregator = Aggregator.Sum;
            // The sorts are cleared so the text ends with the GROUP BY line and EndsWith can hold.
            query.Sorts.Clear();
            string gsql = new GSqlBuilder(query, "@", "").ToGsql();
            Assert.Contains("SUM(O.F_TOTAL) AS Total", gsql);
            Assert.EndsWith("WHERE (C.F_NAME like 'A''%') or (O.F_TOTAL >= @minTotal)\r\nGROUP BY C.F_NAME", gsql);

            // a join without relation path or conditions cannot be written
            query.Joins[0].RelationPath = null;
            // With no relation path and no join conditions there is nothing to write an ON clause
            // from, and the test expects an InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => new GSqlBuilder(query, ":", "").ToGsql());
            // Condition properties are entity property names. Customer on the root side resolves
            // to F_CUSTOMER and Id on the joined side to F_ID, giving the same ON clause as the
            // relation path did.
            query.Joins[0].JoinConditions.Add(new JoinConditionInfo { LeftProperty = "Customer", Operator = "=", RightProperty = "Id" });
            Assert.Contains("LEFT JOIN T_CUSTOMER C ON O.F_CUSTOMER = C.F_ID", new GSqlBuilder(query, ":", "").ToGsql());
        }

        [Fact]
        public void QueryEntitySavesAndReloadsItsJoinsFiltersAndSorts()
        {
            var engine = SalesEngine();
            var query = OrderQuery();
            engine.SaveObject(query);
            // The file is named after the full name plus ".xml". Without a search option, GetFiles
            // only looks in the folder itself, and Single throws if the file is missing or found
            // twice.
            var path = Directory.GetFiles(engine.Folder, "Demo.OrderQuery.xml").Single();
            string file = File.ReadAllText(path);
            Assert.Contains("<JoinAlias>C</JoinAlias>", file);
            Assert.Contains("<CompareValue>A'%</CompareValue>", file);

            // A second engine over the same folder reads the object from disk, not from the first
            // engine's memory. Comparing the serialized text of both copies checks every saved
            // field at once.
            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<IQueryEntityInfo>("Demo.OrderQuery");
            Assert.Equal(MetadataSerializer.Instance.SerializeObject(query), MetadataSerializer.Instance.SerializeObject(loaded));
            // The join's Entity is resolved by name through the loading engine, so the Customer
            // entity saved by SalesEngine must be in that folder.
            Assert.Equal("Customer", loaded.Joins[0].Entity.Name);
            Assert.Equal(new[] { "Total", "CustomerName" }, loaded.GetAllQueryProperties().Select(p => p.Name));
            Assert.IsType<FixedFilterInfo>(loaded.Filters[1]);
            Assert.False(loaded.Sorts[0].IsAsc);
        }

        [Fact]
        public void ServiceOperationEventsResolveTheirEventAndMarkOneArgument()
        {
            var engine = NewEngine();
            var service = new ServiceInfo { Name = "OrderService", Namespace = "Demo" };
            var created = new EventInfo { Name = "Created" };
            var id = new ArgumentInfo { Name = "orderId", DataType = new DataType(BasicDataType.Long) };
            created.Arguments.Add(id);
            created.Arguments.Add(new ArgumentInfo { Name = "by", DataType = new DataType(BasicDataType.String) });
            service.Events.Add(created);
            var create = new OperationInfo { Name = "Create", ReturnType = new DataType(BasicDataType.Void), TransactionType = TransactionType.RequiresNew };
            create.Arguments.Add(new ArgumentInfo { Name = "order", DataType = new DataType(BasicDataType.DataTable) });
            var raise = new OperationEventInfo { Name = "Created", EventName = "Created" };
            // The mapping pairs event argument "orderId" with operation argument "order".
            raise.ArgumentMapping.SetValue("orderId", "order");
            create.OperationEvents.Add(raise);
            service.Operations.Add(create);

            // The mark is exclusive within an event. Marking the second argument clears the first,
            // as the next asserts show.
            EventInfo.SetEntityOrIdMark(id, true);
            Assert.True(EventInfo.IsEntityOrIdMark(id));
            EventInfo.SetEntityOrIdMark((ArgumentInfo)created.Arguments[1], true);
            Assert.False(EventInfo.IsEntityOrIdMark(id));
            // Event is looked up by EventName in the owning service and gives back the same
            // instance that was added there.
            Assert.Same(created, raise.Event);
            Assert.True(create.OperationEvents.Contains("Created"));

            engine.SaveObject(service);
            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<IServiceInfo>("Demo.OrderService");
            var op = loaded.Operations["Create"];
            Assert.Equal(TransactionType.RequiresNew, op.TransactionType);
            Assert.Equal("order", op.OperationEvents[0].ArgumentMapping.GetValue("orderId"));
            // After reloading, the mark is found on "by", the argument marked last.
            Assert.Equal("by", ((EventInfo)loaded.Events["Created"]).EntityOrIdArgument);
            // On the reloaded service, the operation event also resolves to the reloaded event
            // instance, not to a copy.
            Assert.Same(loaded.Events["Created"], op.OperationEvents[0].Event);
        }

        [Fact]
        public void NamedSqlKeepsStatementsParametersAndResultMaps()
        {
            var engine = SalesEngine();
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            // The result map targets Demo.Order as a CLR object. Its RootMetadataObject is
            // expected to resolve to the Order entity (see the assert on "Order").
            var map = new ResultMapInfo { Name = "ResultMap", ComplexDataType = new DataType(BasicDataType.CLR_OBJECT, "Demo.Order", false) };
            map.Results.Add(new ResultInfo { Name = "total", PropertyName = "Total", ColumnName = "F_TOTAL", ResultDataType = new DataType(BasicDataType.Decimal) });
            sql.ResultMaps.Add(map);
            // ResultMap names the map by its Name, so renaming the map would leave this reference
            // dangling.
            var select = new SelectStatementInfo { Name = "SelectStatementInfo", GSql = "SELECT F_TOTAL FROM T_ORDER WHERE F_ID = :id", ResultMap = "ResultMap", IsCollection = true };
            select.Parameters.Add(new SqlParamInfo { Name = "id", ParamDataType = new DataType(BasicDataType.Long), Direction = DirectionType.Input });
            sql.Statements.Add(select);
            engine.SaveObject(sql);

            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<INamedSqlInfo>("Demo.OrderSql");
            var statement = (SelectStatementInfo)loaded.Statements["SelectStatementInfo"];
            Assert.Equal("ResultMap", statement.ResultMap);
            Assert.Equal("id", statement.Parameters[0].Name);
            Assert.Equal("Demo.Order", loaded.ResultMaps["ResultMap"].ComplexDataType.BasicRuntimeTypeName);
            Assert.Equal("Order", loaded.ResultMaps[0].RootMetadataObject.Name);
            // Int maps to the runtime type System.Int32.
            Assert.Equal("System.Int32", new DataType(BasicDataType.Int).BasicRuntimeTypeName);
        }

        [Fact]
        public void TableGSqlFollowsTheGenerateFlags()
        {
            var table = new DataTableInfo { Name = "T_ORDER" };
            table.Columns.Add(new DataColumnInfo { Name = "F_ID", BasicDataType = BasicDataType.Long, IsNullable = false });
            table.Columns.Add(new DataColumnInfo { Name = "F_NO", BasicDataType = BasicDataType.String, Length = 20 });
            table.Columns.Add(new DataColumnInfo { Name = "F_TOTAL", BasicDataType = BasicDataType.Decimal, Length = 18, Scale = 2 });
            table.PrimaryKey = new IndexInfo { Name = "PK_ORDER" };
            table.PrimaryKey.Columns.Add(new SortedColumnInfo { ColumnName = "F_ID" });
            var index = new IndexInfo { Name = "IX_ORDER_NO", IsUnique = true };
            // The index columns are added out of order. OrderNo sorts them, so F_NO ASC comes
            // before F_TOTAL DESC in the generated index.
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_TOTAL", IsAsc = false, OrderNo = 1 });
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_NO", OrderNo = 0 });
            table.Indexes.Add(index);
            // The foreign key's column F_CUSTOMER is not among the table's columns, and the
            // expected text shows it is written anyway.
            table.ForeignKeys.Add(new ForeignKeyInfo { Name = "FK_ORDER_CUSTOMER", ColumnName = "F_CUSTOMER", RefTableName = "T_CUSTOMER", RefColumnName = "F_ID" });

            // The flags are ORed. The output order is always drop, create, primary key, indexes,
            // foreign keys, each statement followed by a blank line.
            string all = new GSqlCodeGenerator().Generate(table, GenerateGSqlFlag.CreateTable | GenerateGSqlFlag.DropTable | GenerateGSqlFlag.PrimaryKey | GenerateGSqlFlag.CreateIndex | GenerateGSqlFlag.ForeignKey);
            // IsNullable false gives NOT NULL and the other columns default to NULL. String with
            // length 20 gives VARCHAR(20) and Decimal with length 18 and scale 2 gives
            // DECIMAL(18,2).
            Assert.Equal("DROP TABLE T_ORDER;\r\n\r\nCREATE TABLE T_ORDER\r\n(\r\n\tF_ID BIGINT NOT NULL\r\n\t,F_NO VARCHAR(20) NULL\r\n\t,F_TOTAL DECIMAL(18,2) NULL\r\n);\r\n"
                + "\r\nALTER TABLE T_ORDER ADD CONSTRAINT PK_ORDER PRIMARY KEY (F_ID);\r\n"
                + "\r\nCREATE UNIQUE INDEX IX_ORDER_NO ON T_ORDER (F_NO ASC, F_TOTAL DESC);\r\n"
                + "\r\nALTER TABLE T_ORDER ADD CONSTRAINT FK_ORDER_CUSTOMER FOREIGN KEY (F_CUSTOMER) REFERENCES T_CUSTOMER (F_ID);\r\n", all);
            // With only CreateTable set, neither the unique index nor any other index statement
            // appears.
            Assert.DoesNotContain("INDEX", new GSqlCodeGenerator().Generate(table, GenerateGSqlFlag.CreateTable));
        }
    
        static T Field<T>(object owner, string name)
        {
            // Reads a private instance field declared on the object's runtime type. A missing name
            // makes GetField return null and the call fails on GetValue. A wrong T fails the cast.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ServiceEditorAddsOperationsEventsAndOperationEvents()
        {
            var engine = NewEngine();
            var service = new ServiceInfo { Name = "OrderService", Namespace = "Demo" };
            engine.AddObject(service);
            using (var editor = new ServiceCtrl { Context = new StudioContext(engine) })
            {
                // ModelToEditor binds the editor to the service object, so its commands change the
                // model directly.
                editor.ModelToEditor(service);
                var events = Field<EventsCtrl>(editor, "eventsCtrl1");
                events.ExecuteCommand(StudioCmdID.cmdidAddEventItem);
                IEventInfo created = service.Events.Single();
                // The argument is added before the operation event exists. The test expects the
                // new operation event's mapping to carry an entry for it
                // (HasExtendData("orderId")).
                created.Arguments.Add(new ArgumentInfo { Name = "orderId", DataType = new DataType(BasicDataType.Long) });

                var operations = Field<OperationsCtrl>(editor, "operationsCtrl1");
                operations.ExecuteCommand(StudioCmdID.cmdidAddOperationItem);
                IOperationInfo operation = service.Operations.Single();
                // A new operation defaults to a Void return type.
                Assert.Equal(BasicDataType.Void, operation.ReturnType.BasicType);
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(operations, "treeView1");
                // The operation node may sit at the top of the tree or one level down, so both
                // levels are searched for the node whose TargetModel is the operation.
                tree.CurrentNode = tree.Nodes.Concat(tree.Nodes.SelectMany(n => n.Children)).First(n => n.TargetModel == operation);
                operations.ExecuteCommand(StudioCmdID.cmdidAddOperationEventItem);
                IOperationEventInfo raise = operation.OperationEvents.Single();
                // The new operation event takes the service's only event, by name and by resolved
                // instance.
                Assert.Equal(created.Name, raise.EventName);
                Assert.Same(created, raise.Event);
                Assert.True(raise.ArgumentMapping.HasExtendData("orderId"));
            }
        }

        [Fact]
        public void TableEditorAddsColumnsAndIndexColumnsAndProtectsKeyColumns()
        {
            var engine = NewEngine();
            var table = new DataTableInfo { Name = "T_ORDER" };
            table.Columns.Add(new DataColumnInfo { Name = "F_ID", BasicDataType = BasicDataType.Long, IsNullable = false });
            table.PrimaryKey = new IndexInfo { Name = "PK_ORDER" };
            table.PrimaryKey.Columns.Add(new SortedColumnInfo { ColumnName = "F_ID" });
            engine.AddObject(table);
            var context = new StudioContext(engine);
            using (var columns = new ColumnsCtrl { Context = context })
            {
                columns.ModelToEditor(table);
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(columns, "tvColumns");
                // The only column is the primary key column F_ID. With it selected, Delete is
                // disabled.
                tree.SelectedNodes = new[] { tree.Nodes[0] };
                Assert.Equal(CommandState.Disabled, columns.GetCommandState(StudioCmdID.cmdidDelete));
                columns.ExecuteCommand(StudioCmdID.cmdidAddColumnItem);
                // Columns added by the editor are named F_COLUMN and tagged with Creator
                // "UserDefine" in ExtData. Being outside the key, they can be deleted.
                var added = table.Columns[1];
                Assert.Equal("F_COLUMN", added.Name);
                Assert.Equal("UserDefine", added.ExtData.GetValue("Creator"));
                tree.SelectedNodes = new[] { tree.Nodes[1] };
                Assert.Equal(CommandState.Enabled, columns.GetCommandState(StudioCmdID.cmdidDelete));
            }
            using (var indexes = new IndexesCtrl { Context = context })
            {
                // The same context and table are reused, so the table now holds F_ID and F_COLUMN.
                indexes.ModelToEditor(table);
                indexes.ExecuteCommand(StudioCmdID.cmdidAddIndex);
                IIndexInfo index = table.Indexes.Single();
                var indexColumns = Field<IndexColumnsCtrl>(indexes, "indexColumnsCtrl1");
                indexColumns.ExecuteCommand(StudioCmdID.cmdidAddIndexColumn);
                indexColumns.ExecuteCommand(StudioCmdID.cmdidAddIndexColumn);
                // Each added index column gets the next OrderNo starting at 0. Both default to the
                // table's first column, F_ID.
                Assert.Equal(new[] { 0, 1 }, index.Columns.Select(c => c.OrderNo));
                Assert.All(index.Columns, c => Assert.Equal("F_ID", c.ColumnName));
            }
        }

        [Fact]
        public void NewQueryDialogRefusesANameInUse()
        {
            var engine = SalesEngine();
            engine.AddObject(new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo" });
            // The preset QueryEntity gives the dialog its namespace. The entity picked below is
            // resolved against the engine, which holds Demo.Order from SalesEngine.
            using (var dialog = new NewQueryEntityDialog(new StudioContext(engine)) { QueryEntity = new QueryEntityInfo { Namespace = "Demo" } })
            {
                Field<System.Windows.Forms.Control>(dialog, "metadataSelectEditor1").Text = "Demo.Order";
                // Picking the entity fills the alias with its short name, "Demo.Order" giving
                // "Order".
                Assert.Equal("Order", Field<System.Windows.Forms.TextBox>(dialog, "tbEntityAlias").Text);
                Field<System.Windows.Forms.TextBox>(dialog, "tbQueryName").Text = "OrderQuery";
                // "OrderQuery" already exists in namespace Demo, so the dialog shows this error
                // text and disables OK. A free name enables OK again.
                Assert.Equal("查询实体已经存在.", Field<System.Windows.Forms.Label>(dialog, "lblErrorView").Text);
                Assert.False(Field<System.Windows.Forms.Button>(dialog, "btnOK").Enabled);
                Field<System.Windows.Forms.TextBox>(dialog, "tbQueryName").Text = "OrderList";
                Assert.True(Field<System.Windows.Forms.Button>(dialog, "btnOK").Enabled);
            }
        }
    
        static object Call(System.Type type, string method, params object[] args)
        {
            // Takes the first public or non-public method with the given name and argument count;
            // overloads are told apart only by count. Invoke gets a null target, so only static
            // methods can be called this way.
            return type.GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(null, args);
        }

        [Fact]
        public void QueryEditorImportsPropertiesAddsOwnOnesSortsAndResetsAggregators()
        {
            var engine = SalesEngine();
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "O", IsSupportGroup = true };
            var join = new JoinInfo { JoinAlias = "Cust", EntityName = "Demo.Customer", RelationPath = "Customer" };
            query.Joins.Add(join);
            engine.AddObject(query);
            // The helper type is looked up by full name in the controls assembly, since it is not
            // referenced directly.
            var util = typeof(QueryPropertiesCtrl).Assembly.GetType("VALRELIO.Studio.Controls.Editor.Query.QueryEntityUtil");
            // The four-argument overload takes the query, the source property, the new property's
            // name and the join. With a join, the mapping's alias is the join alias "Cust".
            var name = (IQueryPropertyInfo)Call(util, "CreateQueryProperty", query, join.Entity["Name"], "C_Name", join);
            query.Properties.Add(name);
            Assert.Equal("Cust", name.Mappings[0].RelatedEntityAlias);
            // A null join maps the property to the query's own alias "O".
            var total = (IQueryPropertyInfo)Call(util, "CreateQueryProperty", query, engine.GetObject<IEntityInfo>("Demo.Order")["Total"], "Total", null);
            query.Properties.Add(total);
            Assert.Equal("O", total.Mappings[0].RelatedEntityAlias);
            // The two-argument overload, given the link property Customer, yields a String-typed
            // query property.
            var link = (IQueryPropertyInfo)Call(util, "CreateQueryProperty", engine.GetObject<IEntityInfo>("Demo.Order")["Customer"], "Customer");
            Assert.Equal(BasicDataType.String, link.DataType.BasicType);

            var context = new StudioContext(engine);
            using (var properties = new QueryPropertiesCtrl { Context = context })
            {
                properties.ModelToEditor(query);
                properties.ExecuteCommand(StudioCmdID.cmdidAddUnPersistenceProperty);
                // The editor's own properties are not IQueryPropertyInfo, which separates them
                // from the two mapped ones. The first is named "Property" and flagged
                // user-defined.
                var own = query.Properties.Single(p => !(p is IQueryPropertyInfo));
                Assert.Equal("Property", own.Name);
                Assert.True(own.IsUserDefine);
                total.Aggregator = Aggregator.Sum;
                // Turning grouping off while the editor is bound resets every aggregator to None,
                // so the Sum set just before is lost.
                query.IsSupportGroup = false;
                Assert.Equal(Aggregator.None, total.Aggregator);
            }
            using (var sorts = new QuerySortsCtrl { Context = context })
            {
                sorts.ModelToEditor(query);
                sorts.ExecuteCommand(StudioCmdID.cmdidAddSort);
                sorts.ExecuteCommand(StudioCmdID.cmdidAddSort);
                Assert.Equal(2, query.Sorts.Count);
                // A new sort takes the first query property, C_Name here. Both added sorts start
                // on it.
                Assert.Equal("C_Name", query.Sorts[0].QueryPropertyName);
                var first = query.Sorts[0];
                var grid = Field<System.Windows.Forms.DataGridView>(sorts, "gvSorts");
                // The first grid row is made current so MoveDown acts on the first sort.
                // Afterwards the same instance sits at index 1.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                sorts.ExecuteCommand(StudioCmdID.cmdidMoveDown);
                Assert.Same(first, query.Sorts[1]);
            }
        }
    
        [Fact]
        public void PocoEditorAddsPropertiesThatAreSaved()
        {
            var engine = NewEngine();
            var poco = new EntityInfo { Name = "OrderDto", Namespace = "Demo" };
            engine.AddObject(poco);
            using (var editor = new PocoCtrl { Context = new StudioContext(engine) })
            {
                editor.ModelToEditor(poco);
                var properties = Field<PocoPropertyEditorCtrl>(editor, "pocoPropertyEditorCtrl1");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(properties, "tvProperties");
                // The first tree node is made current before each add. The two adds give
                // properties with distinct names, checked after the editor is disposed.
                tree.CurrentNode = tree.Nodes[0];
                properties.ExecuteCommand(StudioCmdID.cmdidAddProperty);
                tree.CurrentNode = tree.Nodes[0];
                properties.ExecuteCommand(StudioCmdID.cmdidAddProperty);
            }
            Assert.Equal(2, poco.Properties.Count);
            Assert.Equal(2, poco.Properties.Select(p => p.Name).Distinct().Count());
            engine.SaveObject(poco);
            // A fresh engine reads the saved POCO back with both properties.
            Assert.Equal(2, new MetadataDesigntimeEngine(engine.Folder).GetObject<IEntityInfo>("Demo.OrderDto").Properties.Count);
        }
    
        [Fact]
        public void NamedSqlEditorAddsResultMapsAndImportsParametersFromAnEntity()
        {
            var engine = SalesEngine();
            var table = new DataTableInfo { Name = "T_ORDER" };
            table.Columns.Add(new DataColumnInfo { Name = "F_ID", BasicDataType = BasicDataType.Long });
            table.Columns.Add(new DataColumnInfo { Name = "F_TOTAL", BasicDataType = BasicDataType.Decimal });
            // T_ORDER is registered as a table so the editor can find the entity's table; it holds
            // F_ID and F_TOTAL.
            engine.AddObject(table);
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            var select = new SelectStatementInfo { Name = "SelectStatementInfo", ResultDataType = "Any" };
            sql.Statements.Add(select);
            engine.AddObject(sql);
            var context = new StudioContext(engine);
            using (var maps = new ResultMapCtrl { Context = context })
            {
                maps.ModelToEditor(sql);
                maps.ExecuteCommand(StudioCmdID.cmdidAddResultMapItem);
                // A new result map is named "ResultMap" and typed as a CLR object.
                Assert.Equal(BasicDataType.CLR_OBJECT, sql.ResultMaps["ResultMap"].ComplexDataType.BasicType);
            }
            using (var parameters = new SqlParamInfoCtrl { Context = context })
            {
                parameters.ModelToEditor(select);
                var order = engine.GetObject<IPersistentEntityInfo>("Demo.Order");
                // The private ResetaPersistentEntityList imports one parameter per persistent
                // column property of the entity. For Demo.Order these are Id and Total, not the
                // link property Customer, and all are Input.
                parameters.GetType().GetMethod("ResetaPersistentEntityList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(parameters, new object[] { order });
                Assert.Equal(new[] { "Id", "Total" }, select.Parameters.Select(p => p.Name));
                Assert.All(select.Parameters, p => Assert.Equal(DirectionType.Input, ((SqlParamInfo)p).Direction));
                // The private InitGsql builds a select over the entity's table, listing each
                // column on its own line.
                var gsql = (string)parameters.GetType().GetMethod("InitGsql", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(parameters, new object[] { order });
                Assert.Equal("SELECT\r\n \tF_ID\r\n\t,F_TOTAL\r\nFROM T_ORDER", gsql);
            }
        }
    

        // Runs the action on the dialog of type T once it shows, while the code under test waits in ShowDialog.
        static void OnDialog<T>(System.Action<T> act) where T : System.Windows.Forms.Form
        {
            // A WinForms timer ticks on the UI thread's message loop. ShowDialog keeps that loop
            // running, so the tick can act on the modal dialog. OnDialog must be called before the
            // command that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form of type T counts. Until one appears, the tick returns and
                // the timer retries every 50 ms.
                T dialog = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // The timer is disposed before act runs. Clicking OK inside act pumps messages,
                // and a live timer could then tick again and act twice.
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        // Enters a join condition in the dialog's grid, in the row its add button appends.
        static void AddJoinCondition(SubEntityEditDialog dialog, string left, string right)
        {
            var grid = Field<System.Windows.Forms.DataGridView>(dialog, "gvConditions");
            Field<System.Windows.Forms.Button>(dialog, "btnAddCondition").PerformClick();
            // The add button makes a cell of the appended row current. Columns 0, 1 and 2 hold the
            // left property, the operator and the right property.
            int row = grid.CurrentCell.RowIndex;
            grid[0, row].Value = left;
            grid[1, row].Value = "=";
            grid[2, row].Value = right;
        }

        // From the host: a join on a condition is added and edited again (its alias rename reaches the
        // mappings), properties are imported from it, filters and a sort are added; the GSQL selects
        // over the tables and Save writes it all to the query's file.
        [Fact]
        public void QueryEditorFromTheHostEditsAndSavesTheQuery()
        {
            // dir is the folder the host solution is opened from, and where Save writes the files
            // read at the end of the test.
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var editor = (QueryCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderQuery");
                var query = (IQueryEntityInfo)editor.EditorObject;

                var joins = Field<SubEntityViewCtrl>(editor, "subEntityViewCtrl1");
                var joinTree = Field<System.Windows.Forms.TreeView>(joins, "treeView1");
                // The root node is selected so the join is added directly under the query's
                // entity.
                joinTree.SelectedNode = joinTree.Nodes[0];
                OnDialog<SubEntityEditDialog>(d =>
                {
                    Field<System.Windows.Forms.ComboBox>(d, "cmbEntity").Text = "Demo.Sales.Customer";
                    Field<System.Windows.Forms.TextBox>(d, "tbAlias").Text = "c2";
                    // The join type is chosen by its displayed text. The GSQL assert below shows
                    // this item gives LEFT JOIN.
                    Field<System.Windows.Forms.ComboBox>(d, "cmbJoinType").SelectedItem = "父实体中所有行";
                    AddJoinCondition(d, "Customer", "Id");
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                // The command opens the join dialog modally, and the handler armed above fills and
                // confirms it.
                joins.ExecuteCommand(StudioCmdID.cmdidAddJoin);
                // The sample already holds one join (alias c), so the new one is at index 1.
                IJoinInfo join = query.Joins[1];
                Assert.Equal("c2", join.JoinAlias);

                var properties = Field<QueryPropertiesCtrl>(editor, "queryPropertiesCtrl1");
                OnDialog<SubEntityProperitesSelectDialog>(d =>
                {
                    // The left tree's root lists the root entity's properties and one node per
                    // join, whose children are that join's properties. Here Amount is taken from
                    // the root and Name from join c2.
                    var left = Field<DevExpress.XtraTreeList.TreeList>(d, "treeListLeft").Nodes[0];
                    var picked = new[] { left.Nodes.First(n => (string)n.GetValue(0) == "Amount"), left.Nodes.First(n => (string)n.GetValue(0) == "c2").Nodes.First(n => (string)n.GetValue(0) == "Name") };
                    // MoveLeftToRight and CheckRightProperties are private. They are invoked by
                    // reflection as the dialog's own buttons would.
                    d.GetType().GetMethod("MoveLeftToRight", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d, new object[] { picked, true });
                    d.GetType().GetMethod("CheckRightProperties", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d, null);
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                properties.ExecuteCommand(StudioCmdID.cmdidImportProperty);
                // The test expects the property imported from join c2's Name under the key
                // "c_Name", mapped to alias c2.
                var name = (IQueryPropertyInfo)query.Properties["c_Name"];
                Assert.Equal("c2", name.Mappings[0].RelatedEntityAlias);

                // The new join is the root's second child.
                joinTree.SelectedNode = joinTree.Nodes[0].Nodes[1];
                int conditionRows = -1;
                OnDialog<SubEntityEditDialog>(d =>
                {
                    conditionRows = Field<System.Windows.Forms.DataGridView>(d, "gvConditions").Rows.Count;
                    Field<System.Windows.Forms.TextBox>(d, "tbAlias").Text = "cu";
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                joins.ExecuteCommand(StudioCmdID.cmdidEditJoin);
                // One condition row shows that the condition entered when the join was added is
                // loaded again for editing.
                Assert.Equal(1, conditionRows);
                // Renaming the alias to "cu" also updates the mapping of the property imported
                // earlier; name is the same object, read again.
                Assert.Equal("cu", name.Mappings[0].RelatedEntityAlias);

                var filters = Field<QueryFilterCtrl>(editor, "queryFilterCtrl1");
                var list = Field<System.Windows.Forms.ListView>(filters, "listView1");
                bool overlaps = true;
                OnDialog<FilterPropertySelectDialog>(d =>
                {
                    // The layout is checked while the dialog is open: the fixed-value radio button
                    // must end left of the value box.
                    overlaps = Field<System.Windows.Forms.Control>(d, "rbFixed").Right > Field<System.Windows.Forms.Control>(d, "tbValue").Left;
                    Field<System.Windows.Forms.ComboBox>(d, "cmbProperty").Text = "c_Name";
                    Field<System.Windows.Forms.ComboBox>(d, "cmbOperator").Text = "like";
                    // Choosing rbFixed stores the value as a fixed compare value; the saved file
                    // later holds CompareValue A%.
                    Field<System.Windows.Forms.RadioButton>(d, "rbFixed").Checked = true;
                    Field<System.Windows.Forms.TextBox>(d, "tbValue").Text = "A%";
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                filters.ExecuteCommand(StudioCmdID.cmdidAddFilter);
                Assert.False(overlaps);
                // With nothing selected, the test expects the next filter to be listed first,
                // ahead of c_Name.
                list.SelectedItems.Clear();
                OnDialog<FilterPropertySelectDialog>(d =>
                {
                    Field<System.Windows.Forms.ComboBox>(d, "cmbProperty").Text = "Amount";
                    Field<System.Windows.Forms.ComboBox>(d, "cmbOperator").Text = ">=";
                    Field<System.Windows.Forms.TextBox>(d, "tbParam").Text = "minAmount";
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                filters.ExecuteCommand(StudioCmdID.cmdidAddFilter);
                // a row added above others renumbers them: the filter expression refers to these numbers
                Assert.Equal(new[] { "(#0)minAmount", "(#1)c_Name" }, list.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text.Split(' ')[0]));
                Field<System.Windows.Forms.TabControl>(editor, "tcEntity").SelectedTab = Field<System.Windows.Forms.TabPage>(editor, "tpEntityCondition");
                var expression = Field<System.Windows.Forms.TextBox>(filters, "tbExpress");
                // "#0 or #1" then puts the minAmount filter first in the WHERE clause, as the GSQL
                // assert shows.
                expression.Text = "#0 or #1";
                expression.DataBindings[0].WriteValue(); // as leaving the box does
                var sorts = Field<QuerySortsCtrl>(editor, "querySortsCtrl1");
                // The added sort takes the query's first property. The saved file is expected to
                // name it Code.
                sorts.ExecuteCommand(StudioCmdID.cmdidAddSort);

                var gsql = Field<QueryGSqlCtrl>(editor, "queryGSqlCtrl1");
                ((System.Windows.Forms.TabControl)gsql.Parent.Parent).SelectedTab = (System.Windows.Forms.TabPage)gsql.Parent;
                string text = Field<VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl>(gsql, "gsqlEditorCtrl").SqlText;
                // o and c come from the sample; cu is the join added and renamed above, joined
                // over the same columns.
                Assert.Contains("FROM T_ORDER o\r\n\tINNER JOIN T_CUSTOMER c ON o.F_CUSTOMER = c.F_ID\r\n\tLEFT JOIN T_CUSTOMER cu ON o.F_CUSTOMER = cu.F_ID", text);
                Assert.Contains("WHERE (o.F_AMOUNT >= :minAmount) or (cu.F_NAME like 'A%')", text);

                // Save is called while the form is still open. The file is read only after the
                // form is disposed.
                form.Save();
            }
            string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderQuery.xml"));
            // Each fragment must appear in the saved XML. Together they cover the join, its
            // condition, the mapping's alias, both filters, the expression and the sort.
            foreach (string part in new[] { "<JoinAlias>cu</JoinAlias>", "<RightProperty>Id</RightProperty>", "<RelatedEntityAlias>cu</RelatedEntityAlias>",
                "<CompareValue>A%</CompareValue>", "<Name>minAmount</Name>", "<FilterExpression>#0 or #1</FilterExpression>", "<QueryPropertyName>Code</QueryPropertyName>" })
                Assert.Contains(part, file);
        }

        // Runs a key of the grid as pressing it does.
        static void PressKey(System.Windows.Forms.DataGridView grid, string process, System.Windows.Forms.Keys key)
        {
            // Calls a protected key-processing method of DataGridView (such as ProcessRightKey) by
            // name with the key. DoEvents then runs the messages that call posted.
            typeof(System.Windows.Forms.DataGridView).GetMethod(process, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { key });
            System.Windows.Forms.Application.DoEvents();
        }

        // Clicks a cell of the grid with the mouse.
        static void ClickCell(System.Windows.Forms.DataGridView grid, int column, int row)
        {
            // The cell's rectangle is in the grid's client coordinates. The click lands 5 pixels
            // inside its top-left corner.
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            var args = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            // Down, up and click are raised in the order a real left click produces them.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(System.Windows.Forms.DataGridView).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { args });
            System.Windows.Forms.Application.DoEvents();
        }

        // Picks an item in the current cell's drop-down list, as the user does.
        static void PickInCell(System.Windows.Forms.DataGridView grid, string item)
        {
            // BeginEdit shows the cell's editing control. The cast assumes the column is a
            // combo-box column, and throws otherwise.
            grid.BeginEdit(true);
            ((System.Windows.Forms.ComboBox)grid.EditingControl).SelectedItem = item;
            System.Windows.Forms.Application.DoEvents();
        }

        // The join dialog's conditions are added, edited, moved between and removed with the mouse and the
        // keys (Mono's grid ended the host on its new row); a join on two conditions is saved and in the GSQL.
        [Fact]
        public void JoinDialogTakesTwoConditionsFromTheMouseAndKeys()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var editor = (QueryCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderQuery");
                var joins = Field<SubEntityViewCtrl>(editor, "subEntityViewCtrl1");
                var joinTree = Field<System.Windows.Forms.TreeView>(joins, "treeView1");
                joinTree.SelectedNode = joinTree.Nodes[0];
                OnDialog<SubEntityEditDialog>(d =>
                {
                    var grid = Field<System.Windows.Forms.DataGridView>(d, "gvConditions");
                    var add = Field<System.Windows.Forms.Button>(d, "btnAddCondition");
                    Field<System.Windows.Forms.ComboBox>(d, "cmbEntity").Text = "Demo.Sales.Customer";
                    Field<System.Windows.Forms.TextBox>(d, "tbAlias").Text = "c2";
                    add.PerformClick();
                    // First row: Customer, then right to the operator, =, then right again to Id.
                    PickInCell(grid, "Customer");
                    PressKey(grid, "ProcessRightKey", System.Windows.Forms.Keys.Right);
                    PickInCell(grid, "=");
                    PressKey(grid, "ProcessRightKey", System.Windows.Forms.Keys.Right);
                    PickInCell(grid, "Id");
                    // Two clicks on the first row's first cell move the current cell off the
                    // edited one and back.
                    ClickCell(grid, 0, 0);
                    ClickCell(grid, 0, 0);
                    add.PerformClick();
                    // A second row gets Code. Up then down returns to it, and its right-hand cell
                    // is set to Name.
                    PickInCell(grid, "Code");
                    PressKey(grid, "ProcessUpKey", System.Windows.Forms.Keys.Up);
                    PressKey(grid, "ProcessDownKey", System.Windows.Forms.Keys.Down);
                    grid.CurrentCell = grid[2, 1];
                    PickInCell(grid, "Name");
                    add.PerformClick();
                    // A third row gets Amount and is removed again by the delete button, which
                    // acts on the current row. This leaves two conditions.
                    PickInCell(grid, "Amount");
                    Field<System.Windows.Forms.Button>(d, "btnDeleteCondition").PerformClick();
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                joins.ExecuteCommand(StudioCmdID.cmdidAddJoin);

                var gsql = Field<QueryGSqlCtrl>(editor, "queryGSqlCtrl1");
                ((System.Windows.Forms.TabControl)gsql.Parent.Parent).SelectedTab = (System.Windows.Forms.TabPage)gsql.Parent;
                // The two conditions are joined with AND in the ON clause, in row order, each side
                // resolved to its column.
                Assert.Contains("INNER JOIN T_CUSTOMER c2 ON o.F_CUSTOMER = c2.F_ID AND o.F_CODE = c2.F_NAME", Field<VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl>(gsql, "gsqlEditorCtrl").SqlText);
                form.Save();
            }
            // A fresh engine over dir reads the query from the saved file.
            var saved = (IQueryEntityInfo)new MetadataDesigntimeEngine(dir).GetObject<QueryEntityInfo>("Demo.Sales.OrderQuery");
            // The conditions keep their entered order: Customer=Id first, then Code=Name.
            Assert.Equal(new[] { "Customer=Id", "Code=Name" }, saved.Joins.Single(j => j.JoinAlias == "c2").JoinConditions.Select(c => c.LeftProperty + c.Operator + c.RightProperty));
        }

        // Switching the property editors from one property to another must leave the former one alone.
        [Fact]
        public void QueryPropertyEditorsWriteIntoTheSelectedPropertyOnly()
        {
            var engine = SalesEngine();
            var query = OrderQuery();
            engine.AddObject(query);
            using (var form = new System.Windows.Forms.Form())
            {
                var properties = new QueryPropertiesCtrl { Context = new StudioContext(engine), Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(properties);
                // The form is shown so the editor's controls exist and ValidateChildren has
                // something to validate.
                form.Show();
                properties.ModelToEditor(query);
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(properties, "tvProperties");
                tree.CurrentNode = tree.Nodes[0];
                // Moving the selection between the two mapped properties without edits must leave
                // their names unchanged.
                tree.CurrentNode = tree.Nodes[1];
                Assert.Equal(new[] { "Total", "CustomerName" }, query.Properties.Select(p => p.Name));

                properties.ExecuteCommand(StudioCmdID.cmdidAddUnPersistenceProperty);
                properties.ExecuteCommand(StudioCmdID.cmdidAddUnPersistenceProperty);
                // Two own properties have been added (nodes 2 and 3). Selecting node 2 and then
                // node 3 leaves the property editor on the second one.
                tree.CurrentNode = tree.Nodes[2];
                tree.CurrentNode = tree.Nodes[3];
                var own = Field<VALRELIO.Studio.Controls.Editor.Entity.NonPersistentPropertyCtrl>(properties, "_propertyCtrl");
                Field<System.Windows.Forms.TextBox>(own, "tbName").Text = "Note";
                Field<System.Windows.Forms.CheckBox>(own, "cbMultiLanguage").Checked = true;
                using (var closer = new System.Windows.Forms.Timer { Interval = 50 }) // closes the box that refuses a name in use
                {
                    // The forms are copied with ToArray before closing, since closing a form
                    // changes Application.OpenForms while it is being enumerated.
                    closer.Tick += (s, e) => { foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToArray()) box.Close(); };
                    closer.Start();
                    // ValidateChildren commits the edits to the property the editor now shows.
                    form.ValidateChildren();
                }
                // Only the second own property is renamed to Note. The first keeps "Property" and
                // stays not multilingual.
                Assert.Equal(new[] { "Property", "Note" }, query.Properties.Skip(2).Select(p => p.Name));
                Assert.False(query.Properties[2].IsMultilingual);
            }
        }
    

        // From the host, with grouping ticked: Sum chosen in a property's aggregator combo reaches the query, its
        // GSQL sums, and the saved file keeps it.
        [Fact]
        public void AggregatorChosenFromTheHostReachesTheQueryAndItsGSql()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var editor = (QueryCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderQuery");
                // Grouping is switched on through its check box first. Turning it off would reset
                // aggregators to None, as an earlier test shows.
                Field<System.Windows.Forms.CheckBox>(Field<QueryBaseCtrl>(editor, "queryBaseCtrl1"), "cbSupportGroup").Checked = true;
                Field<System.Windows.Forms.TabControl>(editor, "tcEntity").SelectedTab = Field<System.Windows.Forms.TabPage>(editor, "tpEntityProperty");
                var properties = Field<QueryPropertiesCtrl>(editor, "queryPropertiesCtrl1");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(properties, "tvProperties");
                tree.CurrentNode = tree.Nodes[0];
                // The aggregator combo writes into the selected query property, the first one,
                // which maps to F_CODE.
                Field<System.Windows.Forms.ComboBox>(Field<QueryPropertyCtrl>(properties, "_queryPropertyCtrl"), "cmbAggregator").SelectedItem = Aggregator.Sum;
                Assert.Equal(Aggregator.Sum, ((IQueryEntityInfo)editor.EditorObject).GetAllQueryProperties()[0].Aggregator);
                var gsql = Field<QueryGSqlCtrl>(editor, "queryGSqlCtrl1");
                ((System.Windows.Forms.TabControl)gsql.Parent.Parent).SelectedTab = (System.Windows.Forms.TabPage)gsql.Parent;
                // The first property is Code, so the GSQL sums its column: SUM(o.F_CODE) AS Code.
                Assert.Contains("SUM(o.F_CODE) AS Code", Field<VALRELIO.Studio.Controls.GSQL.GSQLEditorCtrl>(gsql, "gsqlEditorCtrl").SqlText);
                form.Save();
            }
            Assert.Contains("<Aggregator>Sum</Aggregator>", File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderQuery.xml")));
        }

        // From the host (File > New > query entity), no editor open: the namespace is typed in full, a name in use is refused.
        [Fact]
        public void NewQueryFromTheHostRefusesANameInUseAndAddsTheQuery()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                // The main form is shown so its menu can be used.
                form.Show();
                string refused = null;
                OnDialog<NewQueryEntityDialog>(d =>
                {
                    Field<System.Windows.Forms.TextBox>(d, "tbNamespace").Text = "Demo.Sales";
                    Field<System.Windows.Forms.Control>(d, "metadataSelectEditor1").Text = "Demo.Sales.Order";
                    Field<System.Windows.Forms.TextBox>(d, "tbQueryName").Text = "OrderQuery";
                    // The error text is captured only while OK is disabled. Otherwise refused
                    // stays null and the assert below fails.
                    refused = Field<System.Windows.Forms.Button>(d, "btnOK").Enabled ? null : Field<System.Windows.Forms.Label>(d, "lblErrorView").Text;
                    Field<System.Windows.Forms.TextBox>(d, "tbQueryName").Text = "OrderList";
                    Field<System.Windows.Forms.Button>(d, "btnOK").PerformClick();
                });
                ((System.Windows.Forms.ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().First(i => i.Text == "查询实体...").PerformClick();
                Assert.Equal("查询实体已经存在.", refused);
                // The new query opens in the selected tab, whose Tag holds its metadata object.
                Assert.Equal("Demo.Sales.OrderList", ((IRootMetadataObject)form.Tabs.SelectedTab.Tag).FullName);
            }
            // The new query's file is written at the top of dir, not under Sales. Its alias
            // defaults to the entity's short name, Order.
            Assert.Contains("<EntityAlias>Order</EntityAlias>", File.ReadAllText(Path.Combine(dir, "Demo.Sales.OrderList.xml")));
        }
    

        // From the host: the sample's POCO gets two properties and is saved; the property's description box has room.
        [Fact]
        public void PocoEditorFromTheHostAddsTwoPropertiesAndSaves()
        {
            string dir = StudioHostTests.CopySample();
            using (var form = new StudioHost.MainForm(new StudioHost.HostSolution(dir)))
            {
                var editor = (PocoCtrl)StudioHostTests.OpenInHost(form, "Demo.Sales.OrderSummary");
                // The second tab is selected so the property editor is laid out before its width
                // is checked.
                Field<System.Windows.Forms.TabControl>(editor, "tcPoco").SelectedIndex = 1;
                var properties = Field<PocoPropertyEditorCtrl>(editor, "pocoPropertyEditorCtrl1");
                var tree = Field<VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl>(properties, "tvProperties");
                tree.CurrentNode = tree.Nodes[0];
                properties.ExecuteCommand(StudioCmdID.cmdidAddProperty);
                tree.CurrentNode = tree.Nodes[0];
                // Each add runs with the first node current. The second new property is named
                // Property1, after Property, as the saved file shows.
                properties.ExecuteCommand(StudioCmdID.cmdidAddProperty);
                // The description box must be wider than 200 pixels once laid out.
                Assert.True(Field<System.Windows.Forms.Control>(properties, "propertyDesc").Width > 200);
                form.Save();
            }
            string file = File.ReadAllText(Path.Combine(dir, "Sales", "Demo.Sales.OrderSummary.xml"));
            Assert.Contains("<Name>Property</Name>", file);
            Assert.Contains("<Name>Property1</Name>", file);
        }
    }
}
