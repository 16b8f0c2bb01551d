using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Studio.Controls.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Editor.Page {
	public class EventsCtrl : StudioModelEditorBaseCtrl {
		//组件拥有的所有事件
		private MetadataList<IComponentEventInfo> _Events;
		public EventsCtrl() {
			InitializeComponent();

			this.tBoxHandler.DoubleClick += new EventHandler(this.tBoxHandler_DoubleClick);
			this.tBoxHandler.Leave += new EventHandler(tBoxHandler_Leave);
		}

		IList<JsModel> compEvents;
		public IList<JsModel> CompEvents {
			get { return compEvents; }
			set { compEvents = value; }
		}

		string eventPre = "";
		protected override void ModelToUI(object editorModel) {
			IBaseComponent baseComponent = (IBaseComponent)editorModel;
			//所有已经添加的事件
			_Events = baseComponent.Events;
			eventPre = baseComponent.Name;
			if (compEvents == null) {
				CompEventsRegistry.eventsRegistry.TryGetValue(baseComponent.Type, out compEvents);
			}
			this.gridCtrlEvents.DataSource = null;

			List<ComponentEventInfo> items = new List<ComponentEventInfo>();
			if (compEvents != null) {
				foreach (var item in compEvents.OrderBy(x=>x.FnName)) {
					ComponentEventInfo cei = new ComponentEventInfo();
					cei.Name = item.FnName;
					cei.Param = item.FnParam;
					//当做事件已经添加，去_Events里面去查找
					if (_Events.Any(e => e.Name == item.FnName)) {
						cei.Handler = _Events[item.FnName].Handler;
					}
					items.Add(cei);
				}
			}
			this.gridCtrlEvents.DataSource = items;

			compEvents = null;
		}

		void tBoxHandler_DoubleClick(object sender, EventArgs e) {
			TextEdit editor = sender as TextEdit;
			if (editor.Text != string.Empty) {
				return;
			}

			ComponentEventInfo cei = (ComponentEventInfo)(gridViewEvents.GetRow(gridViewEvents.FocusedRowHandle));
			editor.Text = eventPre + "_" + cei.Name;

			AddEvent(editor.Text, cei.Param);
		}

		void tBoxHandler_Leave(object sender, EventArgs e) {
			ComponentEventInfo cei = (ComponentEventInfo)(gridViewEvents.GetRow(gridViewEvents.FocusedRowHandle));

			TextEdit editor = sender as TextEdit;
			if (editor.OldEditValue == null) {
				if (!string.IsNullOrEmpty(editor.Text)) {
					AddEvent(editor.Text, cei.Param);
				}
			} else {
				string oldText = editor.OldEditValue.ToString();
				if (editor.Text != oldText) {
					bool exists = _Events.Any(x => x.Name == cei.Name);
					if (!string.IsNullOrEmpty(editor.Text)) {
						if (exists) {
							_Events[cei.Name].Handler = editor.Text;
						} else {
							AddEvent(editor.Text, cei.Param);
						}
					} else if (exists) {
						_Events.Remove(_Events[cei.Name]);
					}
				}
			}
		}

		private void AddEvent(string handleName, string param) {
			ComponentEventInfo cei = (ComponentEventInfo)(gridViewEvents.GetRow(gridViewEvents.FocusedRowHandle));
            if (_Events.Count(x => x.Name == cei.Name) > 0)
            {
                return;
            }
            ComponentEventInfo cei2 = new ComponentEventInfo();
            cei2.Name = cei.Name;
            cei2.Handler = handleName;
            cei2.Param = param;
            _Events.Add(cei2);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
			this.gridCtrlEvents = new DevExpress.XtraGrid.GridControl();
			this.gridViewEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colEventName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tBoxHandler = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBoxHandler)).BeginInit();
			this.SuspendLayout();
			// 
			// gridCtrlEvents
			// 
			this.gridCtrlEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCtrlEvents.Location = new System.Drawing.Point(0, 0);
			this.gridCtrlEvents.MainView = this.gridViewEvents;
			this.gridCtrlEvents.Name = "gridCtrlEvents";
			this.gridCtrlEvents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.tBoxHandler});
			this.gridCtrlEvents.Size = new System.Drawing.Size(381, 310);
			this.gridCtrlEvents.TabIndex = 0;
			this.gridCtrlEvents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEvents});
			// 
			// gridViewEvents
			// 
			this.gridViewEvents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEventName,
            this.colValue});
			this.gridViewEvents.GridControl = this.gridCtrlEvents;
			this.gridViewEvents.Name = "gridViewEvents";
			this.gridViewEvents.OptionsCustomization.AllowGroup = false;
			this.gridViewEvents.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewEvents.OptionsDetail.ShowDetailTabs = false;
			this.gridViewEvents.OptionsDetail.SmartDetailExpand = false;
			this.gridViewEvents.OptionsView.ShowGroupPanel = false;
			this.gridViewEvents.PaintStyleName = "WindowsXP";
			// 
			// colEventName
			// 
			this.colEventName.Caption = "事件类型";
			this.colEventName.FieldName = "Name";
			this.colEventName.Name = "colEventName";
			this.colEventName.OptionsColumn.AllowEdit = false;
			this.colEventName.OptionsColumn.AllowFocus = false;
			this.colEventName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colEventName.OptionsFilter.AllowAutoFilter = false;
			this.colEventName.OptionsFilter.AllowFilter = false;
			this.colEventName.Visible = true;
			this.colEventName.VisibleIndex = 0;
			this.colEventName.Width = 154;
			// 
			// colValue
			// 
			this.colValue.Caption = "事件响应";
			this.colValue.ColumnEdit = this.tBoxHandler;
			this.colValue.FieldName = "Handler";
			this.colValue.Name = "colValue";
			this.colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colValue.OptionsFilter.AllowAutoFilter = false;
			this.colValue.OptionsFilter.AllowFilter = false;
			this.colValue.Visible = true;
			this.colValue.VisibleIndex = 1;
			this.colValue.Width = 208;
			// 
			// tBoxHandler
			// 
			this.tBoxHandler.AutoHeight = false;
			this.tBoxHandler.Name = "tBoxHandler";
			// 
			// EventsCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridCtrlEvents);
			this.Name = "EventsCtrl";
			this.Size = new System.Drawing.Size(381, 310);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBoxHandler)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraGrid.GridControl gridCtrlEvents;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewEvents;
		private DevExpress.XtraGrid.Columns.GridColumn colEventName;
		private DevExpress.XtraGrid.Columns.GridColumn colValue;
		private RepositoryItemTextEdit tBoxHandler;
	}
}
