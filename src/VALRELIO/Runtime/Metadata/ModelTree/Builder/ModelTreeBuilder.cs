/*
 * Turns a model tree XML configuration into trees of package and metadata nodes. Build reads each
 * ModelTree element, and BuildPackages walks nested Package elements recursively, passing the
 * dotted full name down. For every package, BuildLeaves asks the engine for all root objects of
 * the chosen types whose namespace equals that full name. A package lists its sub-packages first,
 * then its leaf objects.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.Metadata.ModelTree.Builder
{
    /// <summary>
    /// 由模块树配置和引擎建树. 配置形如
    /// &lt;ModelTrees&gt;&lt;ModelTree Name="..."&gt;&lt;Package Name="Sales" Alias="销售"&gt;&lt;Package .../&gt;&lt;/Package&gt;&lt;/ModelTree&gt;&lt;/ModelTrees&gt;,
    /// 包的全名为上级包全名加 "." 加名称; 每个包下依次为子包, 以及引擎中命名空间等于包全名的叶子类型对象.
    /// </summary>
    public class ModelTreeBuilder
    {
        private readonly IMetadataEngine _engine;
        private readonly RootObjectType[] _leafTypes;

        /// <param name="leafTypes">挂在包下的对象类型, 为空时为各种业务表单</param>
        public ModelTreeBuilder(IMetadataEngine engine, RootObjectType[] leafTypes)
        {
            _engine = engine;
            // A null array and an empty array both fall back to the three business form types.
            _leafTypes = leafTypes != null && leafTypes.Length > 0 ? leafTypes
                : new[] { RootObjectType.BizForm, RootObjectType.LargeBizForm, RootObjectType.BizWorkFlow };
        }

        public IModelTree[] Build(XDocument config)
        {
            return config.Root.Elements("ModelTree")
                .Select(t => (IModelTree)new ModelTree { Name = (string)t.Attribute("Name"), Nodes = BuildPackages(t, null) })
                .ToArray();
        }

        private IModelTreeNode[] BuildPackages(XElement parent, string parentFullName)
        {
            return parent.Elements("Package").Select(p =>
            {
                string name = (string)p.Attribute("Name");
                // Top-level packages use their bare name, and nested ones get the parent path,
                // e.g. Sales under Erp becomes Erp.Sales. That full name is what object namespaces
                // are matched against.
                string fullName = parentFullName == null ? name : parentFullName + "." + name;
                var alias = new MultilingualField();
                // Only the current culture gets the Alias text; a missing Alias attribute passes
                // null.
                alias.SetValue(MultilingualField.CurrentCulture, (string)p.Attribute("Alias"));
                return (IModelTreeNode)new ModelTreeNode
                {
                    Name = name,
                    Alias = alias,
                    FullName = fullName,
                    NodeType = NodeLevel.Package.ToString(),
                    LevelType = NodeLevel.Package,
                    Children = BuildPackages(p, fullName).Concat(BuildLeaves(fullName)).ToArray()
                };
            }).ToArray();
        }

        private IModelTreeNode[] BuildLeaves(string package)
        {
            // Without an engine, every package gets no leaves, so the tree holds packages only.
            if (_engine == null) return new IModelTreeNode[0];
            // The engine is asked for every name of the leaf types once per package, and names it
            // cannot resolve to an object are dropped. The namespace match ignores case.
            return _engine.GetFullNames(_leafTypes)
                .Select(n => _engine.TryGetObject<IRootMetadataObject>(n))
                .Where(o => o != null && string.Equals(o.Namespace, package, StringComparison.OrdinalIgnoreCase))
                .Select(o => (IModelTreeNode)new ModelTreeNode
                {
                    Name = o.Name,
                    Alias = o.Alias,
                    FullName = o.FullName,
                    NodeType = o.ObjectType.ToString(),
                    LevelType = NodeLevel.BizForm,
                    Children = new IModelTreeNode[0]
                }).ToArray();
        }
    }
}
