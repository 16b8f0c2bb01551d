/*
 * Property panel for a combo box field: it registers four editable properties, each given as a
 * caption, the model property it binds to and that property's value type.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Fields
{
    /// <summary>
    /// 下拉框: 标签, 选项来源(值字段、显示字段), 是否可输入
    /// </summary>
    public class ComboBoxPropertyCtrl : ComponentPropertyPanel
    {
        public ComboBoxPropertyCtrl()
        {
            AddProperty("字段标签:", "FieldLabel", typeof(VALRELIO.Runtime.Metadata.Model.MultilingualField));
            AddProperty("值 字 段:", "ValueField", typeof(string));
            AddProperty("显示字段:", "DisplayField", typeof(string));
            AddProperty("可以输入:", "Editable", typeof(bool));
        }
    }
}
