/*
 * Holds a page layout as a name, a layout type and a list of LayoutPart entries, each of which can
 * hold further nested parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALRELIO.Studio.Controls.Editor.Page.PageLayout
{
    [Serializable]
    public class LayoutModel:IPart
    {
        #region IPart 成员

        private string name;
        [Browsable(false)]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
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

        /// <summary>
        /// Created with the model and exposed without a setter, so the list is never null and
        /// callers add or remove parts in place rather than replacing it.
        /// </summary>
        private List<LayoutPart> parts = new List<LayoutPart>();
        [Browsable(false)]
        public List<LayoutPart> Parts
        {
            get
            {
                return this.parts;
            }
        }

        #endregion
    }
}
