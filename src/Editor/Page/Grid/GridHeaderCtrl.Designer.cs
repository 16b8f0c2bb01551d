using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Tree;

using Syncfusion.GridHelperClasses;
using System.Drawing;
namespace VALRELIO.Studio.Controls.Editor.Page.Grid
{
    partial class GridHeaderCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsGrid;
        private Syncfusion.Windows.Forms.Grid.GridControl gridHeader;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip tsColumns;
        private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvwColumns;



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridHeaderCtrl));
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Grid_blackDefault = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Grid_blueDefault = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Grid_blackDefault1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Grid_blackDefault2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            panel2 = new Panel();
            this.tvwColumns = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
            this.tsColumns = new System.Windows.Forms.ToolStrip();
            this.gridHeader = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tsGrid = new System.Windows.Forms.ToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).BeginInit();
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
            this.splitContainer.Size = new System.Drawing.Size(563, 392);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
           // 
           // panel1
           // 
           this.panel1.Controls.Add(this.panel2);
           this.panel1.Controls.Add(this.tsColumns);
           this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
           this.panel1.Location = new System.Drawing.Point(0, 0);
           this.panel1.Name = "panel1";
           this.panel1.Size = new System.Drawing.Size(250, 392);
           this.panel1.TabIndex = 2;
           // 
           // panel2
           // 
           this.panel2.Controls.Add(this.tvwColumns);
           this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
           this.panel2.Location = new System.Drawing.Point(0, 25);
           this.panel2.Name = "panel2";
           this.panel2.Size = new System.Drawing.Size(250, 367);
           this.panel2.TabIndex = 5;
           // 
           // tvwColumns
           // 
           this.tvwColumns.Dock = System.Windows.Forms.DockStyle.Fill;
           this.tvwColumns.Location = new System.Drawing.Point(0, 0);
           this.tvwColumns.Name = "tvwColumns";
           this.tvwColumns.CurrentNode = null;
           this.tvwColumns.Size = new System.Drawing.Size(250, 367);
           this.tvwColumns.TabIndex = 0;
           // 
           // tsColumns
           // 
           this.tsColumns.Location = new System.Drawing.Point(0, 0);
           this.tsColumns.Name = "tsColumns";
           this.tsColumns.Size = new System.Drawing.Size(250, 25);
           this.tsColumns.TabIndex = 4;
           // 
            // gridHeader
            // 
            this.gridHeader.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridHeader.AllowDrop = true;
            this.gridHeader.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Alt | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Any) 
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column) 
                        | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)));
            Grid_blackDefault.Name = "Header";
            Grid_blackDefault.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            Grid_blackDefault.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            Grid_blackDefault.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            Grid_blackDefault.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            Grid_blackDefault.StyleInfo.CellType = "Header";
            Grid_blackDefault.StyleInfo.Font.Bold = true;
            Grid_blackDefault.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            Grid_blackDefault.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            Grid_blueDefault.Name = "Standard";
            Grid_blueDefault.StyleInfo.Clickable = true;
            Grid_blueDefault.StyleInfo.Font.Facename = "Tahoma";
            Grid_blueDefault.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            Grid_blueDefault.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window));
            Grid_blueDefault.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            Grid_blackDefault1.Name = "Row Header";
            Grid_blackDefault1.StyleInfo.BaseStyle = "Header";
            Grid_blackDefault1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            Grid_blackDefault1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            Grid_blackDefault2.Name = "Column Header";
            Grid_blackDefault2.StyleInfo.BaseStyle = "Header";
            Grid_blackDefault2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            Grid_blackDefault2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            Grid_blackDefault2.StyleInfo.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            Grid_blackDefault2.StyleInfo.Themed = true;
            Grid_blackDefault2.StyleInfo.VerticalScrollbar = true;
            this.gridHeader.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
                        Grid_blackDefault,
                        Grid_blueDefault,
                        Grid_blackDefault1,
                        Grid_blackDefault2});
            this.gridHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHeader.Location = new System.Drawing.Point(0, 25);
            this.gridHeader.Name = "gridHeader";
            this.gridHeader.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDisplayText;
            this.gridHeader.Size = new System.Drawing.Size(309, 367);
            this.gridHeader.SmartSizeBox = false;
            this.gridHeader.TabIndex = 1;
            this.gridHeader.UseRightToLeftCompatibleTextBox = true;
            this.gridHeader.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(this.gridHeader_SelectionChanged);
            this.gridHeader.CurrentCellMoved += new Syncfusion.Windows.Forms.Grid.GridCurrentCellMovedEventHandler(this.gridHeader_CurrentCellMoved);
            this.gridHeader.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridHeader_DragDrop);
            this.gridHeader.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridHeader_DragEnter);
            this.gridHeader.DragOver += new System.Windows.Forms.DragEventHandler(this.gridHeader_DragOver);
            // 
            // tsGrid
            // 
            this.tsGrid.Location = new System.Drawing.Point(0, 0);
            this.tsGrid.Name = "tsGrid";
            this.tsGrid.Size = new System.Drawing.Size(309, 25);
            this.tsGrid.TabIndex = 0;
            this.tsGrid.Text = "toolStrip1";
            // 
            // GridHeaderCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "GridHeaderCtrl";
            this.Size = new System.Drawing.Size(563, 392);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHeader)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
