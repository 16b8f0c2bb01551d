using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.ModelTree;
using VALRELIO.Runtime.Metadata.ModelTree.InternalTool;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Service;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Model.Impl;
using VALRELIO.Studio.Controls.IStudio.Navigator;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.ExtInfo;
using VALRELIO.Studio.Extensibility.ExtInfo.FrameInfo;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Extensibility.Service.Interfaces;
using VALRELIO.Studio.Metadata.Engine;

namespace StudioHost
{
    /// <summary>
    /// The shell's solution: the designtime engine and StudioContext over a solution folder, the
    /// navigator's tree (one node per namespace, one per metadata object under it), and the
    /// services the library asks the shell for.
    /// </summary>
    public class HostSolution : IStudioSlnContainerService, INavigatorActionStatusService, IStudioMetadataSelectService,
        IStudioQueryFullNameDialogService, IStudioBizMetadataSelectService, ISysMetadataObjectFileService, IStudioModuleTreeService
    {
        public HostSolution(string folder)
        {
            Folder = folder;
            StudioGlobalContext.CurrentEnv = StudioEnv.Studio;
            StudioGlobalContext.CurrentCulture = StudioGlobalContext.SupportCultures[0];
            // the studio's texts are read and written in its language (a multilingual field takes the thread's)
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = StudioGlobalContext.CurrentCulture;
            Engine = new MetadataDesigntimeEngine(folder);
            Context = new StudioContext(Engine) { SysResourcePath = Path.Combine(folder, "Resources", "Sys"), UserResourcePath = Path.Combine(folder, "Resources", "User") };
            RevertRuntimeLibraryPath();
            StudioServiceManager.RegisterService<IStudioSlnContainerService>(this);
            StudioServiceManager.RegisterService<INavigatorActionStatusService>(this);
            StudioServiceManager.RegisterService<IStudioMetadataSelectService>(this);
            StudioServiceManager.RegisterService<IStudioQueryFullNameDialogService>(this);
            StudioServiceManager.RegisterService<IStudioBizMetadataSelectService>(this);
            StudioServiceManager.RegisterService<ISysMetadataObjectFileService>(this);
            StudioServiceManager.RegisterService<IStudioPinyinService>(new PinyinService());
            StudioServiceManager.RegisterService<IStudioModuleTreeService>(this);
            BuildRoot();
        }

        public string Folder { get; private set; }
        public MetadataDesigntimeEngine Engine { get; private set; }
        public StudioContext Context { get; private set; }
        public NavigatorNodeBase Root { get; private set; }
        public NodeFilter Filter { get; set; }
        public event EventHandler AfterRefresh;

        public IRootMetadataObject GetObject(INavigatorNode node)
        {
            return node == null ? null : Engine.TryGetObject(node.FullName);
        }

        /// <summary>
        /// Writes the objects changed in the open editors and those the editors marked dirty; a
        /// dirty entry names the changed object, or only its owner when the owner itself changed.
        /// </summary>
        public List<IRootMetadataObject> SaveDirtyObjects()
        {
            var targets = _changed.Concat(Context.DirtyObjects.Where(d => d.State != DirtyState.Deleted)
                .Select(d => d.Object as IRootMetadataObject ?? d.Owner as IRootMetadataObject)).Where(o => o != null).Distinct().ToList();
            targets.ForEach(Engine.SaveObject);
            Context.DirtyObjects.Clear();
            _changed.Clear();
            return targets;
        }

        /// <summary>Whether the next save writes the object: it changed, or an editor marked it dirty.</summary>
        public bool IsChanged(IRootMetadataObject obj)
        {
            return _changed.Contains(obj) || Context.DirtyObjects.Any(d => d.Object == obj || d.Owner == obj);
        }

        /// <summary>Marks the object changed whenever it or one of its parts changes.</summary>
        public void Track(IRootMetadataObject obj)
        {
            var notifier = obj as IValueChangeNotifier;
            if (notifier == null) return;
            notifier.MetadataPropertyChanged += (s, e) => _changed.Add(obj);
            notifier.ListChanged += (s, e) => _changed.Add(obj);
            notifier.MapChanged += (s, e) => _changed.Add(obj);
        }

        readonly HashSet<IRootMetadataObject> _changed = new HashSet<IRootMetadataObject>();

        public void Refresh()
        {
            Engine.Refresh();
            BuildRoot();
            AfterRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Puts the runtime library (resource) paths back to this solution's.</summary>
        public void RevertRuntimeLibraryPath()
        {
            StudioGlobalContext.ResourcePaths.Clear();
            StudioGlobalContext.ResourcePaths.AddRange(Context.ResourcePaths);
        }

        private void BuildRoot()
        {
            var root = new DefaultNavigatorNode { Name = Path.GetFileName(Folder), DisplayText = Path.GetFileName(Folder) };
            foreach (var group in Engine.GetFullNames().Select(Engine.GetObject).GroupBy(o => o.NameSpace ?? "").OrderBy(g => g.Key))
            {
                var ns = new DefaultNavigatorNode { Name = group.Key, FullName = group.Key, DisplayText = group.Key, NodeType = "Namespace", Image = IStudioResource.ImagePackage };
                foreach (var obj in group.OrderBy(o => o.ObjectType).ThenBy(o => o.Name))
                {
                    string alias = obj.Alias == null ? null : obj.Alias.ToString();
                    ns.Nodes.Add(new DefaultNavigatorNode
                    {
                        Name = obj.Name, FullName = obj.FullName, NodeType = obj.ObjectType.ToString(), NodeTag = obj.FullName,
                        DisplayText = string.IsNullOrEmpty(alias) ? obj.Name : obj.Name + " (" + alias + ")", Image = IStudioResource.ImageBizForm
                    });
                }
                root.Nodes.Add(ns);
            }
            Root = root;
        }

        public bool CanRename(INavigatorNode node)
        {
            return GetObject(node) != null && !Engine.IsFromRefEngineOrRefAssembly(node.FullName);
        }

        public void LocateGenerateFile(IRootMetadataObject rootMetadataObject)
        {
            string file = Directory.GetFiles(Folder, rootMetadataObject.FullName + ".xml", SearchOption.AllDirectories).FirstOrDefault();
            System.Windows.Forms.MessageBox.Show(file ?? rootMetadataObject.FullName, "定位文件");
        }

        public string[] GetValidateFolderNodeNames(string parentFullName)
        {
            return ChildNames(parentFullName, true);
        }

        public string[] GetValidateFileNodeNames(string parentFullName)
        {
            return ChildNames(parentFullName, false);
        }

        // The namespaces (folders) or object names (files) directly under a namespace.
        private string[] ChildNames(string parent, bool folders)
        {
            string prefix = string.IsNullOrEmpty(parent) ? "" : parent + ".";
            return Engine.GetFullNames().Where(n => n.StartsWith(prefix)).Select(n => n.Substring(prefix.Length))
                .Where(rest => rest.Contains('.') == folders).Select(rest => rest.Split('.')[0]).Distinct().ToArray();
        }

        public StudioContext GetIStudioAppContext(StudioContext projectContext)
        {
            return Context;
        }

        public void CurrentProjectAddAssemblyReference(IRootMetadataObject rootMetadataObject, StudioContext currentProjectContext)
        {
            // The application's objects and the project's share one engine here; an object from
            // elsewhere is added to the project's engine so that it can be referred to.
            if (!currentProjectContext.Engine.HasObject(rootMetadataObject.FullName))
                currentProjectContext.Engine.AddObject(rootMetadataObject);
        }

        /// <summary>
        /// Stand-in for the application server's module tree: the one this solution's
        /// ModelTree.config describes, whatever the address.
        /// </summary>
        public IModelTree GetModuleTree(RemoteAddress address)
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", "ModelTree", "ModelTree.config");
            return ModelTreeInternalTool.CreateModelTree(config, Engine, new[] { RootObjectType.BizForm })[0];
        }

        /// <summary>System metadata lives in the solution's Sys folder, one .sys file per object (the engine loads only .xml).</summary>
        public Stream GetObjectStream(string metadataFullName)
        {
            string path = Path.Combine(Folder, "Sys", metadataFullName + ".sys");
            return File.Exists(path) ? File.OpenRead(path) : null;
        }
    }
}
