/*
 * Dialog base for editing a resource library, holding a studio context and library path plus an
 * OnEdited event and a HasUpdated flag. The parameterless constructor leaves context and libPath
 * null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page.ResLib
{
    public class ResLibEditDialog : StudioForm
    {
        internal StudioContext  context;
        internal string libPath;
        
        /// <summary>
        /// Edit操作成功完成后引发，可绑定执行操作
        /// </summary>
        public virtual event EventHandler OnEdited;
        public ResLibEditDialog()
        { 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_context"></param>
        /// <param name="_libPath"></param>
        public ResLibEditDialog(StudioContext _context, string _libPath)
        {
            libPath = _libPath;
            context = _context;
        }

        internal bool HasUpdated;
    }
}
