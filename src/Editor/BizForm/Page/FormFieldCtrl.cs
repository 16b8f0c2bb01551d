namespace VALRELIO.Studio.Controls.Editor.BizForm.Page
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using VALRELIO.Runtime.Metadata.Model;

    /// <summary>
    /// Label -> Control  Label -> Left
    /// IconCtrl Right
    /// </summary>
    public class FormFieldCtrl : Control
    {
        /// <summary>
        /// 控件
        /// </summary>
        private Control control;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 标签
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldCtrl"/> class
        /// </summary>
        /// <param name="control">控件</param>
        public FormFieldCtrl(Control control)
        {
            // InitializeComponent has to run first, because it creates label1, which the property
            // setters use.
            this.InitializeComponent();
            this.control = control;
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldCtrl"/> class
        /// </summary>
        public FormFieldCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets Control
        /// </summary>
        public Control Control
        {
            get
            {
                return this.control;
            }

            set
            {
                // Assigning a new control does not remove the old one. Re-adding label1 after the
                // control keeps the label docked at the left edge.
                if (this.control != value)
                {
                    this.control = value;
                    this.control.Dock = DockStyle.Fill;
                    this.Controls.Add(this.control);
                    this.Controls.Add(this.label1);
                }
            }
        }

        /// <summary>
        /// Sets FieldIcon
        /// </summary>
        public System.Drawing.Image FieldIcon
        {
            set
            {
                // The icon sits at the right edge, sized to the image. Each assignment adds
                // another icon label.
                Label picLabel = new Label { Text = string.Empty, Image = value };
                picLabel.Dock = DockStyle.Right;
                picLabel.Size = value.Size;
                picLabel.AutoSize = false;
                this.Controls.Add(picLabel);
            }
        }

        /// <summary>
        /// Gets or sets LableWidth
        /// </summary>
        public int LableWidth
        {
            get
            {
                return this.label1.Width;
            }

            set
            {
                this.label1.Width = value;
            }
        }

        /// <summary>
        /// Gets or sets Lable
        /// </summary>
        public string Lable
        {
            get
            {
                return this.label1.Text;
            }

            set
            {
                this.label1.Text = value;
                // Sending the label to the back makes it dock first, so the filling control takes
                // only the width that remains.
                this.label1.SendToBack();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;
        /// otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 49);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.Controls.Add(this.label1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(270, 27);
            this.ResumeLayout(false);
        }
    }
}
