/*
 * Hosts two child editors in a tab control that fills this control, with its tabs along the
 * bottom. The first page holds the basic-info editor and the second holds the view-binding editor.
 * Both start with no context and are editable. Beyond building this layout, the control only
 * releases its component container when disposed.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Tab
{
	/// <summary>
	/// Summary description for TabViewCtrl.
	/// </summary>
	public class TabViewCtrl : VALRELIO.Studio.Controls.Common.StudioModelEditorBaseCtrl
	{
		private System.Windows.Forms.TabControl tabCtrl;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabViewBinding;
		private VALRELIO.Studio.Controls.Editor.Page.Tab.ViewBindingCtrl viewBindingCtrl;
		private VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl viewBasicInfoCtrl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TabViewCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; when disposing is false,
			// the call goes straight to the base.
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
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.viewBasicInfoCtrl = new VALRELIO.Studio.Controls.Editor.Page.ViewBasicInfoCtrl();
			this.tabViewBinding = new System.Windows.Forms.TabPage();
			this.viewBindingCtrl = new VALRELIO.Studio.Controls.Editor.Page.Tab.ViewBindingCtrl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tabCtrl.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabViewBinding.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			this.tabCtrl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabCtrl.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tabGeneral,
																				  this.tabViewBinding});
			this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrl.Location = new System.Drawing.Point(0, 0);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(706, 441);
			this.tabCtrl.TabIndex = 0;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.viewBasicInfoCtrl});
			this.tabGeneral.Location = new System.Drawing.Point(4, 4);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(698, 415);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "基本信息";
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// viewBasicInfoCtrl
			// 
			this.viewBasicInfoCtrl.Context = null;
			this.viewBasicInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewBasicInfoCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.viewBasicInfoCtrl.IsReadOnlyMode = false;
			this.viewBasicInfoCtrl.Location = new System.Drawing.Point(3, 3);
			this.viewBasicInfoCtrl.Name = "viewBasicInfoCtrl";
			this.viewBasicInfoCtrl.Size = new System.Drawing.Size(692, 409);
			this.viewBasicInfoCtrl.TabIndex = 0;
			// 
			// tabViewBinding
			// 
			this.tabViewBinding.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.viewBindingCtrl});
			this.tabViewBinding.Location = new System.Drawing.Point(4, 4);
			this.tabViewBinding.Name = "tabViewBinding";
			this.tabViewBinding.Padding = new System.Windows.Forms.Padding(3);
			this.tabViewBinding.Size = new System.Drawing.Size(698, 415);
			this.tabViewBinding.TabIndex = 1;
			this.tabViewBinding.Text = "View绑定";
			this.tabViewBinding.UseVisualStyleBackColor = true;
			// 
			// viewBindingCtrl
			// 
			this.viewBindingCtrl.Context = null;
			this.viewBindingCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewBindingCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.viewBindingCtrl.IsReadOnlyMode = false;
			this.viewBindingCtrl.Location = new System.Drawing.Point(3, 3);
			this.viewBindingCtrl.Name = "viewBindingCtrl";
			this.viewBindingCtrl.Size = new System.Drawing.Size(692, 409);
			this.viewBindingCtrl.TabIndex = 0;
			// 
			// TabViewCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabCtrl});
			this.Name = "TabViewCtrl";
			this.Size = new System.Drawing.Size(706, 441);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabViewBinding.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
