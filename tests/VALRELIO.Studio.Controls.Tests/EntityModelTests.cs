/*
 * Builds entity, relation, rule, dictionary, enum, resource and package metadata in memory and
 * checks how a MetadataDesigntimeEngine resolves it. Each engine works over a fresh temporary
 * directory. Round-trip tests save through one engine and read through a second engine over the
 * same directory, so their assertions see only what was written and reloaded. The other tests
 * register objects with AddObject and then query the very instances they added. The Entity helper
 * gives every entity the same Long "Id" key property, so each test adds only what it checks.
 */
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.DataDict;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;
using VALRELIO.Runtime.Metadata.Model.Enumeration;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Runtime.Metadata.Model.Resource;
using VALRELIO.Studio.Controls.Editor.EntityRule.Common;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.Utils;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class EntityModelTests
    {
        /// <summary>
        /// Each call yields a distinct path under the temp folder, so tests that save files never
        /// read each other's output; the directory itself is not created here.
        /// </summary>
        static string NewDir() { return Path.Combine(Path.GetTempPath(), "entity" + IDUtils.GetShortUniqueID()); }

        /// <summary>
        /// The entity lives in namespace "Demo", so its full name is "Demo." plus the name ("Order"
        /// becomes "Demo.Order"); a parent, when given, must be passed as such a full name, for
        /// example "Demo.Party".
        /// </summary>
        static PersistentEntityInfo Entity(string name, string parent = null)
        {
            var e = new PersistentEntityInfo { Name = name, Namespace = "Demo", ParentEntityName = parent };
            e.Properties.Add(new PersistentPropertyInfo { Name = "Id", ColumnName = "F_ID", DataType = new DataType(BasicDataType.Long) });
            e.EntityKey = new EntityKeyInfo { Name = "Id", PropertyName = "Id" };
            return e;
        }

        [Fact]
        public void LinkedEntitiesAreSavedAndResolvedThroughTheirRelation()
        {
            string dir = NewDir();
            var engine = new MetadataDesigntimeEngine(dir);
            var order = Entity("Order");
            var line = Entity("OrderLine");
            // The relation names both ends by full entity name and property name, and the link
            // properties below refer to it as "Demo.R_1", namespace plus name; these names must
            // agree on both sides for the links to resolve.
            var relation = new RelationInfo { Name = "R_1", Namespace = "Demo", RelationType = RelationType.OneToMany, IsBidirectional = true, IsCompose = true,
                SourceEntityName = "Demo.Order", SourcePropertyName = "Lines", DestinationEntityName = "Demo.OrderLine", DestinationPropertyName = "Order" };
            order.Properties.Add(new LinkPropertyInfo { Name = "Lines", RelationName = "Demo.R_1", DataType = new DataType(BasicDataType.Object, "Demo.OrderLine", true) });
            line.Properties.Add(new LinkPropertyInfo { Name = "Order", RelationName = "Demo.R_1", ColumnName = "F_ORDER_ID", DataType = new DataType(BasicDataType.Object, "Demo.Order", false) });
            order.Rules.Add(new StringLengthRuleInfo { Name = "Rule1", PropertyName = "Id", Lower = 1, Upper = 3 });
            // The relation is a root object of its own, so it is saved beside the two entities
            // rather than inside either of them.
            foreach (IRootMetadataObject o in new IRootMetadataObject[] { order, line, relation }) engine.SaveObject(o);

            // A second engine over the same directory reloads everything from the saved files, so
            // the checks below cover persistence and link resolution after loading, not the
            // objects built above.
            var again = new MetadataDesigntimeEngine(dir);
            var lines = (ILinkPropertyInfo)again.GetObject<IPersistentEntityInfo>("Demo.Order")["Lines"];
            Assert.True(lines.IsSource && lines.IsCompose);
            Assert.Equal("Demo.OrderLine", lines.OppositeEntity.FullName);
            Assert.Equal("Order", lines.OppositeProperty.Name);
            // Same proves that the two ends resolve to each other's instances, so walking from one
            // end to the other and back returns the starting property.
            Assert.Same(lines, lines.OppositeProperty.OppositeProperty);
            Assert.True(again.GetObject<IPersistentEntityInfo>("Demo.OrderLine")["Id"].IsKey);
            // The string-length rule with Lower 1 and Upper 3 must survive the reload with both
            // bounds, which show up in its ToString text.
            Assert.Equal("长度 1～3", again.GetObject<IPersistentEntityInfo>("Demo.Order").Rules["Rule1"].ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void InheritanceMergesPropertiesSharesTablesAndOverridesAbstractLinks()
        {
            // Objects are only registered in memory with AddObject; nothing is saved or read back
            // from disk in this test.
            var engine = new MetadataDesigntimeEngine(NewDir());
            var target = Entity("Customer");
            var baseEntity = Entity("Party");
            // AllowSubUseMyTable lets Person share the base table, and TableName "Demo.T_PARTY"
            // matches the full name of the DataTableInfo added below, which is how sub.Table finds
            // that same instance.
            baseEntity.AllowSubUseMyTable = true;
            baseEntity.TableName = "Demo.T_PARTY";
            baseEntity.Properties.Add(new LinkPropertyInfo { Name = "Owner", RelationName = "Demo.R_A", ColumnName = "F_OWNER_ID", DataType = new DataType(BasicDataType.Object, "Demo.Customer", false) });
            var sub = Entity("Person", "Demo.Party");
            sub.Properties.Add(new PropertyInfo { Name = "Nick", DataType = new DataType(BasicDataType.String) });
            var table = new VALRELIO.Runtime.Metadata.Model.Table.DataTableInfo { Name = "T_PARTY", Namespace = "Demo" };
            // The abstract relation R_A starts at Demo.Party, so Person inherits the Owner link
            // with no relation of its own until the override step below.
            foreach (IRootMetadataObject o in new IRootMetadataObject[] { target, baseEntity, sub, table,
                new RelationInfo { Name = "R_A", Namespace = "Demo", IsAbstracted = true, RelationType = RelationType.ManyToOne, SourceEntityName = "Demo.Party", SourcePropertyName = "Owner", DestinationEntityName = "Demo.Customer" } })
                engine.AddObject(o);

            // Inherited properties come first, in base order (Id, Owner from Party), then the
            // entity's own Nick; Id appears once even though both entities define one.
            Assert.Equal(new[] { "Id", "Owner", "Nick" }, sub.GetAllProperties().Select(p => p.Name));
            Assert.True(sub.UseParentTable);
            Assert.Same(table, sub.Table);
            Assert.True(baseEntity.IsAssignableFrom(sub) && !sub.IsAssignableFrom(baseEntity));
            Assert.Equal(new[] { "Demo.Person" }, baseEntity.InheritedEntities.Select(e => e.FullName));

            Assert.True(LinkPropertyUtils.HasLinkPropertyToOverride(sub));
            // Single requires exactly one link needing an override, here Owner; the returned
            // property replaces the inherited one in sub and carries a concrete relation whose
            // source is Demo.Person.
            var overridden = LinkPropertyUtils.OverrideLinkProperties(sub, engine).Single();
            Assert.False(LinkPropertyUtils.HasLinkPropertyToOverride(sub));
            Assert.Same(overridden, sub["Owner"]);
            Assert.Equal("Demo.Person", overridden.Relation.SourceEntityName);
            Assert.False(overridden.Relation.IsAbstracted);
            Assert.Equal("Demo.Customer", LinkPropertyUtils.GetOppositeEntity(sub, "Owner").FullName);
        }

        [Fact]
        public void RangeRulesDescribeInsideAndOutsideRanges()
        {
            // A Included lower bound and a NotIncluded upper bound give x>=1 and x<3. Negated,
            // with both bounds Included, the text becomes the outside range x<1 or x>3. With the
            // lower bound then Ignored, only the upper half "x>3" remains.
            var rule = new NumberRangeRuleInfo { Lower = "1", Upper = "3", LowerBound = BoundType.Included, UpperBound = BoundType.NotIncluded };
            Assert.Equal("x>=1 且 x<3", rule.ToString());
            rule.IsNegated = true;
            rule.UpperBound = BoundType.Included;
            Assert.Equal("x<1 或者 x>3", rule.ToString());
            rule.LowerBound = BoundType.Ignored;
            Assert.Equal("x>3", rule.ToString());
            var entity = Entity("Order");
            entity.Rules.Add(new UniqueRuleInfo { Name = "Rule1", PropertyName = "Id" });
            // Removing by name returns true because a rule called Rule1 was present, which leaves
            // the collection empty.
            Assert.True(entity.Rules.Remove("Rule1"));
            Assert.Empty(entity.Rules);
        }

        [Fact]
        public void DictionaryEnumResourceAndPackagesRoundTrip()
        {
            string dir = NewDir();
            var engine = new MetadataDesigntimeEngine(dir);
            var dict = new DataDictInfo { Name = "Colors", Namespace = "Demo" };
            dict.Items.Add(new DataDictItemInfo { Name = "R" });
            var colorEnum = new EnumInfo { Name = "Color", Namespace = "Demo" };
            colorEnum.Items.Add(new EnumItemInfo { Name = "Red", Value = 4 });
            var res = new ResourceInfo { Name = "Texts", Namespace = "Demo" };
            res.Items.Add(new ResourceItemInfo { Name = "Hello" });
            // The resource value is stored per culture; after the reload the assertion expects the
            // text set here for zh-CN back from ToString.
            res.Items[0].Value.SetValue(System.Globalization.CultureInfo.GetCultureInfo("zh-CN"), "你好");
            var packages = new PackagesInfo { Name = "Packages", Namespace = "Demo" };
            packages.MultilangualFields.Add(new PackageItemInfo { Name = "Sales", FullName = "Demo.Sales" });
            // ExtData holds string key/value pairs; after the reload, HasExtendData checks that
            // both the key and the value match.
            packages.MultilangualFields[0].ExtData.SetValue("ShowInModuleTree", "true");
            foreach (IRootMetadataObject o in new IRootMetadataObject[] { dict, colorEnum, res, packages }) engine.SaveObject(o);

            var again = new MetadataDesigntimeEngine(dir);
            Assert.Equal("R", again.GetObject<IDataDictInfo>("Demo.Colors").Items[0].Name);
            // With a single item whose value is 4, GetNextValue on the reloaded enum gives 5.
            Assert.Equal(5, EnumItemUtils.GetNextValue(again.GetObject<IEnumInfo>("Demo.Color")));
            Assert.Equal("你好", again.GetObject<IResourceInfo>("Demo.Texts").Items["Hello"].Value.ToString());
            Assert.True(again.GetObject<IPackagesInfo>("Demo.Packages").MultilangualFields[0].ExtData.HasExtendData("ShowInModuleTree", "true"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LinkWithoutDataTypeFindsItsOppositeEntityThroughTheRelation()
        {
            var engine = new MetadataDesigntimeEngine(NewDir());
            var order = Entity("Order");
            // The link has no DataType, so its opposite entity can only be found through relation
            // R_C, whose destination is Demo.Customer.
            order.Properties.Add(new LinkPropertyInfo { Name = "Customer", RelationName = "Demo.R_C" });
            foreach (IRootMetadataObject o in new IRootMetadataObject[] { order, Entity("Customer"),
                new RelationInfo { Name = "R_C", Namespace = "Demo", RelationType = RelationType.ManyToOne, SourceEntityName = "Demo.Order", SourcePropertyName = "Customer", DestinationEntityName = "Demo.Customer" } })
                engine.AddObject(o);
            Assert.Equal("Demo.Customer", ((ILinkPropertyInfo)order["Customer"]).OppositeEntity.FullName);
        }

        [Fact]
        public void TriggerEventEntitiesFollowManyToOneLinksThroughACycleOnce()
        {
            var engine = new MetadataDesigntimeEngine(NewDir());
            var a = Entity("A");
            var b = Entity("B");
            var c = Entity("C");
            // Each link, named after its opposite entity, is the target side of a bidirectional
            // many-to-one relation; B and C link to each other.
            foreach (var pair in new[] { new[] { a, b }, new[] { b, c }, new[] { c, b } })
            {
                // Each link is named after its opposite entity, and its relation is named R_ plus
                // both names; the pair (A, B) gives link "B" on A and relation "Demo.R_AB".
                pair[0].Properties.Add(new LinkPropertyInfo { Name = pair[1].Name, RelationName = "Demo.R_" + pair[0].Name + pair[1].Name });
                // The relation is declared from the opposite side: pair[1] is the source with
                // property pair[0] plus "s" ("As" on B), and pair[0] is the destination, so the
                // link added on pair[0] is the destination end.
                engine.AddObject(new RelationInfo { Name = "R_" + pair[0].Name + pair[1].Name, Namespace = "Demo", RelationType = RelationType.ManyToOne, IsBidirectional = true,
                    SourceEntityName = pair[1].FullName, SourcePropertyName = pair[0].Name + "s", DestinationEntityName = pair[0].FullName, DestinationPropertyName = pair[1].Name });
            }
            // The entities are added after all three relations, so every relation is registered
            // before the entities that refer to it.
            foreach (var e in new[] { a, b, c }) engine.AddObject(e);
            // Starting from A, the walk reaches B and then C; C's link back to B does not add B
            // again, so each entity is listed once in visiting order, with A first.
            Assert.Equal(new[] { "Demo.A", "Demo.B", "Demo.C" }, a.OptionalEntitiesOfTriggerEvents().Select(e => e.FullName));
        }
    }
}
