namespace VALRELIO.Studio.Controls.Editor.EntityRule.RuleEditors
{
    partial class UnitedUniquePropertiesCtrl
    {
        /// <summary>
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Properties = new System.Windows.Forms.GroupBox();
            this.ltView_Properties = new System.Windows.Forms.ListView();
            this.chead_Index = new System.Windows.Forms.ColumnHeader();
            this.chead_Property = new System.Windows.Forms.ColumnHeader();
            this.chead_Entity = new System.Windows.Forms.ColumnHeader();
            this.toolStrip_UnitedUniqueProperties = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox_Properties.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Properties
            // 
            this.groupBox_Properties.Controls.Add(this.ltView_Properties);
            this.groupBox_Properties.Controls.Add(this.toolStrip_UnitedUniqueProperties);
            this.groupBox_Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Properties.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Properties.Name = "groupBox_Properties";
            this.groupBox_Properties.Size = new System.Drawing.Size(383, 222);
            this.groupBox_Properties.TabIndex = 49;
            this.groupBox_Properties.TabStop = false;
            this.groupBox_Properties.Text = "联合唯一属性";
            // 
            // ltView_Properties
            // 
            this.ltView_Properties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chead_Index,
            this.chead_Property,
            this.chead_Entity});
            this.ltView_Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltView_Properties.FullRowSelect = true;
            this.ltView_Properties.HideSelection = false;
            this.ltView_Properties.Location = new System.Drawing.Point(3, 42);
            this.ltView_Properties.Name = "ltView_Properties";
            this.ltView_Properties.Size = new System.Drawing.Size(377, 177);
            this.ltView_Properties.TabIndex = 1;
            this.ltView_Properties.UseCompatibleStateImageBehavior = false;
            this.ltView_Properties.View = System.Windows.Forms.View.Details;
            // 
            // chead_Index
            // 
            this.chead_Index.Text = "序号";
            this.chead_Index.Width = 40;
            // 
            // chead_Property
            // 
            this.chead_Property.Text = "属性";
            this.chead_Property.Width = 120;
            // 
            // chead_Entity
            // 
            this.chead_Entity.Text = "实体";
            this.chead_Entity.Width = 217;
            // 
            // toolStrip_UnitedUniqueProperties
            // 
            this.toolStrip_UnitedUniqueProperties.Location = new System.Drawing.Point(3, 17);
            this.toolStrip_UnitedUniqueProperties.Name = "toolStrip_UnitedUniqueProperties";
            this.toolStrip_UnitedUniqueProperties.Size = new System.Drawing.Size(377, 25);
            this.toolStrip_UnitedUniqueProperties.TabIndex = 0;
            this.toolStrip_UnitedUniqueProperties.Text = "toolStrip1";
            // 
            // UnitedUniquePropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Properties);
            this.Name = "UnitedUniquePropertiesCtrl";
            this.Size = new System.Drawing.Size(383, 222);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox_Properties.ResumeLayout(false);
            this.groupBox_Properties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Properties;
        private System.Windows.Forms.ListView ltView_Properties;
        private System.Windows.Forms.ColumnHeader chead_Index;
        private System.Windows.Forms.ColumnHeader chead_Entity;
        private System.Windows.Forms.ColumnHeader chead_Property;
        private System.Windows.Forms.ToolStrip toolStrip_UnitedUniqueProperties;
    }
}
