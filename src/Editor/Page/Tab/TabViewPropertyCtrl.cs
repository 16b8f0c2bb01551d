/*
 * Edits two properties of a component model: the active tab index, through a number box, and the
 * tab position, through a drop-down list. The constructor fills the drop-down after the designer
 * has created the controls. ModelToUI then handles each property in turn: it maps the control to
 * the metadata path of the property's Value, and it rebinds the control so that edits write back
 * to the property as soon as they change.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Tab
{
	using System;
	using System.Windows.Forms;

	using VALRELIO.Runtime.Metadata.Model.UI;
	using VALRELIO.Studio.Controls.Common.FormControl;
	using VALRELIO.Studio.Controls.Common;
	using VALRELIO.Runtime.Metadata.Model;

	/// <summary>
	/// Summary description for TabPropertyCtrl.
	/// </summary>
	public class TabViewPropertyCtrl : StudioModelEditorBaseCtrl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label lblActiveTab;
		private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox nudActiveTab;
		private System.Windows.Forms.Label lblTabPosition;
		private System.Windows.Forms.ComboBox combTabPositon;

		public TabViewPropertyCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// This must come after InitializeComponent, which creates the combo box; the list
			// supplies the items that the later SelectedValue binding matches against.
			ListControlHelper.Init(this.combTabPositon, ComboBoxDataSourceRegistry.TabPosition_Source, false);
		}

		protected override void ModelToUI(object editorModel)
		{
			IBaseComponent baseComponent = (IBaseComponent)editorModel; 
			// The path is the property's object path joined with "Value", the same member the
			// binding below uses, so the mapping and the binding refer to one field.
			string path = MetadataPath.Combine(baseComponent.Properties["ActiveTabIndex"].ObjectPath, "Value"); 

			this.RegistMapping(path, new Control[]{ this.nudActiveTab});
			// Clearing first lets ModelToUI run repeatedly; WinForms rejects a second binding to
			// the same control property.
			this.nudActiveTab.DataBindings.Clear(); 
			this.nudActiveTab.DataBindings.Add("Text", baseComponent.Properties["ActiveTabIndex"], "Value" ).DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged; 

			path = MetadataPath.Combine(baseComponent.Properties["TabPosition"].ObjectPath, "Value"); 
			this.RegistMapping(path, new Control[]{ this.combTabPositon});
			this.combTabPositon.DataBindings.Clear(); 
			this.combTabPositon.DataBindings.Add("SelectedValue", baseComponent.Properties["TabPosition"], "Value" ).DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged; 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblTabPosition = new System.Windows.Forms.Label();
			this.combTabPositon = new System.Windows.Forms.ComboBox();
			this.lblActiveTab = new System.Windows.Forms.Label();
			this.nudActiveTab = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudActiveTab)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.lblTabPosition, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.combTabPositon, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.lblActiveTab, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.nudActiveTab, 1, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(329, 58);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// lblTabPosition
			// 
			this.lblTabPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTabPosition.AutoSize = true;
			this.lblTabPosition.Location = new System.Drawing.Point(3, 36);
			this.lblTabPosition.Name = "lblTabPosition";
			this.lblTabPosition.Size = new System.Drawing.Size(65, 12);
			this.lblTabPosition.TabIndex = 8;
			this.lblTabPosition.Text = "Tab页位置:";
			// 
			// combTabPositon
			// 
			this.combTabPositon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.combTabPositon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combTabPositon.FormattingEnabled = true;
			this.combTabPositon.Location = new System.Drawing.Point(83, 32);
			this.combTabPositon.Name = "combTabPositon";
			this.combTabPositon.Size = new System.Drawing.Size(210, 20);
			this.combTabPositon.TabIndex = 9;
			// 
			// lblActiveTab
			// 
			this.lblActiveTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblActiveTab.AutoSize = true;
			this.lblActiveTab.Location = new System.Drawing.Point(3, 8);
			this.lblActiveTab.Name = "lblActiveTab";
			this.lblActiveTab.Size = new System.Drawing.Size(65, 12);
			this.lblActiveTab.TabIndex = 0;
			this.lblActiveTab.Text = "当前的Tab:";
			// 
			// nudActiveTab
			// 
			this.nudActiveTab.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.nudActiveTab.CountDot = 0;
			this.nudActiveTab.EnableValidMinMaxValue = false;
			this.nudActiveTab.Location = new System.Drawing.Point(83, 3);
			this.nudActiveTab.Maximum = new System.Decimal(new int[] {
																		 2147483647,
																		 0,
																		 0,
																		 0});
			this.nudActiveTab.Minimum = new System.Decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
			this.nudActiveTab.Name = "nudActiveTab";
			this.nudActiveTab.Size = new System.Drawing.Size(210, 21);
			this.nudActiveTab.TabIndex = 1;
			this.nudActiveTab.Text = "0";
			this.nudActiveTab.Value = new System.Decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
			// 
			// TabViewPropertyCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "TabViewPropertyCtrl";
			this.Size = new System.Drawing.Size(329, 58);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudActiveTab)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
