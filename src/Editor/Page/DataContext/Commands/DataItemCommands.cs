/*
 * Declares the add-custom-data-field command in the add-operation group and the edit-data-source
 * command in the other group. Both supply only an id and a group to StudioCommandBase.
 */
using VALRELIO.Studio.Controls.Common.Commands;

namespace VALRELIO.Studio.Controls.Editor.Page.DataContext.Commands
{
    /// <summary>
    /// 添加自定义字段
    /// </summary>
    internal class AddCustomDataFieldCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidAddCustomDataField;
        public override CommandGroup Group => CommandGroup.AddOperation;
    }

    /// <summary>
    /// 修改数据源
    /// </summary>
    internal class EditDataSourceCmd : StudioCommandBase
    {
        public override StudioCmdID CommandId => StudioCmdID.cmdidEditDataSource;
        public override CommandGroup Group => CommandGroup.Other;
    }
}
