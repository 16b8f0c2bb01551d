/*
 * Shows the messages of the shared global message container in a read-only grid, filtered by three
 * toggle buttons for the error, warning and info levels. The constructor subscribes to the
 * container's CollectionChanged event, so each change recounts the button captions and rebinds the
 * grid, while clicking a button only rebinds. ReDataBinding copies the container into a list,
 * drops each level whose button is unchecked and sets the result as the grid's DataSource.
 * Double-clicking a data row raises ValidationMessageDblClick with the message bound to the
 * selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Validation;

namespace VALRELIO.Studio.Controls.ToolWindow {
    using VALRELIO.Studio.Controls.Resources.Cmd;
    using VALRELIO.Studio.Controls.TreeProvider;

    /// <summary>
    /// 显示验证错误</summary>
    public partial class ValidationErrorWindow : StudioUserControl {
        public delegate void ValidationMessageHandler(ValidationMessage message);
        public event ValidationMessageHandler ValidationMessageDblClick;

        private MessageContainer _messageContainer;

        public ValidationErrorWindow() {
            InitializeComponent();
            // Turning off generated columns keeps the grid to the designer's columns, which pick
            // their values from each message through DataPropertyName.
            this.dgvError.AutoGenerateColumns = false;
            tsbError.Click += (sender, e) => {
                ReDataBinding();
            };
            tsbWarning.Click += (sender, e) => {
                ReDataBinding();
            };
            tsbInfo.Click += (sender, e) => {
                ReDataBinding();
            };

            _messageContainer = StudioGlobalContext.MessageContainer;
            _messageContainer.CollectionChanged -= MessageContainer_CollectionChanged;
            _messageContainer.CollectionChanged += MessageContainer_CollectionChanged;

            // Only the captions are set here, so the grid stays empty until the container changes
            // or RefreshErrorStatus is called.
            UpdateButtonText();
        }

        /// <summary>
        /// 刷新状态</summary>
        public void RefreshErrorStatus() {
            ReDataBinding();
            UpdateButtonText();
        }

        #region MessageContainer的CollectionChanged方法
        private void MessageContainer_CollectionChanged(object sender, EventArgs e) {
            UpdateButtonText();
            ReDataBinding();
        }
        #endregion

        #region 更新按钮文本
        private void UpdateButtonText() {
            tsbError.Text = string.Format("{0}个错误", _messageContainer.ErrorCount);
            tsbWarning.Text = string.Format("{0}个警告", _messageContainer.WarningCount);
            tsbInfo.Text = string.Format("{0}个消息", _messageContainer.InfoCount);
        }
        #endregion

        #region 重新绑定数据
        private void ReDataBinding() {
            var list = _messageContainer.ToList();
            // Each unchecked button removes one level: with Warning unchecked and the others
            // checked, only Error and Info messages remain.
            if (tsbError.CheckState != CheckState.Checked) {
                list = list.Where(m => m.Level != Level.Error).ToList();
            }
            if (tsbWarning.CheckState != CheckState.Checked) {
                list = list.Where(m => m.Level != Level.Warning).ToList();
            }
            if (tsbInfo.CheckState != CheckState.Checked) {
                list = list.Where(m => m.Level != Level.Info).ToList();
            }
            this.dgvError.DataSource = list;
        }
        #endregion

        #region dgvError_CellDoubleClick事件
        private void dgvError_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A row index of -1 means the header row was double-clicked, which has no message.
            if (e.RowIndex == -1) { return; }
            ValidationMessage message = null;
            // The grid allows a single selection, so the first selected row is the clicked one;
            // when no whole row is selected, the first selected cell's row is used.
            if (dgvError.SelectedRows.Count > 0) {
                message = (ValidationMessage)dgvError.SelectedRows[0].DataBoundItem;
            } else if (dgvError.SelectedCells.Count > 0) {
                message = (ValidationMessage)dgvError.SelectedCells[0].OwningRow.DataBoundItem;
            } else {
                return;
            }
            if (message == null) { return; }
            // The event is raised only when a handler is attached.
            if (ValidationMessageDblClick != null) { ValidationMessageDblClick(message); }
        }

        #endregion
    }
}
