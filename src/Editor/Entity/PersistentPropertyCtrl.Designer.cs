namespace VALRELIO.Studio.Controls.Editor.Entity
{
    partial class PersistentPropertyCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersistentPropertyCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbIsUnicode = new System.Windows.Forms.CheckBox();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.numLength = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.numScale = new VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox();
            this.cbNullable = new System.Windows.Forms.CheckBox();
            this.tbDefaultValue = new System.Windows.Forms.TextBox();
            this.lblNullable = new System.Windows.Forms.Label();
            this.lbDefaultValue = new System.Windows.Forms.Label();
            this.lblScale = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lbFieldName = new System.Windows.Forms.Label();
            this.lbAlias = new System.Windows.Forms.Label();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbDataType = new System.Windows.Forms.Label();
            this.dteDataType = new VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl();
            this.cbMultiLanguage = new System.Windows.Forms.CheckBox();
            this.lblMultiLanguage = new System.Windows.Forms.Label();
            this.lblIsUnicode = new System.Windows.Forms.Label();
            this.tbFieldName = new System.Windows.Forms.ComboBox();
            this.lblCreateIndex = new System.Windows.Forms.Label();
            this.cbCreateIndex = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScale)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cbIsUnicode, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numLength, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.numScale, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbNullable, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.tbDefaultValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblNullable, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbDefaultValue, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblScale, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblLength, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbFieldName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbAlias, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.meAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbDataType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dteDataType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbMultiLanguage, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblMultiLanguage, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblIsUnicode, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.tbFieldName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCreateIndex, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cbCreateIndex, 1, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbIsUnicode
            // 
            resources.ApplyResources(this.cbIsUnicode, "cbIsUnicode");
            this.cbIsUnicode.Name = "cbIsUnicode";
            this.cbIsUnicode.UseVisualStyleBackColor = true;
            // 
            // lbName
            // 
            resources.ApplyResources(this.lbName, "lbName");
            this.lbName.Name = "lbName";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            // 
            // numLength
            // 
            this.numLength.CountDot = 0;
            resources.ApplyResources(this.numLength, "numLength");
            this.numLength.EnableValidMinMaxValue = false;
            this.numLength.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numLength.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numLength.Name = "numLength";
            this.numLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numScale
            // 
            this.numScale.CountDot = 0;
            resources.ApplyResources(this.numScale, "numScale");
            this.numScale.EnableValidMinMaxValue = false;
            this.numScale.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numScale.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numScale.Name = "numScale";
            this.numScale.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbNullable
            // 
            resources.ApplyResources(this.cbNullable, "cbNullable");
            this.cbNullable.Name = "cbNullable";
            this.cbNullable.UseVisualStyleBackColor = true;
            // 
            // tbDefaultValue
            // 
            resources.ApplyResources(this.tbDefaultValue, "tbDefaultValue");
            this.tbDefaultValue.Name = "tbDefaultValue";
            // 
            // lblNullable
            // 
            resources.ApplyResources(this.lblNullable, "lblNullable");
            this.lblNullable.Name = "lblNullable";
            // 
            // lbDefaultValue
            // 
            resources.ApplyResources(this.lbDefaultValue, "lbDefaultValue");
            this.lbDefaultValue.Name = "lbDefaultValue";
            // 
            // lblScale
            // 
            resources.ApplyResources(this.lblScale, "lblScale");
            this.lblScale.Name = "lblScale";
            // 
            // lblLength
            // 
            resources.ApplyResources(this.lblLength, "lblLength");
            this.lblLength.Name = "lblLength";
            // 
            // lbFieldName
            // 
            resources.ApplyResources(this.lbFieldName, "lbFieldName");
            this.lbFieldName.Name = "lbFieldName";
            // 
            // lbAlias
            // 
            resources.ApplyResources(this.lbAlias, "lbAlias");
            this.lbAlias.Name = "lbAlias";
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            resources.ApplyResources(this.meAlias, "meAlias");
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            // 
            // lbDataType
            // 
            resources.ApplyResources(this.lbDataType, "lbDataType");
            this.lbDataType.Name = "lbDataType";
            // 
            // dteDataType
            // 
            this.dteDataType.Context = null;
            this.dteDataType.DataType = null;
            resources.ApplyResources(this.dteDataType, "dteDataType");
            this.dteDataType.IsCollectionVisible = false;
            this.dteDataType.IsReadOnlyMode = false;
            this.dteDataType.Name = "dteDataType";
            this.dteDataType.ShowVoidType = false;
            this.dteDataType.UseDataTypes = null;
            this.dteDataType.DataTypeChanged += new System.EventHandler(this.dteDataType_DataTypeChanged);
            // 
            // cbMultiLanguage
            // 
            resources.ApplyResources(this.cbMultiLanguage, "cbMultiLanguage");
            this.cbMultiLanguage.Name = "cbMultiLanguage";
            this.cbMultiLanguage.UseVisualStyleBackColor = true;
            // 
            // lblMultiLanguage
            // 
            resources.ApplyResources(this.lblMultiLanguage, "lblMultiLanguage");
            this.lblMultiLanguage.Name = "lblMultiLanguage";
            // 
            // lblIsUnicode
            // 
            resources.ApplyResources(this.lblIsUnicode, "lblIsUnicode");
            this.lblIsUnicode.Name = "lblIsUnicode";
            // 
            // tbFieldName
            // 
            resources.ApplyResources(this.tbFieldName, "tbFieldName");
            this.tbFieldName.FormattingEnabled = true;
            this.tbFieldName.Name = "tbFieldName";
            // 
            // lblCreateIndex
            // 
            resources.ApplyResources(this.lblCreateIndex, "lblCreateIndex");
            this.lblCreateIndex.Name = "lblCreateIndex";
            // 
            // cbCreateIndex
            // 
            resources.ApplyResources(this.cbCreateIndex, "cbCreateIndex");
            this.cbCreateIndex.Name = "cbCreateIndex";
            this.cbCreateIndex.UseVisualStyleBackColor = true;
            // 
            // PersistentPropertyCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PersistentPropertyCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScale)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbAlias;
        private VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lbFieldName;
        private System.Windows.Forms.Label lbDataType;
        private System.Windows.Forms.Label lblLength;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox numLength;
        private System.Windows.Forms.Label lblScale;
        private VALRELIO.Studio.Controls.Common.FormControl.NumberTextBox numScale;
        private System.Windows.Forms.CheckBox cbNullable;
        private System.Windows.Forms.CheckBox cbMultiLanguage;
        private System.Windows.Forms.Label lbDefaultValue;
        private System.Windows.Forms.TextBox tbDefaultValue;
        private System.Windows.Forms.Label lblNullable;
        private System.Windows.Forms.Label lblMultiLanguage;
        private VALRELIO.Studio.Controls.Common.DataTypeEditorCtrl dteDataType;
        private System.Windows.Forms.Label lblIsUnicode;
        private System.Windows.Forms.CheckBox cbIsUnicode;
        private System.Windows.Forms.ComboBox tbFieldName;
        private System.Windows.Forms.Label lblCreateIndex;
        private System.Windows.Forms.CheckBox cbCreateIndex;
    }
}
