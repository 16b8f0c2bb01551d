/*
 * Per-solution editing state. The constructor copies the culture, supported cultures and message
 * container from StudioGlobalContext and starts in name-and-alias display. The instance owns one
 * DirtyObjects list for its whole life.
 */
using System.Collections.Generic;
using System.Globalization;
using VALRELIO.Studio.Common.Validation;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Common.Context
{
    /// <summary>
    /// 编辑器的上下文：元数据引擎、语言、显示方式、资源目录，以及编辑中被修改的元数据。
    /// 宿主为每个打开的解决方案创建一个，并设给编辑器的 Context。
    /// </summary>
    public class StudioContext
    {
        private readonly DirtyObjects _dirtyObjects = new DirtyObjects();

        public StudioContext(IMetadataDesigntimeEngine engine)
        {
            Engine = engine;
            // Read once at construction, so later changes to the global culture do not reach an
            // existing context. SupportCultures refers to the same global list, so edits through
            // either are shared.
            CurrentCulture = StudioGlobalContext.CurrentCulture;
            SupportCultures = StudioGlobalContext.SupportCultures;
            MessageContainer = StudioGlobalContext.MessageContainer;
            DisplayModel = MetadataDisplayMode.NameAndAlias;
        }

        public IMetadataDesigntimeEngine Engine { get; private set; }

        public CultureInfo CurrentCulture { get; set; }

        public List<CultureInfo> SupportCultures { get; set; }

        public MetadataDisplayMode DisplayModel { get; set; }

        public MessageContainer MessageContainer { get; set; }

        /// <summary>
        /// 编辑中被修改、待保存的元数据
        /// </summary>
        public DirtyObjects DirtyObjects
        {
            get { return _dirtyObjects; }
        }

        /// <summary>
        /// 系统资源目录（图片等），路径前缀 SYS:
        /// </summary>
        public string SysResourcePath { get; set; }

        /// <summary>
        /// 用户资源目录，路径前缀 USER:
        /// </summary>
        public string UserResourcePath { get; set; }

        /// <summary>
        /// 已设置的资源目录，系统目录在前
        /// </summary>
        public List<string> ResourcePaths
        {
            // Builds a new list on every read, so adding to the result changes nothing. Null or
            // empty paths are left out, e.g. with only UserResourcePath set the list has one item.
            get
            {
                List<string> paths = new List<string>();
                if (!string.IsNullOrEmpty(SysResourcePath)) paths.Add(SysResourcePath);
                if (!string.IsNullOrEmpty(UserResourcePath)) paths.Add(UserResourcePath);
                return paths;
            }
        }
    }
}
