/*
 * A grid-cell editor control that shows a label and up to three clickable images, and re-raises
 * each click as its own public event. Text, TextAlign and Image pass straight through to the inner
 * label and icon. The browse and import-label images start hidden and are always shown or hidden
 * together through BrowseImageVisible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    public partial class EntityViewLayoutGridCellEditCtrl: UserControl
    {
        public EntityViewLayoutGridCellEditCtrl()
        {
            InitializeComponent();
            // Both start hidden, so BrowseImageVisible reads false until a caller sets it.
            pBoxBrowse.Visible = false;
            pBoxImportLabel.Visible = false;
        }
        public override string Text
        {
            set
            {
                lblText.Text = value;
            }
            get
            {
                return lblText.Text;
            }
        }
        public ContentAlignment TextAlign
        {
            set
            {
                lblText.TextAlign = value;
            }
        }
        public Image Image
        {
            set
            {
                pBoxIcon.Image = value;
            }
        }

        public bool BrowseImageVisible
        {
            get
            {
                // Only pBoxBrowse is read; the setter keeps both images in the same state.
                return pBoxBrowse.Visible;
            }
            set
            {
                pBoxBrowse.Visible = value;
                pBoxImportLabel.Visible = value;
            }
        }
        public bool BoxIconVisible
        {
            get
            {
                return pBoxIcon.Visible;
            }
            set
            {
                pBoxIcon.Visible = value;
            }
        }

        /// <summary>
        /// 图片导入按钮
        /// </summary>
        private void pBoxBrowse_Click(object sender, EventArgs e)
        {
            // Raised with a null sender and null args, so handlers cannot tell the source from the
            // arguments. With no subscribers the click does nothing.
            if (OnBoxBrowseClick != null)
            {
                OnBoxBrowseClick(null, null);
            }
        }
        /// <summary>
        /// 图片编辑
        /// </summary>
        private void pBoxIcon_Click(object sender, EventArgs e)
        {
            if (OnBoxEditClick != null)
            {
                OnBoxEditClick(null, null);
            }
        }
        /// <summary>
        /// Each event is raised only by its matching click handler in this class.
        /// </summary>
        public event EventHandler OnBoxBrowseClick = null;
        public event EventHandler OnBoxEditClick = null;
        public event EventHandler OnBoxImportLabelClick = null;



        public event EventHandler LblClick = null;
        


        private void lblText_Click(object sender, EventArgs e)
        {
            if (LblClick != null)
            {
                LblClick(null, null);
            }
            
        }

        private void pBoxImportLabel_Click(object sender, EventArgs e)
        {
            if (OnBoxImportLabelClick != null)
            {
                OnBoxImportLabelClick(null, null);
            }
            
        }

        
    }
}
