/*
 * Tests the BI side of the studio without showing its editors: data-warehouse SQL and an OLAP cube
 * built from a theme, dimensions and themes saved and reloaded through the design-time engine, and
 * the diagram model's rules for shapes and connections. SampleEngine builds a small model in a
 * fresh temp folder. SampleSolution copies the example solution's BI files into another one, so
 * every test writes only to its own copy; BIEditorUITests uses SampleSolution too. The cube test
 * answers a modal settings dialog from a timer and then reads the result back from an Analysis
 * Services server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.AnalysisServices;
using VALRELIO.BI.Cube;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Editor.BI.Integration;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class BIEditorTests
    {
        /// <summary>
        /// 客户(主键 Id)、订单(金额); 客户维度(实体粒度, 一个层次); 销售主题: 订单度量组引用客户维度, 度量为金额之和
        /// </summary>
        internal static MetadataDesigntimeEngine SampleEngine(out IThemeInfo theme)
        {
            // Each call gets its own temp folder with a random name, so tests never share saved
            // files; nothing here deletes the folder.
            var engine = new MetadataDesigntimeEngine(Path.Combine(Path.GetTempPath(), "bi" + Path.GetRandomFileName()));
            var customer = new PersistentEntityInfo { Name = "Customer", Namespace = "Demo" };
            customer.Properties.Add(new PersistentPropertyInfo { Name = "Id", DataType = new DataType(BasicDataType.Long) });
            customer.EntityKey = new EntityKeyInfo { PropertyName = "Id" };
            var order = new PersistentEntityInfo { Name = "Order", Namespace = "Demo" };
            order.Properties.Add(new PersistentPropertyInfo { Name = "Amount", DataType = new DataType(BasicDataType.Decimal) });
            var dim = new DimInfo { Name = "CustomerDim", Namespace = "Demo", DimType = DimType.MultiLayerParentChild };
            // The entity level maps Demo.Customer by its Id onto the warehouse table D_CUSTOMER,
            // which the cube test expects as the table of the Customer attribute.
            dim.LevelInfos.Add(new EntityLevelInfo { Name = "Customer", SourceName = "Demo.Customer", SourceKey = "Id", DwTable = "D_CUSTOMER", DwKey = "ID_KEY", DwValue = "CUSTOMER_VAL" });
            var hie = new HieInfo { Name = "hieInfo" };
            // The hierarchy refers to the level only by its name, Customer; the round-trip test
            // checks that this name resolves back to the level after reloading.
            hie.LevelRefs.Add(new LevelRefInfo { Name = "refLevel", LevelName = "Customer", EnabledInHierarchy = true });
            dim.HieInfos.Add(hie);
            var sales = new ThemeInfo { Name = "Sales", Namespace = "Demo" };
            var group = new GroupInfo { Name = "Group", EntityName = "Demo.Order", DwTable = "F_GROUP" };
            // Sum here is what the cube test reads back from the server as the measure's aggregate
            // function.
            group.Measures.Add(new MeasureInfo { Name = "Amount", EntityName = "Demo.Order", PropertyName = "Amount", AggFun = AggFun.Sum });
            sales.Groups.Add(group);
            // All four objects are registered before the dimension reference is attached to the
            // group. The reference is built from the dimension object itself, and after reloading
            // the round-trip test expects the very instance the engine returns.
            foreach (IRootMetadataObject obj in new IRootMetadataObject[] { customer, order, dim, sales })
                engine.AddObject(obj);
            group.Dims.Add(new DimRefInfo(dim) { MappingPropertyName = "Customer" });
            theme = sales;
            return engine;
        }

        /// <summary>
        /// 示例解决方案的 BI 对象(example/solution/BI)复制到临时文件夹后的引擎
        /// </summary>
        internal static MetadataDesigntimeEngine SampleSolution()
        {
            // Walks up from the test binaries' folder until some ancestor holds
            // example/solution/BI. If none does, GetDirectoryName reaches null at the root and
            // Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "example", "solution", "BI")))
                dir = Path.GetDirectoryName(dir);
            string target = Path.Combine(Path.GetTempPath(), "bisln" + Path.GetRandomFileName());
            Directory.CreateDirectory(target);
            // Only the files directly in BI are copied, since GetFiles does not recurse. The
            // engine then loads from the copy, so saves made by tests leave the example untouched.
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "example", "solution", "BI")))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            return new MetadataDesigntimeEngine(target);
        }

        [Fact]
        public void DataWarehouseGsqlOfTheSampleThemeDropsAndCreatesDimensionAndFactTables()
        {
            var theme = SampleSolution().GetObject<IThemeInfo>("Demo.BI.SalesTheme");
            // Themes are passed keyed by full name; the GsqlText lines are joined so the script
            // can be searched as a whole.
            DWBuilderResult result = DWDatatableBuilder.Instance.BuildDW(new Dictionary<string, IThemeInfo> { { theme.FullName, theme } });
            Assert.True(result.Success, result.ErrorMsg);
            string gsql = string.Join("\n", result.GsqlText);
            Assert.Contains("ID_KEY BIGINT NOT NULL", gsql);
            Assert.Contains("CONSTRAINT PK_D_CUSTOMER PRIMARY KEY (ID_KEY)", gsql);
            // The date levels are chained: month rows point to their quarter through FK_QUARTER,
            // and fact rows point to the day table through DAY_KEY.
            Assert.Contains("ALTER TABLE D_DATE_MONTH ADD CONSTRAINT FK_D_DATE_MONTH_FK_QUARTER FOREIGN KEY (FK_QUARTER) REFERENCES D_DATE_QUARTER (QUARTER_KEY);", gsql);
            Assert.Contains("Amount DECIMAL(18,4)", gsql);
            Assert.Contains("ALTER TABLE F_GROUP ADD CONSTRAINT FK_F_GROUP_DAY_KEY FOREIGN KEY (DAY_KEY) REFERENCES D_DATE_DAY (DAY_KEY);", gsql);
            // IndexOf finds the first occurrence of each statement. The chain below therefore
            // requires this order: the fact's foreign keys are dropped before the fact table, the
            // fact table is dropped before any table is created, dimensions are created before the
            // fact that refers to them, and the fact's constraints are added last. If no drop
            // constraint is found, dropFk is -1 and the first check fails.
            int dropFk = gsql.IndexOf("ALTER TABLE F_GROUP DROP CONSTRAINT"), dropFact = gsql.IndexOf("DROP TABLE F_GROUP;"),
                createDim = gsql.IndexOf("CREATE TABLE D_CUSTOMER"), createFact = gsql.IndexOf("CREATE TABLE F_GROUP"), addFk = gsql.IndexOf("ADD CONSTRAINT FK_F_GROUP");
            Assert.True(dropFk >= 0 && dropFk < dropFact && dropFact < createDim && createDim < createFact && createFact < addFk);
            // An empty set of themes gives a failed result, not an empty script.
            Assert.False(DWDatatableBuilder.Instance.BuildDW(new Dictionary<string, IThemeInfo>()).Success);
        }

        [Fact]
        public void CubeBuilderCreatesDatabaseWithDimensionAndCubeOnTheOlapServer()
        {
            IThemeInfo theme;
            SampleEngine(out theme);
            // BuildCube asks for a server and a database in a modal MDBSettingDialog. This
            // WinForms timer ticks inside that dialog's message loop, fills in both fields and
            // presses OK. It must be started before the call, because the call does not return
            // until the dialog closes.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<MDBSettingDialog>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                dialog.Controls["tbServer"].Text = "olap-test";
                dialog.Controls["tbDatabase"].Text = "SalesMDB";
                ((Button)dialog.Controls["btnOK"]).PerformClick();
            };
            timer.Start();
            BuilderResult result = CubeBuilder.Instance.BuildCube(new Dictionary<string, IThemeInfo> { { theme.FullName, theme } });
            Assert.True(result.Success, result.ErrorMsg);
            // The result is read back from the server named in the dialog, so this test needs a
            // reachable Analysis Services instance called olap-test.
            var server = new Server();
            server.Connect("Data Source=olap-test");
            Database database = server.Databases.FindByName("SalesMDB");
            Assert.Equal("D_CUSTOMER", database.Dimensions.FindByName("Demo.CustomerDim").Attributes.FindByName("Customer").Table);
            Microsoft.AnalysisServices.Cube cube = database.Cubes.FindByName("Demo.Sales");
            Assert.Equal(new[] { "Demo.CustomerDim" }, cube.Dimensions);
            Assert.Equal("Sum", cube.MeasureGroups.FindByName("Group").Measures.FindByName("Amount").AggregateFunction);
        }

        [Fact]
        public void DimensionAndThemeRoundTripThroughTheEngineFiles()
        {
            IThemeInfo theme;
            var engine = SampleEngine(out theme);
            var dim = engine.GetObject<IDimInfo>("Demo.CustomerDim");
            // A DayOfWeek date level with one referenced value; the value collection's keys are
            // day numbers.
            var date = new DateLevelInfo { Name = "Week", ReferencedType = ReferencedDateLevelType.DayOfWeek };
            var weekend = new ReferencedDateLevelValue { Name = "Weekend" };
            // Checking 6 and 0 and then unchecking 6 leaves only key 0, which is what the test
            // asserts after reloading.
            weekend.SetValueCollection(CheckState.Checked, 6, new MultilingualField());
            weekend.SetValueCollection(CheckState.Checked, 0, new MultilingualField());
            weekend.SetValueCollection(CheckState.Unchecked, 6, null);
            date.ReferencedValue.Add(weekend);
            dim.LevelInfos.Add(date);
            // Every object is written to its file, and then a new engine over the same folder
            // reads them back, so all asserts below run on the loaded copies.
            foreach (string name in engine.GetFullNames())
                engine.SaveObject(engine.GetObject(name));
            var reloaded = new MetadataDesigntimeEngine(engine.Folder);
            var dim2 = reloaded.GetObject<IDimInfo>("Demo.CustomerDim");
            // Level references and entity levels store names; these asserts check that the names
            // resolve to the loaded level and entity.
            Assert.Equal("Customer", dim2.HieInfos[0].LevelRefs[0].LevelInfo.Name);
            Assert.Equal("Demo.Customer", ((IEntityLevelInfo)dim2.LevelInfos["Customer"]).Entity.FullName);
            Assert.Equal(new[] { 0 }, ((IDateLevelInfo)dim2.LevelInfos["Week"]).ReferencedValue[0].ValueCollection.Keys);
            var group = reloaded.GetObject<IThemeInfo>("Demo.Sales").Groups["Group"];
            // After reloading, the group's dimension reference resolves to the very instance that
            // the reloaded engine returns for the dimension.
            Assert.Same(dim2, group.Dims[0].DimInfo);
            Assert.Equal("Demo.Order", group.Measures[0].Entity.FullName);
            // Dims removes by dimension name and reports whether it found one, which leaves the
            // list empty here.
            Assert.True(group.Dims.Remove("CustomerDim"));
            Assert.Empty(group.Dims);
        }

        [Fact]
        public void DiagramConnectsMovesAndRemovesShapes()
        {
            var diagram = new Diagram("d");
            var added = new List<string>();
            var removed = new List<bool>();
            diagram.EntityAdded += (s, e) => added.Add(e.Entity.FullName);
            diagram.RelationRemoved += (s, e) => removed.Add(e.DelRelation);
            // Each insert raises EntityAdded with the entity's full name; the second shape is
            // placed to the right of the first, as the X check shows.
            var order = diagram.InsertMetaDataShape(new EntityObject("Order") { Namespace = "Demo" });
            var customer = diagram.InsertMetaDataShape(new EntityObject("Customer") { Namespace = "Demo" });
            ((IModifiable)diagram).Clean();
            Assert.Equal(new[] { "Demo.Order", "Demo.Customer" }, added);
            Assert.True(customer.X > order.Bounds.Right);
            var line = diagram.AddConnetion(order, customer, RelationshipType.ManyToOne, "Demo.Order_Customer");
            // A second connection between the same two shapes with the same relation name is
            // refused with null, even though its type differs.
            Assert.Null(diagram.AddConnetion(order, customer, RelationshipType.Association, "Demo.Order_Customer"));
            // While customer lies to the right, the line leaves order at its right edge.
            Assert.Equal(order.Bounds.Right, line.FirstBendPoint.X);
            // Moving customer 100 pixels below order reroutes the line: it now leaves from order's
            // bottom and ends level with customer's top.
            customer.Location = new Point(order.X, order.Bounds.Bottom + 100);
            // Clean cleared the flag after the inserts, so the dirty state can only come from this
            // move.
            Assert.True(diagram.IsDirty);
            Assert.Equal(order.Bounds.Bottom, line.FirstBendPoint.Y);
            Assert.Equal(customer.Y, line.LastBendPoint.Y);
            // The name lookup ignores case.
            Assert.Same(customer, diagram.FindShapesByName("demo.customer").Single());
            // Removing customer raises RelationRemoved once, with DelRelation false. It also takes
            // the line off order and leaves a single shape.
            diagram.RemoveEntity(customer, true);
            Assert.Equal(new[] { false }, removed);
            Assert.Empty(order.ConnetionLines);
            Assert.Equal(1, diagram.ShapeCount);
        }
    }
}
