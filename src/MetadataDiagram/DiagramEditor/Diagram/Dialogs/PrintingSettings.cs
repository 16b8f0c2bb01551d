using System.Drawing.Printing;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Dialogs
{
    /// <summary>
    /// 打印设置类
    /// </summary>
    public class PrintingSettings
    {
        /// <summary>
        /// 横向
        /// </summary>
        public bool Landscape { get; set; }
        /// <summary>
        /// 页边距
        /// </summary>
        public Margins Margins { get; set; }
        /// <summary>
        /// 纸张大小
        /// </summary>
        public PaperSize PaperSize { get; set; }
        /// <summary>
        /// 纸张源
        /// </summary>
        public PaperSource PaperSource { get; set; }
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrinterName { get; set; }
    }
}
