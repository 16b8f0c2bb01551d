/*
 * Turns toolbar item metadata into new WinForms ToolStrip items. ToToolStripItem switches on the
 * item's ComponentType and hands the item to a private builder. Each builder reads named entries
 * from item.Properties and returns an item not yet placed on any strip. Buttons whose Menu
 * property holds a non-empty menu become drop-down buttons, built recursively from the menu tree.
 * Text, combo box and lookup fields are wrapped in a FormFieldCtrl with a label in the current
 * culture, and that control is hosted in a ToolStripControlHost.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;

namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    public class ToolStripConvertor
    {
        public static ToolStripItem ToToolStripItem(IToolbarItemInfo item)
        {
            // Several types share a builder: MENU_SEPARATOR, SEPARATOR and FormSeparator all give
            // a separator, LABEL and TEXT_MENU_ITEM both give a label, and NUMBER and TEXT both
            // give a text field.
            switch (item.Type)
            {
                case ComponentType.BUTTON:
                    return ToButton(item);
                
                case ComponentType.CHECKBOX:
                    return ToCheckBox(item);
                case ComponentType.LABEL:
                    return ToLable(item);

                case ComponentType.MENU_SEPARATOR:
                    return ToSeparator(item);

                case ComponentType.NUMBER:
                case ComponentType.TEXT:
                    return ToTextField(item);

                case ComponentType.SEPARATOR:
                case ComponentType.FormSeparator:
                    return ToSeparator(item);

                // A SPACER becomes a fill item, which right-aligns items added to the strip after
                // it, rather than a fixed-width gap.
                case ComponentType.SPACER:
                    return ToFill(item);

                case ComponentType.COMBOBOX:
                    return ToComboBox(item);
                case ComponentType.LOOKUP:
                    return ToLookup(item);

                case ComponentType.TEXT_MENU_ITEM:
                    return ToLable(item);
                    
                default:
                    break;
            }

            // Types without a case still yield an item: a button whose text is the enum member's
            // name.
            return new ToolStripButton(item.Type.ToString());
        }

        private static ToolStripItem ToButton(IToolbarItemInfo item)
        {
            // The Menu value is cast with as, so a null value or one that is not an IMenuInfo
            // gives a plain button, as does a menu with no items.
            var menu = item.Properties["Menu"].Value as Runtime.Metadata.Model.UI.Menu.IMenuInfo;
            if (menu != null && menu.Items.Count > 0)
            {
                return ToDropDownButton(item);
            }
            
            // ToString is called on both values, so Text and Tooltip must hold non-null values
            // here.
            return new ToolStripButton()
            {
                Text = item.Properties["Text"].Value.ToString(),
                ToolTipText = item.Properties["Tooltip"].Value.ToString()
            };
        }

        /// <summary>
        /// Builds a fixed gap: an empty label with AutoSize off, so Width takes effect; the cast
        /// requires Width to hold a boxed int.
        /// </summary>
        private static ToolStripItem ToSpacer(IToolbarItemInfo item)
        {
            return new ToolStripLabel()
            {
                Text = "",
                AutoSize = false,
                Width = (int)item.Properties["Width"].Value,
            };
        }

        private static ToolStripItem ToFill(IToolbarItemInfo item)
        {
            return new ToolStripFillItem();
        }

        /// <summary>
        /// With a Text property the label shows that text; otherwise it is an empty label whose
        /// width is parsed from the Width value's string form, so 40 and "40" both give 40.
        /// </summary>
        private static ToolStripItem ToLable(IToolbarItemInfo item)
        {
            if (item.Properties.ContainsKey("Text"))
            {
                return new ToolStripLabel()
                {
                    Text = item.Properties["Text"].Value.ToString()
                };
            }

            return new ToolStripLabel()
            {
                Text = string.Empty,
                Width = int.Parse(item.Properties["Width"].Value.ToString())
            };
        }

        /// <summary>
        /// Returns an empty drop-down button without reading the item.
        /// </summary>
        private static ToolStripDropDownButton ToEnum(IToolbarItemInfo item)
        {
            return new ToolStripDropDownButton();
        }

        /// <summary>
        /// Lookup fields are shown as a text box inside a FormFieldCtrl with a fixed icon;
        /// FieldLabel must be a MultilingualField, since its value is used without a null check.
        /// </summary>
        private static ToolStripItem ToLookup(IToolbarItemInfo item)
        {
            var tb = new TextBox();
            var fctrl = new FormFieldCtrl(tb);
            var lable = item.Properties["FieldLabel"].Value as Runtime.Metadata.Model.MultilingualField;

            fctrl.Lable = lable.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            fctrl.FieldIcon = System.Drawing.Image.FromStream(Editor.Page.ValrelioUIImages.CreateStream((Ext.Net.Icon)1711));

            // LabelWidth is formatted to a string and then parsed, so a null or non-numeric value
            // leaves 0 and the FormFieldCtrl keeps its own width; 120 sets 120, while "abc" or -5
            // set nothing.
            int labelWidth = 0;
            int.TryParse(string.Format("{0}",item.Properties["LabelWidth"].Value),out labelWidth);
            if (labelWidth > 0)
            {
                fctrl.LableWidth = labelWidth;
            }

            return new ToolStripControlHost(fctrl);
        }

        /// <summary>
        /// Same steps as ToLookup, but with a ComboBox and no icon.
        /// </summary>
        private static ToolStripItem ToComboBox(IToolbarItemInfo item)
        {
            ComboBox cb = new ComboBox();
            var fctrl = new FormFieldCtrl(cb);
            var lable = item.Properties["FieldLabel"].Value as Runtime.Metadata.Model.MultilingualField;
            fctrl.Lable = lable.GetValue(System.Globalization.CultureInfo.CurrentCulture);

            int labelWidth = 0;
            int.TryParse(string.Format("{0}", item.Properties["LabelWidth"].Value), out labelWidth);
            if (labelWidth > 0)
            {
                fctrl.LableWidth = labelWidth;
            }

            return new ToolStripControlHost(fctrl);
        }

        private static ToolStripDropDownButton ToDropDownButton(IToolbarItemInfo item)
        {
            var menu = item.Properties["Menu"].Value as Runtime.Metadata.Model.UI.Menu.IMenuInfo;
            var btnDropDown = new ToolStripDropDownButton()
            {
                Text = item.Properties["Text"].Value.ToString()
            };
            // Only ToButton calls this, and only once it has checked that Menu is an IMenuInfo
            // with at least one item.
            foreach (var menuItem in menu.Items)
            {
                btnDropDown.DropDownItems.Add(ToMenuItem(menuItem));
            }

            return btnDropDown;
        }

        /// <summary>
        /// Recurses over the menu tree, so each nested IMenuItemInfo becomes a nested
        /// ToolStripMenuItem whose text is its Alias in the current culture.
        /// </summary>
        private static ToolStripMenuItem ToMenuItem(Runtime.Metadata.Model.UI.Menu.IMenuItemInfo menu)
        {
            var menuItem = new ToolStripMenuItem()
            {
                Text = menu.Alias.GetValue(System.Globalization.CultureInfo.CurrentCulture)
            };

            foreach (var item in menu.Items)
            {
                menuItem.DropDownItems.Add(ToMenuItem(item));
            }

            return menuItem;
        }

        /// <summary>
        /// Sets the host's Text; the as string cast leaves the text null when FieldLabel holds any
        /// other type.
        /// </summary>
        private static ToolStripItem ToCheckBox(IToolbarItemInfo item)
        {
            return new ToolStripCheckBox()
            {
                 Text = item.Properties["FieldLabel"].Value as string
            };
        }

        private static ToolStripItem ToNumber(IToolbarItemInfo item)
        {
            var tb = new DateTimePicker();
            var fctrl = new FormFieldCtrl(tb);
            var lable = item.Properties["FieldLabel"].Value as Runtime.Metadata.Model.MultilingualField;

            fctrl.Lable = lable.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            return new ToolStripControlHost(fctrl);
        }
        private static ToolStripItem ToDate(IToolbarItemInfo item)
        {
            var tb = new DateTimePicker();
            var fctrl = new FormFieldCtrl(tb);
            var lable = item.Properties["FieldLabel"].Value as Runtime.Metadata.Model.MultilingualField;

            fctrl.Lable = lable.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            return new ToolStripControlHost(fctrl);
        }
        private static ToolStripItem ToSeparator(IToolbarItemInfo item)
        {
            return new ToolStripSeparator();
        }

        /// <summary>
        /// Unlike the lookup and combo box builders, a FieldLabel that is not a MultilingualField
        /// is allowed here and simply leaves the label unset.
        /// </summary>
        private static ToolStripItem ToTextField(IToolbarItemInfo item)
        {
            var tb = new TextBox();
            var fctrl = new FormFieldCtrl(tb);
            var lable = item.Properties["FieldLabel"].Value as Runtime.Metadata.Model.MultilingualField;

            if (lable != null)
            { 
              fctrl.Lable = lable.GetValue(System.Globalization.CultureInfo.CurrentCulture);
            }

            int labelWidth = 0;
            int.TryParse(string.Format("{0}", item.Properties["LabelWidth"].Value), out labelWidth);
            if (labelWidth > 0)
            {
                fctrl.LableWidth = labelWidth;
            }

            return new ToolStripControlHost(fctrl);
        }

        /// <summary>
        /// Returns an empty menu item without reading the item.
        /// </summary>
        public static ToolStripItem ToMenu(IToolbarItemInfo item)
        {
            return new ToolStripMenuItem();
        }
    }
}
