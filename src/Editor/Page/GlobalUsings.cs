// 列表控件的选项模型和帮助类(ListBoxItemModel, ListControlHelper)为各编辑器共用
global using VALRELIO.Studio.Controls.Editor.BI;
// 通用命令(剪切、复制、粘贴、删除、上下移 ...)以 CommonCommands.XxxCmd 引用
global using CommonCommands = VALRELIO.Studio.Controls.Common.Commands.CommonCommands;
