/*
 * Edits the properties of a page button. ModelToUI takes the button component and finds the page
 * that contains it. It fills the action drop-down from that page's actions and binds action,
 * style, disabled and hidden to the component's properties. Icon, tooltip, text and menu are
 * loaded by hand and written back by event handlers. The handlers read bc and pageInfo as set by
 * the last ModelToUI, and choosing an action copies that action's settings onto the button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page.Menu;
using VALRELIO.Runtime.Metadata.Model.UI.Menu;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Button：按钮属性编辑控件
    /// </summary>
    public partial class ButtonPropertyCtrl : StudioModelEditorBaseCtrl
    {
        /// <summary>
        /// 按钮模型
        /// </summary>
        private IBaseComponent bc;

        /// <summary>
        /// 按钮所在功能模型
        /// </summary>
        private IPageInfo pageInfo;

        /// <summary>
        /// Button：按钮属性编辑控件
        /// </summary>
        public ButtonPropertyCtrl()
        {
            InitializeComponent();

            // Two style choices: an empty value for the default button and one class value;
            // cBoxCls later binds its SelectedValue to the Cls property, so the stored value picks
            // the item.
            var clslih = new ListControlHelper(false);
            clslih.Add(new ListBoxItemModel() { Text = "默认按钮", Value = "" });
            clslih.Add(new ListBoxItemModel() { Text = "推荐按钮", Value = "g-btn-recommend" });
            clslih.Init(cBoxCls, false);

            // Subscribed once here, so every later menu edit writes straight into the Menu
            // property of whichever component bc holds at that moment.
            menuEditCtrl.OnEdited += new Menu.MenuInfoEditDialog.Edited(menuEditCtrl_OnEdited);

        }

        /// <summary>
        /// 菜单编辑完成事件
        /// </summary>
        /// <param name="_menu"></param>
        void menuEditCtrl_OnEdited(IMenuInfo _menu)
        {
            // Stores the edited menu object on the button loaded by the last ModelToUI.
            bc.Properties["Menu"].Value = _menu;
        }



        /// <summary>
        /// 把绑定的Model，转换到界面上。
        /// </summary>
        /// <param name="editorModel"></param>
        protected override void ModelToUI(object editorModel)
        {
            // Detached while items and bindings are rebuilt, so loading a button does not run the
            // action copying and overwrite its stored icon, text and flags; it is re-attached at
            // the end.
            combAction.SelectedIndexChanged -= combAction_SelectedIndexChanged;
            ClearMapping();
            EditorObject = editorModel;

            bc = editorModel as IBaseComponent;
            pageInfo = MetadataUtils.GetParent<IPageInfo>(bc);

            // 动作绑定(下拉列表框)
            var items = new List<ListBoxItemModel>() { new ListBoxItemModel() { Text = string.Empty, TextValue = string.Empty, Value = string.Empty } };
            foreach (var item in pageInfo.Actions)
            {
                // Each action shows as "Name(Alias)" but stores only Name, e.g. Name "save" with
                // Alias "Save" shows "save(Save)" and writes "save".
                items.Add(new ListBoxItemModel()
                {
                    Text = string.Format("{0}({1})", item.Name, item.Alias),
                    TextValue = string.Empty,
                    Value = item.Name
                });
            }
            // The menu editor gets the same page actions as the drop-down.
            menuEditCtrl.Actions = pageInfo.Actions.ToArray();
            //数据绑定
            string mapProperty;

            //绑定动作
            mapProperty = MetadataPath.Combine(bc.Properties["Action"].ObjectPath, "Value");
            RegistMapping(mapProperty, combAction);
            combAction.DataBindings.Clear();
            // Items are loaded before the binding is added so the bound SelectedValue can find its
            // matching item.
            ListControlHelper.Init(combAction, items, false);
            // OnPropertyChanged writes to the property as soon as the selection changes, not when
            // the control is validated.
            combAction.DataBindings.Add("SelectedValue", bc.Properties["Action"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //按钮样式


            cBoxCls.DataBindings.Clear();
            cBoxCls.DataBindings.Add("SelectedValue", bc.Properties["Cls"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;


            //禁用
            mapProperty = MetadataPath.Combine(bc.Properties["Disabled"].ObjectPath, "Value");
            RegistMapping(mapProperty, cbEnabled);
            cbEnabled.DataBindings.Clear();
            // Checked maps straight to Disabled, so a ticked box means the button is disabled.
            cbEnabled.DataBindings.Add("Checked", bc.Properties["Disabled"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //隐藏
            mapProperty = MetadataPath.Combine(bc.Properties["Hidden"].ObjectPath, "Value");
            RegistMapping(mapProperty, cbVisible);
            cbVisible.DataBindings.Clear();
            // Likewise a ticked box means Hidden is true.
            cbVisible.DataBindings.Add("Checked", bc.Properties["Hidden"], "Value").DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //图标
            iscIcon.TextChanged -= iscIcon_TextChanged;
            iscIcon.Text = bc.Properties["Icon"].Value as string;
            iscIcon.TextChanged += iscIcon_TextChanged;

            // Overrides the designer's multi-line setting for the tooltip.
            mlecHint.MultiLine = false;
            mlecHint.Context = Context;
            // The editor works on the component's own MultilingualField object, taken from Tooltip
            // by a cast.
            mlecHint.BindingField = (MultilingualField)bc.Properties["Tooltip"].Value;

            mlecText.Context = Context;
            mlecText.BindingField = (MultilingualField)bc.Properties["Text"].Value;

            // A new empty MenuInfo is shown when the button has no menu yet.
            MenuInfo _menu = new MenuInfo();

            if (bc.Properties["Menu"].Value != null)
            {
                _menu = bc.Properties["Menu"].Value as MenuInfo;
            }
            menuEditCtrl.ModelToEditor(_menu);


            combAction.SelectedIndexChanged += combAction_SelectedIndexChanged;
        }

        /// <summary>
        /// 图标编辑改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void iscIcon_TextChanged(object sender, EventArgs e)
        {
            bc.Properties["Icon"].Value = iscIcon.Text;
        }

        /// <summary>
        /// 功能动作改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // string.Format turns a null SelectedValue into an empty string, which the next check
            // rejects.
            var actionName = string.Format("{0}", combAction.SelectedValue);

            // Runs only for a non-empty choice, an enabled combo and a name the page still has.
            if (!string.IsNullOrWhiteSpace(actionName) && combAction.Enabled && pageInfo.Actions.Contains(actionName))
            {
                var action = pageInfo.Actions[actionName];

                // Setting Checked passes through the bindings into Disabled and Hidden.
                cbEnabled.Checked = action.Disabled;
                cbVisible.Checked = action.Hidden;

                // This fires iscIcon_TextChanged, which stores the icon on the button.
                iscIcon.Text = action.Icon;
                // Assign copies the action's tooltip into the button's own field. The field is
                // then set on the editor again, the same call ModelToUI uses to load it.
                mlecHint.BindingField.Assign(action.Tooltip);
                mlecHint.BindingField = mlecHint.BindingField;

                mlecText.BindingField.Assign(action.Text);
                mlecText.BindingField = mlecText.BindingField;
            }
        }
    }
}
