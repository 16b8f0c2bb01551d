/*
 * A single entry point that loads the XML file at configPath and builds its trees with
 * ModelTreeBuilder. A missing or malformed file surfaces as the exception thrown by
 * XDocument.Load.
 */
using System.Xml.Linq;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.ModelTree.Builder;

namespace VALRELIO.Runtime.Metadata.ModelTree.InternalTool
{
    public static class ModelTreeInternalTool
    {
        /// <summary>
        /// 读模块树配置文件(Configs/ModelTree/ModelTree.config), 按引擎中的元数据建出其中的各棵树
        /// </summary>
        public static IModelTree[] CreateModelTree(string configPath, IMetadataEngine engine, RootObjectType[] leafTypes)
        {
            return new ModelTreeBuilder(engine, leafTypes).Build(XDocument.Load(configPath));
        }
    }
}
