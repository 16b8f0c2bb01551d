namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    partial class EnityFieldGridCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo1 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
            Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo2 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
            Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo3 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
            Syncfusion.Windows.Forms.Grid.GridCellInfo gridCellInfo4 = new Syncfusion.Windows.Forms.Grid.GridCellInfo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnityFieldGridCtrl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cBoxCate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tvwFields = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.gridHeader = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gridCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiColWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditText = new System.Windows.Forms.ToolStripMenuItem();
            this.CMStsminTextManual = new System.Windows.Forms.ToolStripMenuItem();
            this.CMStsmiTextFromField = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShiftDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGrid = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbImportExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbAuto = new System.Windows.Forms.ToolStripButton();
            this.tsbMerge = new System.Windows.Forms.ToolStripButton();
            this.tsbErase = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbRedo = new System.Windows.Forms.ToolStripButton();
            this.tsbAddText = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsminTextManual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTextFromField = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbColor = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiAddColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTextAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbTextAlignRight = new System.Windows.Forms.ToolStripButton();
            this.tsbVerticalAlignTop = new System.Windows.Forms.ToolStripButton();
            this.tsbAddRow = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiInsertRowBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsertRowAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelRow = new System.Windows.Forms.ToolStripButton();
            this.tsbAddCol = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiInsetColBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsetColAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDelCol = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).BeginInit();
            this.gridCMS.SuspendLayout();
            this.tsGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridHeader);
            this.splitContainer.Panel2.Controls.Add(this.tsGrid);
            this.splitContainer.Size = new System.Drawing.Size(679, 502);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 502);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 502);
            this.panel2.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tvwFields, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 502);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cBoxCate);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(250, 28);
            this.panel3.TabIndex = 0;
            // 
            // cBoxCate
            // 
            this.cBoxCate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cBoxCate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCate.FormattingEnabled = true;
            this.cBoxCate.Location = new System.Drawing.Point(64, 3);
            this.cBoxCate.Name = "cBoxCate";
            this.cBoxCate.Size = new System.Drawing.Size(183, 20);
            this.cBoxCate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择栏目：";
            // 
            // tvwFields
            // 
            this.tvwFields.CurrentNode = null;
            this.tvwFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwFields.DragDropSupport = null;
            this.tvwFields.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tvwFields.Location = new System.Drawing.Point(3, 31);
            this.tvwFields.MultiSelect = true;
            this.tvwFields.Name = "tvwFields";
            this.tvwFields.SelectedNodes = new VALRELIO.Studio.Controls.Common.Tree.INodeModel[0];
            this.tvwFields.Size = new System.Drawing.Size(244, 468);
            this.tvwFields.TabIndex = 2;
            this.tvwFields.TreeProvider = null;
            // 
            // gridHeader
            // 
            this.gridHeader.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.None;
            this.gridHeader.AllowColumnResizeUsingCellBoundaries = true;
            this.gridHeader.AllowDragSelectedCols = true;
            this.gridHeader.AllowDragSelectedRows = true;
            this.gridHeader.AllowDrop = true;
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Clickable = true;
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Row Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Hide;
            gridBaseStyle4.StyleInfo.Themed = true;
            gridBaseStyle4.StyleInfo.VerticalScrollbar = true;
            this.gridHeader.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.gridHeader.ColCount = 3;
            this.gridHeader.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.gridHeader.ContextMenuStrip = this.gridCMS;
            this.gridHeader.DefaultColWidth = 100;
            this.gridHeader.DefaultRowHeight = 30;
            this.gridHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHeader.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            gridCellInfo1.Col = -1;
            gridCellInfo1.Row = -1;
            gridCellInfo1.StyleInfo.Font.Bold = false;
            gridCellInfo1.StyleInfo.Font.Facename = "Tahoma";
            gridCellInfo1.StyleInfo.Font.Italic = false;
            gridCellInfo1.StyleInfo.Font.Size = 8.25F;
            gridCellInfo1.StyleInfo.Font.Strikeout = false;
            gridCellInfo1.StyleInfo.Font.Underline = false;
            gridCellInfo1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridCellInfo2.Col = -1;
            gridCellInfo2.Row = -1;
            gridCellInfo2.StyleInfo.Font.Bold = false;
            gridCellInfo2.StyleInfo.Font.Facename = "Tahoma";
            gridCellInfo2.StyleInfo.Font.Italic = false;
            gridCellInfo2.StyleInfo.Font.Size = 8.25F;
            gridCellInfo2.StyleInfo.Font.Strikeout = false;
            gridCellInfo2.StyleInfo.Font.Underline = false;
            gridCellInfo2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridCellInfo3.Col = -1;
            gridCellInfo3.Row = -1;
            gridCellInfo3.StyleInfo.Font.Bold = false;
            gridCellInfo3.StyleInfo.Font.Facename = "Tahoma";
            gridCellInfo3.StyleInfo.Font.Italic = false;
            gridCellInfo3.StyleInfo.Font.Size = 8.25F;
            gridCellInfo3.StyleInfo.Font.Strikeout = false;
            gridCellInfo3.StyleInfo.Font.Underline = false;
            gridCellInfo3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridCellInfo4.Col = -1;
            gridCellInfo4.Row = -1;
            gridCellInfo4.StyleInfo.Font.Bold = false;
            gridCellInfo4.StyleInfo.Font.Facename = "Tahoma";
            gridCellInfo4.StyleInfo.Font.Italic = false;
            gridCellInfo4.StyleInfo.Font.Size = 8.25F;
            gridCellInfo4.StyleInfo.Font.Strikeout = false;
            gridCellInfo4.StyleInfo.Font.Underline = false;
            gridCellInfo4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridHeader.GridCells.AddRange(new Syncfusion.Windows.Forms.Grid.GridCellInfo[] {
            gridCellInfo1,
            gridCellInfo2,
            gridCellInfo3,
            gridCellInfo4});
            this.gridHeader.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Silver;
            this.gridHeader.Location = new System.Drawing.Point(0, 25);
            this.gridHeader.Name = "gridHeader";
            this.gridHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridHeader.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridHeader.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
            this.gridHeader.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.gridHeader.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.HideAlways;
            this.gridHeader.Size = new System.Drawing.Size(425, 477);
            this.gridHeader.SmartSizeBox = false;
            this.gridHeader.TabIndex = 1;
            this.gridHeader.ThemesEnabled = true;
            this.gridHeader.UseRightToLeftCompatibleTextBox = true;
            // 
            // gridCMS
            // 
            this.gridCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiColWidth,
            this.toolStripSeparator1,
            this.tsmiEditText,
            this.CMStsminTextManual,
            this.CMStsmiTextFromField,
            this.toolStripSeparator2,
            this.tsmiCut,
            this.tsmiPaste,
            this.tsmiDel,
            this.tsmiShiftDel});
            this.gridCMS.Name = "gridCMS";
            this.gridCMS.Size = new System.Drawing.Size(181, 192);
            // 
            // tsmiColWidth
            // 
            this.tsmiColWidth.Name = "tsmiColWidth";
            this.tsmiColWidth.Size = new System.Drawing.Size(180, 22);
            this.tsmiColWidth.Text = "列宽 ...";
            this.tsmiColWidth.Click += new System.EventHandler(this.tsmiColWidth_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiEditText
            // 
            this.tsmiEditText.Name = "tsmiEditText";
            this.tsmiEditText.Size = new System.Drawing.Size(180, 22);
            this.tsmiEditText.Text = "编辑标签";
            this.tsmiEditText.Click += new System.EventHandler(this.CMStsmiEditText_Click);
            // 
            // CMStsminTextManual
            // 
            this.CMStsminTextManual.Name = "CMStsminTextManual";
            this.CMStsminTextManual.Size = new System.Drawing.Size(180, 22);
            this.CMStsminTextManual.Text = "添加标签(手工输入)";
            this.CMStsminTextManual.Click += new System.EventHandler(this.CMStsminTextManual_Click);
            // 
            // CMStsmiTextFromField
            // 
            this.CMStsmiTextFromField.Name = "CMStsmiTextFromField";
            this.CMStsmiTextFromField.Size = new System.Drawing.Size(180, 22);
            this.CMStsmiTextFromField.Text = "添加标签(字段导入)";
            this.CMStsmiTextFromField.Click += new System.EventHandler(this.CMStsmiTextFromField_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tsmiCut.Size = new System.Drawing.Size(180, 22);
            this.tsmiCut.Text = "剪切";
            this.tsmiCut.Click += new System.EventHandler(this.tsmiCut_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmiPaste.Size = new System.Drawing.Size(180, 22);
            this.tsmiPaste.Text = "粘贴";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiDel
            // 
            this.tsmiDel.Name = "tsmiDel";
            this.tsmiDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmiDel.Size = new System.Drawing.Size(180, 22);
            this.tsmiDel.Text = "移除";
            this.tsmiDel.Click += new System.EventHandler(this.tsmiDel_Click);
            // 
            // tsmiShiftDel
            // 
            this.tsmiShiftDel.Name = "tsmiShiftDel";
            this.tsmiShiftDel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
            this.tsmiShiftDel.Size = new System.Drawing.Size(180, 22);
            this.tsmiShiftDel.Text = "删除";
            this.tsmiShiftDel.Click += new System.EventHandler(this.tsmiShiftDel_Click);
            // 
            // tsGrid
            // 
            this.tsGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbImportExcel,
            this.tsbAuto,
            this.tsbMerge,
            this.tsbErase,
            this.tsbUndo,
            this.tsbRedo,
            this.tsbAddText,
            this.tsbColor,
            this.tsbTextAlignCenter,
            this.tsbTextAlignRight,
            this.tsbVerticalAlignTop,
            this.tsbAddRow,
            this.tsbDelRow,
            this.tsbAddCol,
            this.tsbDelCol});
            this.tsGrid.Location = new System.Drawing.Point(0, 0);
            this.tsGrid.Name = "tsGrid";
            this.tsGrid.Size = new System.Drawing.Size(425, 25);
            this.tsGrid.TabIndex = 0;
            this.tsGrid.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "提交当前更改到模型";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbImportExcel
            // 
            this.tsbImportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbImportExcel.Image")));
            this.tsbImportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportExcel.Name = "tsbImportExcel";
            this.tsbImportExcel.Size = new System.Drawing.Size(23, 22);
            this.tsbImportExcel.Text = "toolStripButton1";
            this.tsbImportExcel.Click += new System.EventHandler(this.tsbImportExcel_Click);
            // 
            // tsbAuto
            // 
            this.tsbAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAuto.Image = ((System.Drawing.Image)(resources.GetObject("tsbAuto.Image")));
            this.tsbAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAuto.Name = "tsbAuto";
            this.tsbAuto.Size = new System.Drawing.Size(23, 22);
            this.tsbAuto.Text = "自动重新布局";
            this.tsbAuto.Click += new System.EventHandler(this.tsbAuto_Click);
            // 
            // tsbMerge
            // 
            this.tsbMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMerge.Image = ((System.Drawing.Image)(resources.GetObject("tsbMerge.Image")));
            this.tsbMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMerge.Name = "tsbMerge";
            this.tsbMerge.Size = new System.Drawing.Size(23, 22);
            this.tsbMerge.Text = "合并/撤销合并单元格";
            this.tsbMerge.Click += new System.EventHandler(this.tsbMerge_Click);
            // 
            // tsbErase
            // 
            this.tsbErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbErase.Image = ((System.Drawing.Image)(resources.GetObject("tsbErase.Image")));
            this.tsbErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbErase.Name = "tsbErase";
            this.tsbErase.Size = new System.Drawing.Size(23, 22);
            this.tsbErase.Text = "清空单元格";
            this.tsbErase.Click += new System.EventHandler(this.tsbErase_Click);
            // 
            // tsbUndo
            // 
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbUndo.Image")));
            this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Size = new System.Drawing.Size(23, 22);
            this.tsbUndo.Text = "撤销";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            // 
            // tsbRedo
            // 
            this.tsbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsbRedo.Image")));
            this.tsbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRedo.Name = "tsbRedo";
            this.tsbRedo.Size = new System.Drawing.Size(23, 22);
            this.tsbRedo.Text = "重做";
            this.tsbRedo.Click += new System.EventHandler(this.tsbRedo_Click);
            // 
            // tsbAddText
            // 
            this.tsbAddText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsminTextManual,
            this.tsmiTextFromField});
            this.tsbAddText.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddText.Image")));
            this.tsbAddText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddText.Name = "tsbAddText";
            this.tsbAddText.Size = new System.Drawing.Size(29, 22);
            // 
            // tsminTextManual
            // 
            this.tsminTextManual.Name = "tsminTextManual";
            this.tsminTextManual.Size = new System.Drawing.Size(148, 22);
            this.tsminTextManual.Text = "手工输入标签";
            this.tsminTextManual.Click += new System.EventHandler(this.tsminTextManual_Click);
            // 
            // tsmiTextFromField
            // 
            this.tsmiTextFromField.Name = "tsmiTextFromField";
            this.tsmiTextFromField.Size = new System.Drawing.Size(148, 22);
            this.tsmiTextFromField.Text = "字段导入标签";
            this.tsmiTextFromField.Click += new System.EventHandler(this.tsmiTextFromField_Click);
            // 
            // tsbColor
            // 
            this.tsbColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddColor,
            this.tsmiClearColor});
            this.tsbColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbColor.Image")));
            this.tsbColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbColor.Name = "tsbColor";
            this.tsbColor.Size = new System.Drawing.Size(29, 22);
            // 
            // tsmiAddColor
            // 
            this.tsmiAddColor.Name = "tsmiAddColor";
            this.tsmiAddColor.Size = new System.Drawing.Size(160, 22);
            this.tsmiAddColor.Text = "设置标签背景色";
            this.tsmiAddColor.Click += new System.EventHandler(this.tsmiAddColor_Click);
            // 
            // tsmiClearColor
            // 
            this.tsmiClearColor.Name = "tsmiClearColor";
            this.tsmiClearColor.Size = new System.Drawing.Size(160, 22);
            this.tsmiClearColor.Text = "清除标签背景色";
            this.tsmiClearColor.Click += new System.EventHandler(this.tsmiClearColor_Click);
            // 
            // tsbTextAlignCenter
            // 
            this.tsbTextAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextAlignCenter.Image")));
            this.tsbTextAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextAlignCenter.Name = "tsbTextAlignCenter";
            this.tsbTextAlignCenter.Size = new System.Drawing.Size(23, 22);
            this.tsbTextAlignCenter.Text = "水平居中";
            this.tsbTextAlignCenter.Click += new System.EventHandler(this.tsbTextAlignCenter_Click);
            // 
            // tsbTextAlignRight
            // 
            this.tsbTextAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextAlignRight.Image")));
            this.tsbTextAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextAlignRight.Name = "tsbTextAlignRight";
            this.tsbTextAlignRight.Size = new System.Drawing.Size(23, 22);
            this.tsbTextAlignRight.Text = "水平居右";
            this.tsbTextAlignRight.Click += new System.EventHandler(this.tsbTextAlignRight_Click);
            // 
            // tsbVerticalAlignTop
            // 
            this.tsbVerticalAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVerticalAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("tsbVerticalAlignTop.Image")));
            this.tsbVerticalAlignTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVerticalAlignTop.Name = "tsbVerticalAlignTop";
            this.tsbVerticalAlignTop.Size = new System.Drawing.Size(23, 22);
            this.tsbVerticalAlignTop.Text = "垂直居上";
            this.tsbVerticalAlignTop.Click += new System.EventHandler(this.tsbVerticalAlignTop_Click);
            // 
            // tsbAddRow
            // 
            this.tsbAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInsertRowBefore,
            this.tsmiInsertRowAfter});
            this.tsbAddRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddRow.Image")));
            this.tsbAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddRow.Name = "tsbAddRow";
            this.tsbAddRow.Size = new System.Drawing.Size(29, 22);
            // 
            // tsmiInsertRowBefore
            // 
            this.tsmiInsertRowBefore.Image = ((System.Drawing.Image)(resources.GetObject("tsmiInsertRowBefore.Image")));
            this.tsmiInsertRowBefore.Name = "tsmiInsertRowBefore";
            this.tsmiInsertRowBefore.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsertRowBefore.Text = "在选中行之上";
            this.tsmiInsertRowBefore.Click += new System.EventHandler(this.tsmiInsertRowBefore_Click);
            // 
            // tsmiInsertRowAfter
            // 
            this.tsmiInsertRowAfter.Image = ((System.Drawing.Image)(resources.GetObject("tsmiInsertRowAfter.Image")));
            this.tsmiInsertRowAfter.Name = "tsmiInsertRowAfter";
            this.tsmiInsertRowAfter.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsertRowAfter.Text = "在选中行之下";
            this.tsmiInsertRowAfter.Click += new System.EventHandler(this.tsmiInsertRowAfter_Click);
            // 
            // tsbDelRow
            // 
            this.tsbDelRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelRow.Image")));
            this.tsbDelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelRow.Name = "tsbDelRow";
            this.tsbDelRow.Size = new System.Drawing.Size(23, 22);
            this.tsbDelRow.Text = "移除行";
            this.tsbDelRow.Click += new System.EventHandler(this.tsbDelRow_Click);
            // 
            // tsbAddCol
            // 
            this.tsbAddCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddCol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInsetColBefore,
            this.tsmiInsetColAfter});
            this.tsbAddCol.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddCol.Image")));
            this.tsbAddCol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddCol.Name = "tsbAddCol";
            this.tsbAddCol.Size = new System.Drawing.Size(29, 22);
            // 
            // tsmiInsetColBefore
            // 
            this.tsmiInsetColBefore.Image = ((System.Drawing.Image)(resources.GetObject("tsmiInsetColBefore.Image")));
            this.tsmiInsetColBefore.Name = "tsmiInsetColBefore";
            this.tsmiInsetColBefore.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsetColBefore.Text = "在选中列之左";
            this.tsmiInsetColBefore.Click += new System.EventHandler(this.tsmiInsetColBefore_Click);
            // 
            // tsmiInsetColAfter
            // 
            this.tsmiInsetColAfter.Image = ((System.Drawing.Image)(resources.GetObject("tsmiInsetColAfter.Image")));
            this.tsmiInsetColAfter.Name = "tsmiInsetColAfter";
            this.tsmiInsetColAfter.Size = new System.Drawing.Size(148, 22);
            this.tsmiInsetColAfter.Text = "在选中列之右";
            this.tsmiInsetColAfter.Click += new System.EventHandler(this.tsmiInsetColAfter_Click);
            // 
            // tsbDelCol
            // 
            this.tsbDelCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelCol.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelCol.Image")));
            this.tsbDelCol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelCol.Name = "tsbDelCol";
            this.tsbDelCol.Size = new System.Drawing.Size(23, 22);
            this.tsbDelCol.Text = "移除列";
            this.tsbDelCol.Click += new System.EventHandler(this.tsbDelCol_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ToolbarSeparator");
            this.imageList.Images.SetKeyName(1, "Text");
            this.imageList.Images.SetKeyName(2, "NumberField");
            this.imageList.Images.SetKeyName(3, "EnumField");
            this.imageList.Images.SetKeyName(4, "LookupField");
            this.imageList.Images.SetKeyName(5, "DateField");
            this.imageList.Images.SetKeyName(6, "ToolbarTextItem");
            this.imageList.Images.SetKeyName(7, "Button");
            this.imageList.Images.SetKeyName(8, "TextArea");
            this.imageList.Images.SetKeyName(9, "HtmlEditor");
            this.imageList.Images.SetKeyName(10, "CheckBox");
            this.imageList.Images.SetKeyName(11, "DisplayField");
            this.imageList.Images.SetKeyName(12, "CheckboxGroup");
            this.imageList.Images.SetKeyName(13, "RadioGroup");
            this.imageList.Images.SetKeyName(14, "Category");
            this.imageList.Images.SetKeyName(15, "CustomTriggerField");
            this.imageList.Images.SetKeyName(16, "TimeField");
            this.imageList.Images.SetKeyName(17, "color");
            this.imageList.Images.SetKeyName(18, "image");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "center");
            this.imageList1.Images.SetKeyName(4, "date");
            this.imageList1.Images.SetKeyName(5, "left");
            this.imageList1.Images.SetKeyName(6, "right");
            this.imageList1.Images.SetKeyName(7, "search");
            this.imageList1.Images.SetKeyName(8, "triger");
            this.imageList1.Images.SetKeyName(9, "long");
            this.imageList1.Images.SetKeyName(10, "check");
            this.imageList1.Images.SetKeyName(11, "htmlCenter");
            this.imageList1.Images.SetKeyName(12, "htmlRight");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "checkGroup");
            this.imageList2.Images.SetKeyName(1, "radioGroup");
            this.imageList2.Images.SetKeyName(2, "htmlLeft");
            this.imageList2.Images.SetKeyName(3, "htmlCenter");
            this.imageList2.Images.SetKeyName(4, "htmlCenter2");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // EnityFieldGridCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "EnityFieldGridCtrl";
            this.Size = new System.Drawing.Size(679, 502);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).EndInit();
            this.gridCMS.ResumeLayout(false);
            this.tsGrid.ResumeLayout(false);
            this.tsGrid.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsGrid;
        private Syncfusion.Windows.Forms.Grid.GridControl gridHeader;
        private System.Windows.Forms.Panel panel2;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvwFields;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbMerge;
        private System.Windows.Forms.ToolStripButton tsbErase;
        private System.Windows.Forms.ToolStripButton tsbAuto;
        private System.Windows.Forms.ToolStripButton tsbRedo;
        private System.Windows.Forms.ToolStripButton tsbUndo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cBoxCate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripDropDownButton tsbColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearColor;
        private System.Windows.Forms.ToolStripDropDownButton tsbAddText;
        private System.Windows.Forms.ToolStripMenuItem tsminTextManual;
        private System.Windows.Forms.ToolStripMenuItem tsmiTextFromField;
        private System.Windows.Forms.ToolStripButton tsbTextAlignCenter;
        private System.Windows.Forms.ToolStripButton tsbTextAlignRight;
        private System.Windows.Forms.ToolStripButton tsbVerticalAlignTop;
        private System.Windows.Forms.ToolStripDropDownButton tsbAddCol;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsetColBefore;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsetColAfter;
        private System.Windows.Forms.ToolStripDropDownButton tsbAddRow;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertRowBefore;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertRowAfter;
        private System.Windows.Forms.ToolStripButton tsbDelRow;
        private System.Windows.Forms.ToolStripButton tsbDelCol;
        private System.Windows.Forms.ContextMenuStrip gridCMS;
        private System.Windows.Forms.ToolStripMenuItem tsmiColWidth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCut;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiDel;
        private System.Windows.Forms.ToolStripMenuItem tsmiShiftDel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem CMStsminTextManual;
        private System.Windows.Forms.ToolStripMenuItem CMStsmiTextFromField;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditText;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripButton tsbImportExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
