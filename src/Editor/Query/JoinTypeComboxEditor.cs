/*
 * A DevExpress combo-box editor for TreeList cells that lets the user pick a JoinType and shows
 * each value by its display text from JoinTypeConstant instead of the enum name. The constructor
 * fills the list from JoinTypeConstant.JoinTypes and hides the text box, so the user can only pick
 * from the list. It also hooks four events: item drawing in the dropdown, display text of the edit
 * value, text of tree cells outside editing, and selection change. Picking an item ends the tree's
 * edit straight away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using VALRELIO.Runtime.Metadata.Model.Query;

namespace VALRELIO.Studio.Controls.Editor.Query
{
	/// <summary>
	/// 表关联类型下拉编辑器
	/// </summary>
	internal class JoinTypeComboxEditor : RepositoryItemComboBox
	{
		#region 常量定义
		public const string RightJoinStr = "子对象中所有行";
		public const string LeftJoinStr = "父对象中所有行";
		public const string InnerJoinStr = "仅匹配的行";
		public const string FullJoinStr = "所有行";
		#endregion

		private TreeList _treeList;

		private static Font _font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
		public JoinTypeComboxEditor(TreeList treeList) 
		{
			_treeList = treeList;

			Items.AddRange(JoinTypeConstant.JoinTypes);//结尾放入关联下拉框
			this.TextEditStyle = TextEditStyles.HideTextEditor;
			// Sizes the dropdown to show every item without scrolling; with the current JoinTypes
			// array this is 3 rows.
			DropDownRows = Items.Count;
			SelectedIndexChanged += JoinTypeComboxEditor_SelectedIndexChanged;
			CustomDisplayText += JoinTypeComboxEditor_CustomDisplayText;
			_treeList.CustomDrawNodeCell += _treeList_CustomDrawNodeCell;
			DrawItem += JoinTypeComboxEditor_DrawItem;
		}

		private void JoinTypeComboxEditor_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			// Items that are not JoinType values leave Handled false, so the default drawing still
			// runs for them.
			if (e.Item is JoinType)
			{
				string textStr = JoinTypeConstant.GetDisplayName((JoinType)e.Item);

				#region 仿照SelectItemsDropDownForm.DrawItemCore
				// This is an exact comparison, so only the plain Selected state gets the highlight
				// colours.
				if (e.State == DrawItemState.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
					e.Graphics.DrawString(textStr, e.Appearance.Font, SystemBrushes.HighlightText, e.Bounds, e.Appearance.GetStringFormat());
				}
				else
				{
					e.Graphics.DrawString(textStr, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), e.Bounds, e.Appearance.GetStringFormat());
				}
				#endregion

				// Marks the item as drawn, so the default painter does not also print the raw enum
				// name over the text.
				e.Handled = true;
			}
		}

		private void _treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			// Cells holding any other value keep the text the tree already chose.
			if (!(e.CellValue is JoinType)) return;

            JoinType type = (JoinType)e.CellValue;
            e.CellText = JoinTypeConstant.GetDisplayName(type);
		}

		private void JoinTypeComboxEditor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (e.Value == null)
			{
				// A null value is shown as inner join, the same text that GetDisplayName falls
				// back to.
				e.DisplayText = InnerJoinStr;
			}
			else
			{
				if (!(e.Value is JoinType)) return;

                JoinType type = (JoinType)e.Value;
                e.DisplayText = JoinTypeConstant.GetDisplayName(type);
			}
		}

        /// <summary>
        /// 当选择项改变时关闭_treeList的编辑
        /// </summary>
		void JoinTypeComboxEditor_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ends the tree's active edit as soon as a new item is picked, so no extra click or
			// focus change is needed.
			_treeList.CloseEditor();
		}
	}
}
