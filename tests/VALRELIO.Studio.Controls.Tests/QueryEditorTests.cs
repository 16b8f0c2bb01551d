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
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class QueryEditorTests
    {
        static MetadataDesigntimeEngine NewEngine()
        {
            return new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "query" + System.Guid.NewGuid().ToString("N")));
        }

        static PersistentPropertyInfo Column(string name, string column, BasicDataType type = BasicDataType.String)
        {
            return new PersistentPropertyInfo { Name = name, ColumnName = column, DataType = new DataType(type) };
        }

        /// <summary>Demo.Order (T_ORDER) links to Demo.Customer (T_CUSTOMER) through its Customer property.</summary>
        static MetadataDesigntimeEngine SalesEngine()
        {
            var engine = NewEngine();
            var customer = new PersistentEntityInfo { Name = "Customer", Namespace = "Demo", TableName = "T_CUSTOMER", EntityKey = new EntityKeyInfo { PropertyName = "Id" } };
            customer.Properties.Add(Column("Id", "F_ID", BasicDataType.Long));
            customer.Properties.Add(Column("Name", "F_NAME"));
            var order = new PersistentEntityInfo { Name = "Order", Namespace = "Demo", TableName = "T_ORDER", EntityKey = new EntityKeyInfo { PropertyName = "Id" } };
            order.Properties.Add(Column("Id", "F_ID", BasicDataType.Long));
            order.Properties.Add(Column("Total", "F_TOTAL", BasicDataType.Decimal));
            order.Properties.Add(new LinkPropertyInfo { Name = "Customer", ColumnName = "F_CUSTOMER", DataType = new DataType(BasicDataType.Object, "Demo.Customer", false) });
            engine.SaveObject(customer);
            engine.SaveObject(order);
            return engine;
        }

        static QueryPropertyInfo QueryProperty(string name, string alias, string property, Aggregator aggregator = Aggregator.None)
        {
            var result = new QueryPropertyInfo { Name = name, Expression = "#0", Aggregator = aggregator, IsVisible = true, DataType = new DataType(BasicDataType.String) };
            result.Mappings.Add(new QueryPropertyMapping { Name = property, RelatedEntityAlias = alias, PropertyName = property });
            return result;
        }

        static QueryEntityInfo OrderQuery()
        {
            var query = new QueryEntityInfo { Name = "OrderQuery", Namespace = "Demo", EntityName = "Demo.Order", EntityAlias = "O" };
            query.Joins.Add(new JoinInfo { JoinAlias = "C", EntityName = "Demo.Customer", RelationPath = "Customer", JoinType = JoinType.Left });
            query.Properties.Add(QueryProperty("Total", "O", "Total"));
            query.Properties.Add(QueryProperty("CustomerName", "C", "Name"));
            query.Filters.Add(new ParameteredFilterInfo { Name = "minTotal", QueryPropertyName = "Total", Operator = ">=" });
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
            Assert.Equal("SELECT\r\n\tO.F_TOTAL AS Total\r\n\t,C.F_NAME AS CustomerName\r\nFROM T_ORDER O\r\n\tLEFT JOIN T_CUSTOMER C ON O.F_CUSTOMER = C.F_ID"
                + "\r\nWHERE (O.F_TOTAL >= :minTotal) AND (C.F_NAME like 'A''%')\r\nORDER BY C.F_NAME DESC", new GSqlBuilder(query, ":", "").ToGsql());

            // the filter expression combines the filters by number; grouping sums the aggregated column by the others
            query.FilterExpression = "#1 or #0";
            query.IsSupportGroup = true;
            ((IQueryPropertyInfo)query.Properties["Total"]).Aggregator = Aggregator.Sum;
            query.Sorts.Clear();
            string gsql = new GSqlBuilder(query, "@", "").ToGsql();
            Assert.Contains("SUM(O.F_TOTAL) AS Total", gsql);
            Assert.EndsWith("WHERE (C.F_NAME like 'A''%') or (O.F_TOTAL >= @minTotal)\r\nGROUP BY C.F_NAME", gsql);

            // a join without relation path or conditions cannot be written
            query.Joins[0].RelationPath = null;
            Assert.Throws<System.InvalidOperationException>(() => new GSqlBuilder(query, ":", "").ToGsql());
            query.Joins[0].JoinConditions.Add(new JoinConditionInfo { LeftProperty = "Customer", Operator = "=", RightProperty = "Id" });
            Assert.Contains("LEFT JOIN T_CUSTOMER C ON O.F_CUSTOMER = C.F_ID", new GSqlBuilder(query, ":", "").ToGsql());
        }

        [Fact]
        public void QueryEntitySavesAndReloadsItsJoinsFiltersAndSorts()
        {
            var engine = SalesEngine();
            var query = OrderQuery();
            engine.SaveObject(query);
            var path = Directory.GetFiles(engine.Folder, "Demo.OrderQuery.xml").Single();
            string file = File.ReadAllText(path);
            Assert.Contains("<JoinAlias>C</JoinAlias>", file);
            Assert.Contains("<CompareValue>A'%</CompareValue>", file);

            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<IQueryEntityInfo>("Demo.OrderQuery");
            Assert.Equal(MetadataSerializer.Instance.SerializeObject(query), MetadataSerializer.Instance.SerializeObject(loaded));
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
            raise.ArgumentMapping.SetValue("orderId", "order");
            create.OperationEvents.Add(raise);
            service.Operations.Add(create);

            EventInfo.SetEntityOrIdMark(id, true);
            Assert.True(EventInfo.IsEntityOrIdMark(id));
            EventInfo.SetEntityOrIdMark((ArgumentInfo)created.Arguments[1], true);
            Assert.False(EventInfo.IsEntityOrIdMark(id));
            Assert.Same(created, raise.Event);
            Assert.True(create.OperationEvents.Contains("Created"));

            engine.SaveObject(service);
            var loaded = new MetadataDesigntimeEngine(engine.Folder).GetObject<IServiceInfo>("Demo.OrderService");
            var op = loaded.Operations["Create"];
            Assert.Equal(TransactionType.RequiresNew, op.TransactionType);
            Assert.Equal("order", op.OperationEvents[0].ArgumentMapping.GetValue("orderId"));
            Assert.Equal("by", ((EventInfo)loaded.Events["Created"]).EntityOrIdArgument);
            Assert.Same(loaded.Events["Created"], op.OperationEvents[0].Event);
        }

        [Fact]
        public void NamedSqlKeepsStatementsParametersAndResultMaps()
        {
            var engine = SalesEngine();
            var sql = new NamedSqlInfo { Name = "OrderSql", Namespace = "Demo" };
            var map = new ResultMapInfo { Name = "ResultMap", ComplexDataType = new DataType(BasicDataType.CLR_OBJECT, "Demo.Order", false) };
            map.Results.Add(new ResultInfo { Name = "total", PropertyName = "Total", ColumnName = "F_TOTAL", ResultDataType = new DataType(BasicDataType.Decimal) });
            sql.ResultMaps.Add(map);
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
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_TOTAL", IsAsc = false, OrderNo = 1 });
            index.Columns.Add(new SortedColumnInfo { ColumnName = "F_NO", OrderNo = 0 });
            table.Indexes.Add(index);
            table.ForeignKeys.Add(new ForeignKeyInfo { Name = "FK_ORDER_CUSTOMER", ColumnName = "F_CUSTOMER", RefTableName = "T_CUSTOMER", RefColumnName = "F_ID" });

            string all = new GSqlCodeGenerator().Generate(table, GenerateGSqlFlag.CreateTable | GenerateGSqlFlag.DropTable | GenerateGSqlFlag.PrimaryKey | GenerateGSqlFlag.CreateIndex | GenerateGSqlFlag.ForeignKey);
            Assert.Equal("DROP TABLE T_ORDER;\r\n\r\nCREATE TABLE T_ORDER\r\n(\r\n\tF_ID BIGINT NOT NULL\r\n\t,F_NO VARCHAR(20) NULL\r\n\t,F_TOTAL DECIMAL(18,2) NULL\r\n);\r\n"
                + "\r\nALTER TABLE T_ORDER ADD CONSTRAINT PK_ORDER PRIMARY KEY (F_ID);\r\n"
                + "\r\nCREATE UNIQUE INDEX IX_ORDER_NO ON T_ORDER (F_NO ASC, F_TOTAL DESC);\r\n"
                + "\r\nALTER TABLE T_ORDER ADD CONSTRAINT FK_ORDER_CUSTOMER FOREIGN KEY (F_CUSTOMER) REFERENCES T_CUSTOMER (F_ID);\r\n", all);
            Assert.DoesNotContain("INDEX", new GSqlCodeGenerator().Generate(table, GenerateGSqlFlag.CreateTable));
        }
    }
}
