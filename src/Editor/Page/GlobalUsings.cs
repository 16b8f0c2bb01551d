// 列表控件的选项模型和帮助类(ListBoxItemModel, ListControlHelper)为各编辑器共用
global using VALRELIO.Studio.Controls.Editor.BI;
