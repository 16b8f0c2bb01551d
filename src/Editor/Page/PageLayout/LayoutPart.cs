/*
 * Describes one region of a layout: its placement, size limits, collapse and border settings, a
 * row height ratio, and child parts that form a nested tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    [Serializable]
    [DefaultProperty("Region")]
    public class LayoutPart:IPart
    {
        #region IPart 成员

        [Browsable(false)]
        public string Name { get; set; }

        #endregion
        public bool Header { get; set; }
        public string Title { get; set; }
        [Category("布局")]
        public PartRegion Region { get; set; }

        private LayoutType layout;
        [Category("布局类型")]
        public LayoutType Layout
        {
            get
            {
                return this.layout;
            }
            set
            {
                this.layout = value;
            }
        }

        public CollapseMode CollapseMode { get; set; }
        public bool Collapsed { get; set; }
        public bool Split { get; set; }
        public bool Collapsible { get; set; }
        public bool Border { get; set; }
        public int Padding { get; set; }

        /// <summary>
        /// Starts at 0.20 so a new part has a valid ratio without being set.
        /// </summary>
        private decimal rowHeight = 0.20M;
        [Description("设置行高比例，只能输入0-1之间的小数。")]
        public decimal RowHeight {
            get {
                return this.rowHeight;
            }
            set
            {
                // Out-of-range values are ignored without error: setting 1.5 or -0.1 keeps the
                // previous value, while 0 and 1 themselves are accepted.
                if (value < 0 || value > 1)
                {
                    return;
                }
                this.rowHeight = value;
            } 
        }

        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int MinHeight { get; set; }
        public int MaxHeight { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }

        private bool autoScroll;
        public bool AutoScroll { get {
            return autoScroll;
        }
            set {
                autoScroll = value;
            } 
        }

        /// <summary>
        /// Left null until first read; the getter below creates it.
        /// </summary>
        private List<LayoutPart> parts;

        [Browsable(false)]
        public List<LayoutPart> Parts {
            get {
                // Creating the list on first access means Parts never returns null, so callers can
                // add children directly, e.g. part.Parts.Add(child), even on a part just
                // constructed.
                if (parts != null)
                {
                    return parts;
                }
                else {
                    return parts = new List<LayoutPart>();
                }
                
            }
        }
    }
}
