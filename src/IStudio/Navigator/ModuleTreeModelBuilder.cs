/*
 * Provides four interchangeable builders that each produce a NavigatorTreeModel for a TreeViewAdv
 * and pair it with a ModuleTreeViewFilter through ViewFilter. The local builder wraps the root
 * held by the solution container service, and the null builder yields an empty root.
 * ModuleTreeModelBuilder recursively copies a model tree, or an array of its nodes, into
 * DefaultNavigatorNode objects under a fresh root. The remote builder fetches a model tree from
 * the module tree service at the address in StudioGlobalContext.AppUrl and hands it to
 * ModuleTreeModelBuilder, so both share one conversion path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows;

using Aga.Controls.Tree;
using VALRELIO.Runtime.Metadata.ModelTree;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Model.Impl;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.ExtInfo.FrameInfo;
using VALRELIO.Studio.Extensibility.ExtInfo;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Extensibility.Service.Interfaces;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.IStudio.Navigator
{
    /// <summary>
    /// Holds no state; both members look up IStudioSlnContainerService on every call, so they
    /// reflect whichever service is registered at that moment.
    /// </summary>
    public class LocalSlnTreeModelBuilder : IModuleCtrlTreeModelBuilder
    {
        public static readonly LocalSlnTreeModelBuilder Instance = new LocalSlnTreeModelBuilder();
        #region IModuleCtrlTreeModelBuilder 成员

        /// <summary>
        /// Returns null rather than an empty model when the container service is not registered;
        /// otherwise the model is built over the service's Root node.
        /// </summary>
        public VALRELIO.Studio.Controls.IStudio.Model.NavigatorTreeModel BuildTreeModel(TreeViewAdv tree)
        {
            var service = StudioServiceManager.GetService<IStudioSlnContainerService>();
            if (service != null)
            {
                return new NavigatorTreeModel(service.Root, tree);
            }
            return null;
        }

        /// <summary>
        /// A new filter is created on each read; without the service it falls back to a filter
        /// built from null, the same fallback NullTreeModelBuilder uses.
        /// </summary>
        public ITreeViewAdvFilter ViewFilter
        {
            get 
            {
                var service = StudioServiceManager.GetService<IStudioSlnContainerService>();
                if (service != null)
                {
                    return new ModuleTreeViewFilter(service.Filter);
                }
                return new ModuleTreeViewFilter(null); 
            }
        }

        #endregion
    }


    public class ModuleTreeModelBuilder : IModuleCtrlTreeModelBuilder
    {
        /// <summary>
        /// Only one of _modelTree and _modelNodes is set, depending on which constructor ran;
        /// _filter may be null.
        /// </summary>
        IModelTree _modelTree;
        IModelTreeNode[] _modelNodes;
        NodeFilter _filter;

        public ModuleTreeModelBuilder(IModelTree modelTree, NodeFilter filter = null)
        {
            _modelTree = modelTree;
            _filter = filter;
        }

        public ModuleTreeModelBuilder(IModelTreeNode[] modelNodes, NodeFilter filter = null)
        {
            _modelNodes = modelNodes;
            _filter = filter;
        }

        #region Support Members
        
        /// <summary>
        /// Uses the whole model tree when one was given, otherwise the node array. Top-level
        /// converted nodes are collected first and then added, in source order, to a new root that
        /// has no name or image of its own.
        /// </summary>
        public NavigatorTreeModel BuildTreeModel(TreeViewAdv tree)
        {
            var nodes = new List<INavigatorNode>();
            if (_modelTree != null)
            {
                ConvertToNavigatorNodes(_modelTree.Nodes, nodes);
            }
            else
            {
                ConvertToNavigatorNodes(_modelNodes, nodes);
            }
            var root = new DefaultNavigatorNode();
            Array.ForEach(nodes.ToArray(), item=>root.Nodes.Add(item));
            return new NavigatorTreeModel(root, tree);            
        }

        /// <summary>
        /// Depth-first copy: each source node's children are converted into its own Nodes before
        /// the node is appended to parentList, so a parent is added only after its whole subtree is
        /// built. NodeTag keeps a reference to the source node.
        /// </summary>
        private void ConvertToNavigatorNodes(IModelTreeNode[] nodes, System.Collections.IList parentList)
        {
            foreach (var item in nodes)
            {
                var target = new DefaultNavigatorNode();
                // Package-level nodes get the package image; every other level gets the form
                // image.
                target.Image = item.LevelType == NodeLevel.Package ? IStudioResource.ImagePackage : IStudioResource.ImageBizForm;
                target.Name = item.Name;
                var alias = item.Alias.ToString();
                // An empty alias falls back to Name, e.g. Name "Order" with an empty alias
                // displays "Order".
                target.DisplayText = string.IsNullOrEmpty(alias) ? item.Name : alias;
                target.FullName = item.FullName;
                target.NodeType = item.NodeType;
                target.NodeTag = item;
                ConvertToNavigatorNodes(item.Children, target.Nodes);
                parentList.Add(target);
            }
        }

        #endregion
        public ITreeViewAdvFilter ViewFilter
        {
            get { return new ModuleTreeViewFilter(_filter); }
        }
    }

    public class RemoteModuleTreeModelBuilder : IModuleCtrlTreeModelBuilder
    {
        NodeFilter _filter;
        public RemoteModuleTreeModelBuilder(NodeFilter filter = null)
        {
            _filter = filter;
        }

        #region IModuleCtrlTreeModelBuilder 成员

        /// <summary>
        /// Without the module tree service this returns an empty root model instead of null. The
        /// inner builder is created without a filter; filtering is exposed only through ViewFilter.
        /// </summary>
        public NavigatorTreeModel BuildTreeModel(TreeViewAdv tree)
        {
            IStudioModuleTreeService service = StudioServiceManager.GetService<IStudioModuleTreeService>();
            if (service == null) return new NavigatorTreeModel(new DefaultNavigatorNode(), tree);
            RemoteAddress address = new RemoteAddress { Host = StudioGlobalContext.AppUrl.Adress, Port = StudioGlobalContext.AppUrl.Port };
            IModelTree modelTree = service.GetModuleTree(address);
            return new ModuleTreeModelBuilder(modelTree).BuildTreeModel(tree);
        }
        /// <summary>
        /// Returns normally when a TCP connection to AppUrl can be opened; a failure to resolve the
        /// host or to connect surfaces as an exception from ConnectRemote.
        /// </summary>
        public void TestRemoteConnection()
        {
            string host = StudioGlobalContext.AppUrl.Adress;
            int port = Convert.ToInt32(StudioGlobalContext.AppUrl.Port);
            ConnectRemote(host, port);
        }
        /// <summary>
        /// The socket is closed right after connecting, so only reachability is checked and no data
        /// is sent.
        /// </summary>
        private static void ConnectRemote(string host, int port)
        {
            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostAddresses(host);
            // The socket matches the family of the first resolved address and always tries that address.
            System.Net.Sockets.Socket s = new System.Net.Sockets.Socket(addressList[0].AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            s.Connect(addressList[0], port);
            s.Close();
        }

        #endregion
        #region IModuleCtrlTreeModelBuilder 成员


        public ITreeViewAdvFilter ViewFilter
        {
            get { return new ModuleTreeViewFilter(_filter); }
        }
      
        #endregion
    }

    /// <summary>
    /// Produces a model whose root has no children, paired with a filter built from null.
    /// </summary>
    public class NullTreeModelBuilder : IModuleCtrlTreeModelBuilder
    {
        public static readonly NullTreeModelBuilder Instance = new NullTreeModelBuilder();

        #region IModuleCtrlTreeModelBuilder 成员

        public VALRELIO.Studio.Controls.IStudio.Model.NavigatorTreeModel BuildTreeModel(TreeViewAdv tree)
        {
            var root = new DefaultNavigatorNode();
            return new NavigatorTreeModel(root, tree);
        }

        public ITreeViewAdvFilter ViewFilter
        {
            get { return new ModuleTreeViewFilter(null); }
        }

        #endregion
    }   
}
