/*
 * Tests the metadata runtime with xUnit, using TestProperty and TestEntity as a minimal root
 * object that has one child list. The engine test saves an entity to a temporary folder and
 * reloads it through a second engine. It then edits the entity while listeners log its events,
 * saves and reloads it again, and builds a model tree over the same folder. Object equality is
 * always judged by comparing MetadataSerializer output, so any serialized difference fails an
 * assertion. A second test checks the name validator.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.ModelTree.InternalTool;
using VALRELIO.Studio.Metadata.Engine;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class TestProperty : AbstractMetadataObject
    {
        private DataType _dataType;
        /// <summary>
        /// The setter goes through SetValue, so a DataType assigned here is set on the child in the
        /// way the other metadata properties are.
        /// </summary>
        public DataType DataType { get { return _dataType; } set { SetValue(ref _dataType, value); } }
    }

    public class TestEntity : AbstractRootMetadataObject
    {
        /// <summary>
        /// The list gets its owner and the name "Properties", which is the segment that object
        /// paths use, as in /Properties["Id"].
        /// </summary>
        public TestEntity() { Properties = new MetadataList<TestProperty>(this, "Properties"); }
        /// <summary>
        /// Reporting BizForm is why the engine lists this entity under
        /// GetFullNames(RootObjectType.BizForm).
        /// </summary>
        public override RootObjectType ObjectType { get { return RootObjectType.BizForm; } }
        public MetadataList<TestProperty> Properties { get; private set; }
    }

    public class RuntimeCoreTests
    {
        static readonly CultureInfo Zh = CultureInfo.GetCultureInfo("zh-CN");

        /// <summary>
        /// The tests compare these XML strings rather than the objects, so two objects count as
        /// equal exactly when they serialize the same.
        /// </summary>
        static string Xml(object o) { return MetadataSerializer.Instance.SerializeObject(o); }

        [Fact]
        public void EngineLoadsChangesSavesAndReloads()
        {
            // A unique folder keeps files from earlier runs out of this engine; it is deleted only
            // after every assertion has passed.
            string dir = Path.Combine(Path.GetTempPath(), "rtcore" + IDUtils.GetShortUniqueID());
            var order = new TestEntity { Name = "Order", Namespace = "Demo.Sales", SysVersion = "1.0" };
            order.Alias.SetValue(Zh, "订单");
            order.ExtData.SetValue("CanDisplay", "true");
            order.Properties.Add(new TestProperty { Name = "Id", DataType = new DataType(BasicDataType.Int64Type) });
            var first = new MetadataDesigntimeEngine(dir);
            first.AddObject(order);
            first.SaveObject(order);

            // A fresh engine over the same folder has to read the entity back from disk, so this
            // checks what was saved, not what the first engine holds.
            var engine = new MetadataDesigntimeEngine(dir);
            var e = engine.GetObject<TestEntity>("Demo.Sales.Order");
            Assert.Equal(Xml(order), Xml(e));
            Assert.Equal(new[] { "Demo.Sales.Order" }, engine.GetFullNames(RootObjectType.BizForm));
            // The stored value "true" matches "TRUE", so the value comparison ignores case.
            Assert.True(e.ExtData.HasExtendData("CanDisplay", "TRUE"));

            var log = new List<string>();
            e.MetadataPropertyChanged += (s, a) => log.Add(((IOwnerAware)s).ObjectPath + "|" + a.PropertyName + "|" + a.OldValue + ">" + a.NewValue);
            e.ListChanged += (s, a) => log.Add(a.ActionType + "|" + a.Index + "|" + (a.NewValue ?? a.OldValue));
            e.MapChanged += (s, a) => log.Add(((IOwnerAware)s).ObjectPath + "|" + a.ActionType + "|" + a.Key + "|" + a.OldValue + ">" + a.NewValue);
            var id = e.Properties["Id"];
            id.DataType.BasicType = BasicDataType.String;
            id.Name = "Code";
            e.Properties.Add(new TestProperty { Name = "Total", DataType = new DataType(BasicDataType.Decimal) });
            e.Properties.Remove(id);
            e.Alias.SetValue(Zh, "销售订单");
            // The SysVersion change made while events are paused adds nothing to the log, yet it
            // is still saved and reloaded as "2.0".
            e.BeginPauseEvent();
            e.SysVersion = "2.0";
            e.EndPauseEvent();
            // The expected order: the type change is logged at the old path with name Id, then the
            // rename, then Total added at index 1, then Code deleted from index 0, and the alias
            // replacement is reported as an Add with both the old and new text.
            Assert.Equal(new[]
            {
                "/Properties[\"Id\"]/DataType|BasicType|" + BasicDataType.Long + ">" + BasicDataType.String,
                "/Properties[\"Code\"]|Name|Id>Code",
                ActionType.Add + "|1|Total", ActionType.Delete + "|0|Code",
                "/Alias|" + ActionType.Add + "|zh-CN|订单>销售订单"
            }, log);
            // MetadataPath resolves the same path syntax that the events report, here reaching the
            // added Total's type.
            Assert.Equal(BasicDataType.Decimal, MetadataPath.GetValue(e, "/Properties[\"Total\"]/DataType/BasicType"));

            engine.SaveObject(e);
            var again = new MetadataDesigntimeEngine(dir).GetObject<TestEntity>("Demo.Sales.Order");
            Assert.Equal(Xml(e), Xml(again));
            Assert.Equal("销售订单", again.Alias.GetValue(Zh));
            Assert.Equal("2.0", again.SysVersion);
            // Children of the reloaded object point back to its root.
            Assert.Same(again, again.Properties[0].GetParent<IRootMetadataObject>());
            Assert.Equal(Xml(again), Xml(again.DeepClone()));

            string config = Path.Combine(dir, "ModelTree.config");
            File.WriteAllText(config, "<ModelTrees><ModelTree Name='t'><Package Name='Demo'><Package Name='Sales'/></Package></ModelTree></ModelTrees>");
            var tree = ModelTreeInternalTool.CreateModelTree(config, engine, null)[0];
            // Nodes[0] is the Demo package and its first child is Sales, whose single child must
            // be the saved entity.
            Assert.Equal("Demo.Sales.Order", tree.Nodes[0].Children[0].Children.Single().FullName);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NamesAreValidated()
        {
            string message;
            Assert.True(MetaNameValidatorUtils.ValidateMetadataName("Order_1", out message));
            Assert.False(MetaNameValidatorUtils.ValidateMetadataName("1Order", out message));
            // The third argument caps the length at 30, so 31 characters fail.
            Assert.False(MetaNameValidatorUtils.ValidateMetadataName(new string('a', 31), out message, 30));
        }
    }
}
