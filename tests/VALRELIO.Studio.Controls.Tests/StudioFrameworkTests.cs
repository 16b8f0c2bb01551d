/*
 * Checks two pieces of the studio framework. StudioServiceManager lookups return the latest
 * registration singly, or every registration in order. DefaultRefactorCommand applies a rename
 * through the engine's RefManager. TProp.ColumnName and TEntity.TableName hold plain strings that
 * name a table's column and a table's full name. The test relies on the engine finding these
 * references and rewriting them when the referred object is renamed.
 */
using System.IO;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;
using Xunit;

namespace VALRELIO.Studio.Controls.Tests
{
    public class StudioFrameworkTests
    {
        interface IGreeter { string Greet(); }
        interface INotRegistered { }
        class Greeter : IGreeter { public string Text; public string Greet() { return Text; } }

        [Fact]
        public void ServiceManagerHandsOutRegisteredServices()
        {
            // An interface with no registrations yields null and an empty sequence, rather than
            // throwing.
            Assert.Null(StudioServiceManager.GetService<INotRegistered>());
            Assert.Empty(StudioServiceManager.GetServices<INotRegistered>());
            var a = new Greeter { Text = "a" };
            var b = new Greeter { Text = "b" };
            StudioServiceManager.RegisterService<IGreeter>(a);
            StudioServiceManager.RegisterService<IGreeter>(b);
            // GetService returns the last registration, while GetServices returns all of them in
            // registration order.
            Assert.Equal("b", StudioServiceManager.GetService<IGreeter>().Greet());
            Assert.Equal(new IGreeter[] { a, b }, StudioServiceManager.GetServices<IGreeter>());
        }
    
        public class TColumn : AbstractMetadataObject { }
        public class TProp : AbstractMetadataObject
        {
            string _column;
            /// <summary>
            /// ColumnName holds a column name as text, which is the reference the rename below
            /// rewrites.
            /// </summary>
            public string ColumnName { get { return _column; } set { SetValue(ref _column, value); } }
        }
        public class TTable : AbstractRootMetadataObject
        {
            public TTable() { Columns = new MetadataList<TColumn>(this, "Columns"); }
            public MetadataList<TColumn> Columns { get; private set; }
            public override RootObjectType ObjectType { get { return RootObjectType.DataTable; } }
        }
        public class TEntity : AbstractRootMetadataObject
        {
            string _table;
            public TEntity() { Properties = new MetadataList<TProp>(this, "Properties"); }
            /// <summary>
            /// TableName holds the table's full name, "Ns.T_ORDER", which is how the entity refers
            /// to the table.
            /// </summary>
            public string TableName { get { return _table; } set { SetValue(ref _table, value); } }
            public MetadataList<TProp> Properties { get; private set; }
            public override RootObjectType ObjectType { get { return RootObjectType.Entity; } }
        }

        [Fact]
        public void RenameUpdatesReferringObjects()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var engine = new MetadataDesigntimeEngine(dir);
            var table = new TTable { Namespace = "Ns", Name = "T_ORDER" };
            var column = new TColumn { Name = "F_CODE" };
            table.Columns.Add(column);
            var entity = new TEntity { Namespace = "Ns", Name = "Order", TableName = "Ns.T_ORDER" };
            entity.Properties.Add(new TProp { Name = "Code", ColumnName = "F_CODE" });
            engine.AddObject(table);
            engine.AddObject(entity);
            // Once both objects are added, the entity shows up as referring to the table through
            // its TableName.
            Assert.Equal(new[] { "Ns.Order" }, System.Array.ConvertAll(engine.RefManager.SearchInflucences("Ns.T_ORDER"), i => i.MetadataName));

            var path = MetadataPath.Combine(column.ObjectPath, "Name");
            // The description names the owning table, its type, the path to the column's Name, and
            // the old and new values.
            var cmd = new DefaultRefactorCommand(engine.RefManager, new[] { new MetadataDescription(table.FullName, table.ObjectType, path, "F_CODE", "F_NO") });
            // Excute renames the column and rewrites the property's ColumnName, while the
            // property's own Name stays "Code".
            Assert.True(cmd.Excute());
            Assert.Equal("F_NO", column.Name);
            Assert.Equal("F_NO", entity.Properties[0].ColumnName);
            Assert.Equal("Code", entity.Properties[0].Name);

            // The table is renamed directly first; the command then carries the new name to the
            // entity's TableName, which becomes "Ns.T_BILL".
            table.Name = "T_BILL";
            new DefaultRefactorCommand(engine.RefManager, new[] { new MetadataDescription("Ns.T_BILL", table.ObjectType, MetadataPath.Combine(table.ObjectPath, "Name"), "T_ORDER", "T_BILL") }).Excute();
            Assert.Equal("Ns.T_BILL", entity.TableName);
            // The folder is removed only when every assertion above has passed.
            Directory.Delete(dir, true);
        }
    }
}
