/*
 * Declares the commands for adding a computable and a non-computable measure. Each only supplies
 * its command id and places itself in the AddOperation group.
 */
using System.Windows;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Extensibility;

namespace VALRELIO.Studio.Controls.Editor.BI.Commands
{
    /// <summary>
    /// 新建可加度量命令
    /// </summary>
    class AddComputableMeasure : StudioCommandBase
    {
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddComputableMeasure; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }

    /// <summary>
    /// 新建非可加度量命令
    /// </summary>
    class AddNonComputableMeasure : StudioCommandBase
    {
        /// <summary>
        /// Differs from AddComputableMeasure only in this id.
        /// </summary>
        public override StudioCmdID CommandId
        {
            get { return StudioCmdID.cmdidAddNonComputableMeasure; }
        }

        public override CommandGroup Group
        {
            get { return CommandGroup.AddOperation; }
        }
    }
}
