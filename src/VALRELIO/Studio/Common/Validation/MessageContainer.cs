/*
 * Models validation output for the studio. Each ValidationMessage records the engine, object, path
 * and type a problem belongs to, plus a Level. From the Level it derives an icon and a display
 * word. MessageContainer is an observable list of these messages, so bound views update when items
 * are added or removed. Its per-level counts are computed on demand by scanning the whole list.
 * Nothing is cached.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Common.Validation
{
    /// <summary>
    /// 消息级别
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// Error is the zero value, so a ValidationMessage whose Level is never set counts as an
        /// error.
        /// </summary>
        Error,
        Warning,
        Info
    }

    /// <summary>
    /// 一条校验消息: 哪个引擎中哪个元数据的哪个位置有什么问题
    /// </summary>
    public class ValidationMessage
    {
        /// <summary>
        /// The bitmaps are created once per process and shared by every message, so callers must
        /// not dispose or change the returned Image.
        /// </summary>
        private static readonly Image ErrorImage = SystemIcons.Error.ToBitmap();
        private static readonly Image WarningImage = SystemIcons.Warning.ToBitmap();
        private static readonly Image InfoImage = SystemIcons.Information.ToBitmap();

        public IMetadataDesigntimeEngine Engine { get; set; }
        public string FullName { get; set; }
        public string Description { get; set; }
        public Level Level { get; set; }
        public string MetadataPath { get; set; }
        public string MetadataType { get; set; }
        public ValidationResult ValidationResult { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// 级别的图标
        /// </summary>
        public Image Image
        {
            // Any Level other than Error or Warning falls through to the information icon.
            get { return Level == Level.Error ? ErrorImage : Level == Level.Warning ? WarningImage : InfoImage; }
        }

        /// <summary>
        /// 级别的显示文字
        /// </summary>
        public string MessageLevel
        {
            // As with the icon, any value besides Error and Warning shows as "消息".
            get { return Level == Level.Error ? "错误" : Level == Level.Warning ? "警告" : "消息"; }
        }
    }

    /// <summary>
    /// 校验消息的容器; 增删时发出 CollectionChanged
    /// </summary>
    public class MessageContainer : ObservableCollection<ValidationMessage>
    {
        public int ErrorCount
        {
            // Each count enumerates the whole collection on every read, so reading all three costs
            // three passes.
            get { return this.Count(m => m.Level == Level.Error); }
        }

        public int WarningCount
        {
            get { return this.Count(m => m.Level == Level.Warning); }
        }

        public int InfoCount
        {
            get { return this.Count(m => m.Level == Level.Info); }
        }
    }
}
