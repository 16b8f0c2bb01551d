/*
 * Edits a UI workflow activity of a business form: the page it opens, the page state, the flow
 * node type, a multilingual description, its parameters and its portal URL. ModelToUI binds the
 * combo boxes to the activity model, falls back to the first page when the stored page name
 * matches none, and normalises a null state to the empty "all states" value. DisplayArguments then
 * reconciles the activity's parameters with the chosen page's input parameters, and
 * cmbBizPage_SelectedIndexChanged repeats that work each time the user picks another page. A
 * listener on the parameter collection keeps the read-only URL box current.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.Page;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.AuthItem;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.UI;
using ListControlHelper = VALRELIO.Studio.Controls.Editor.BI.ListControlHelper;


#endregion

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    /// <summary>
    /// 界面工作流活动
    /// </summary>
    public partial class BizUIActivityInfo : StudioModelEditorBaseCtrl
    {
        #region

        /// <summary>
        /// The form whose Pages list feeds the page combo, the state combo and the parameter
        /// lookup. It is also the object added to Context.DirtyObjects when this editor writes a
        /// default into the activity.
        /// </summary>
        IBizFormInfo _BizForm;

        public BizUIActivityInfo(IBizFormInfo bizForm)
        {
            InitializeComponent();
            _BizForm = bizForm;
            // The flow node type list is filled once here, so ModelToUI only needs to bind its
            // SelectedValue to the model.
            AuthItemHelper.BindFlowType(comBox_FlowNodeType);
        }

        Runtime.Metadata.Model.BizComponent.IBizActivityInfo _BizActivityInfo;
        IBizPageBaseInfo page;
        protected override void ModelToUI(object editorModel)
        {
            EditorObject = editorModel;
            _BizActivityInfo = editorModel as Runtime.Metadata.Model.BizComponent.IBizActivityInfo;

            // Removing the handler before adding it keeps a single subscription when ModelToUI
            // runs again for the same activity.
            _BizActivityInfo.Params.MetadataPropertyChanged -= new Runtime.Metadata.Listener.PropertyChangedHandler(Params_MetadataPropertyChanged);
            _BizActivityInfo.Params.MetadataPropertyChanged += new Runtime.Metadata.Listener.PropertyChangedHandler(Params_MetadataPropertyChanged);

            mulLan_Description.BindingField = _BizActivityInfo.Description as MultilingualField;
            // Bindings are cleared first because ModelToUI can be called again with another model,
            // and Add would otherwise fail on a second binding of SelectedValue.
            comBox_FlowNodeType.DataBindings.Clear();
            Binding binding = comBox_FlowNodeType.DataBindings.Add("SelectedValue", _BizActivityInfo, "FlowNodeType");
            binding.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            //加载界面
            cmbBizPage.DataBindings.Clear();
            cmbPageState.DataBindings.Clear();

            // The handler is detached while the list is filled, so filling it cannot write a page
            // name into the model. It is attached again before the binding, so the selection the
            // binding makes runs the handler.
            cmbBizPage.SelectedIndexChanged -= new EventHandler(cmbBizPage_SelectedIndexChanged);
            BindPage(cmbBizPage);
            cmbBizPage.SelectedIndexChanged += new EventHandler(cmbBizPage_SelectedIndexChanged);
            //界面全名
            cmbBizPage.DataBindings.Add("SelectedValue", _BizActivityInfo, "MetadataObjectName");

            // A stored name that matches no page leaves the index at -1. With three pages, index 0
            // is chosen, its FullName is written back to the activity, and the form is marked
            // dirty.
            if (cmbBizPage.SelectedIndex == -1 && cmbBizPage.Items.Count > 0)
            {
                cmbBizPage.SelectedIndex = 0;
                _BizActivityInfo.MetadataObjectName = string.Format("{0}", cmbBizPage.SelectedValue);
                Context.DirtyObjects.Add(_BizForm, null);
            }

            // With no pages at all SelectedValue is null, and string.Format("{0}", null) yields an
            // empty string, so the name becomes "" rather than staying null.
            if (_BizActivityInfo.MetadataObjectName == null)
            {
                _BizActivityInfo.MetadataObjectName = string.Format("{0}", cmbBizPage.SelectedValue);
                Context.DirtyObjects.Add(_BizForm, null);
            }

            //界面状态
            BindPageState(cmbPageState, _BizActivityInfo.MetadataObjectName);
            // The state list must be built for the current page before this binding, or the stored
            // PageState would find no matching item.
            cmbPageState.DataBindings.Add("SelectedValue", _BizActivityInfo, "PageState");

            if (cmbPageState.SelectedIndex == -1 && cmbPageState.Items.Count > 0)
            {
                cmbPageState.SelectedIndex = 0;
            }


            // An empty string is the value of the "all states" entry that BindPageState puts
            // first, so a null state reads as all states.
            if (_BizActivityInfo.PageState == null)
            {
                _BizActivityInfo.PageState = string.Empty;
            }


            page = null;
            foreach (IBizPageBaseInfo item in _BizForm.Pages)
            {
                if (item.FullName == _BizActivityInfo.MetadataObjectName)
                {
                    page = item;
                    break;
                }
            }

            DisplayArguments(_BizActivityInfo.MetadataObjectName);
        }

        /// <summary>
        /// Item values are page FullNames, the same form as MetadataObjectName, which lets the
        /// SelectedValue binding match them; texts are alias names.
        /// </summary>
        void BindPage(ComboBox combBox)
        {
            List<ListBoxItemModel> sources = new List<ListBoxItemModel>();
            foreach (IBizPageBaseInfo page in _BizForm.Pages)
            {
                sources.Add(new ListBoxItemModel()
                {
                    Text = AuthItemHelper.GetAliasName(page.Alias, page.Name,this.Context),
                    Value = page.FullName
                });
            }

            ListControlHelper.Init(combBox, sources);
        }


        /// <summary>
        /// Only a BizPageInfo contributes states, taken from its TargetPage. Any other page kind
        /// gets only the "all states" entry, and a name that matches no page gives an empty list.
        /// </summary>
        void BindPageState(ComboBox combBox, string pageName)
        {
            IBizPageBaseInfo page = _BizForm.Pages.FirstOrDefault(p => p.FullName == pageName);
            List<ListBoxItemModel> sources = new List<ListBoxItemModel>();
            if (page is BizPageInfo)
            {

                foreach (IStateInfo state in (page as BizPageInfo).TargetPage.States)
                {
                    sources.Add(new ListBoxItemModel()
                    {
                        Text = AuthItemHelper.FormatPageStateName(state),
                        Value = state.Name
                    });
                }
            }
            // The "all states" entry goes to index 0 with an empty value, so it is the default
            // chosen when ModelToUI finds no selection.
            if (page != null)
                sources.Insert(0, new ListBoxItemModel()
                {
                    Text = AuthItemHelper.ALLPAGESTATES,
                    Value = string.Empty
                });


            ListControlHelper.Init(combBox, sources);


        }

        /// <summary>
        /// A real selection writes the page name to the model, then rebuilds the states and
        /// parameters for that page.
        /// </summary>
        void cmbBizPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, only the state list is rebuilt from the name already stored.
            // It does not write the name or refresh the parameters.
            if (cmbBizPage.SelectedIndex >= 0)
            {
                string pageName = string.Format("{0}", cmbBizPage.SelectedValue);
                _BizActivityInfo.MetadataObjectName = pageName;
                BindPageState(cmbPageState, pageName);
                DisplayArguments(_BizActivityInfo.MetadataObjectName);
            }
            else
            {
                BindPageState(cmbPageState, _BizActivityInfo.MetadataObjectName);
            }
        }

        /// <summary>
        /// Resolves the page by FullName and merges its input parameters into the activity's; when
        /// no page matches, the parameter grid is only made read-only.
        /// </summary>
        private void DisplayArguments(string MetadataObjectName)
        {
            page = null;
            foreach (IBizPageBaseInfo temp in _BizForm.Pages)
            {
                if (temp.FullName == MetadataObjectName)
                {
                    page = temp;
                    break;
                }
            }

            if (page != null)
            {
                //参数
                //增加或者删除反映到Activity的参数上。避免形成一些不必要的参数
                _BizActivityInfo.Params.BeginPauseEvent();

                //先删除继承标识为true并且目标页面中不存在 的参数
                foreach (ParameterInfo para in _BizActivityInfo.Params.ToArray())
                {
                    // Matching is by name. Example: activity params A and B inherited, C not; page
                    // inputs A and D. A stays and is marked inherited, B is removed, C is kept as
                    // the user's own, and D is added by the loop below.
                    if (page.Params.InputParams.Contains(para.Name))
                    {
                        para.IsInherited = true;
                    }
                    else if (para.IsInherited)
                    {
                        // Removing inside the loop works because the loop walks a ToArray copy
                        // rather than the live collection.
                        _BizActivityInfo.Params.Remove(para);
                    }
                }

                //然后添加目标页面中不存在的参数
                foreach (ParameterInfo para in page.Params.InputParams)
                {
                    ParameterInfo parameter = null;
                    // An existing parameter is left as it is, so values the user set survive; only
                    // missing ones are copied from the page.
                    if (_BizActivityInfo.Params.ContainsKey(para.Name))
                    {
                        parameter = _BizActivityInfo.Params[para.Name];
                    }
                    else
                    {
                        parameter = new ParameterInfo();
                        parameter.Name = para.Name;
                        parameter.Alias.Assign(para.Alias);
                        parameter.Description.Assign(para.Description);
                        parameter.Value = para.Value;
                        parameter.IsCollection = para.IsCollection;
                        parameter.Type = para.Type;
                        parameter.IsInherited = true;
                        _BizActivityInfo.Params.Add(parameter);
                    }
                }
                // Pairs with BeginPauseEvent above, so listeners such as
                // Params_MetadataPropertyChanged are held back while the collection is rebuilt.
                _BizActivityInfo.Params.EndPauseEvent();
                bizActivityArguments1.SetReadOnly(false);
            }
            else
            {
                bizActivityArguments1.SetReadOnly(true);
            }

            // The grid is refreshed whether or not the page resolved, showing the current Params
            // in either mode.
            bizActivityArguments1.ModelToEditor(_BizActivityInfo.Params);
            txtUrl.Text = _BizActivityInfo.Url;
        }

   

        /// <summary>
        /// Re-reads Url after any parameter property change, keeping the read-only URL box in step
        /// with the model.
        /// </summary>
        void Params_MetadataPropertyChanged(object sender, Runtime.Metadata.Listener.PropertyChangedArgs args)
        {
            if(_BizActivityInfo!=null)
                txtUrl.Text = _BizActivityInfo.Url;
        }


        #endregion
        #region ComBox事件

        /// <summary>
        /// 选择的界面的状态发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBox_PageState_SelectedValueChanged(object sender, EventArgs e)
        {
            object selValue = this.cmbPageState.SelectedValue;
        }

        #endregion

        #region 窗体初始化

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be
        /// disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comBox_FlowNodeType = new System.Windows.Forms.ComboBox();
            this.cmbPageState = new System.Windows.Forms.ComboBox();
            this.mulLan_Description = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lbl_UIPages = new System.Windows.Forms.Label();
            this.cmbBizPage = new System.Windows.Forms.ComboBox();
            this.lbl_PageState = new System.Windows.Forms.Label();
            this.lbl_FlowNodeType = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bizActivityArguments1 = new VALRELIO.Studio.Controls.Editor.BizForm.BizActivity.PageParaInfoCtrl();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.comBox_FlowNodeType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbPageState, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.mulLan_Description, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_UIPages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbBizPage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_PageState, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_FlowNodeType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.bizActivityArguments1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtUrl, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(735, 459);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // comBox_FlowNodeType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comBox_FlowNodeType, 2);
            this.comBox_FlowNodeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comBox_FlowNodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_FlowNodeType.FormattingEnabled = true;
            this.comBox_FlowNodeType.Location = new System.Drawing.Point(93, 31);
            this.comBox_FlowNodeType.Name = "comBox_FlowNodeType";
            this.comBox_FlowNodeType.Size = new System.Drawing.Size(274, 20);
            this.comBox_FlowNodeType.TabIndex = 3;
            // 
            // cmbPageState
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbPageState, 2);
            this.cmbPageState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPageState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageState.FormattingEnabled = true;
            this.cmbPageState.Location = new System.Drawing.Point(458, 3);
            this.cmbPageState.Name = "comBox_PageState";
            this.cmbPageState.Size = new System.Drawing.Size(274, 20);
            this.cmbPageState.TabIndex = 2;
            this.cmbPageState.SelectedValueChanged += new System.EventHandler(this.comBox_PageState_SelectedValueChanged);
            // 
            // mulLan_Description
            // 
            this.mulLan_Description.BindingField = null;
            this.tableLayoutPanel1.SetColumnSpan(this.mulLan_Description, 5);
            this.mulLan_Description.Context = null;
            this.mulLan_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mulLan_Description.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.mulLan_Description.IsReadOnlyMode = false;
            this.mulLan_Description.Location = new System.Drawing.Point(90, 56);
            this.mulLan_Description.Margin = new System.Windows.Forms.Padding(0);
            this.mulLan_Description.MultiLine = true;
            this.mulLan_Description.Name = "mulLan_Description";
            this.tableLayoutPanel1.SetRowSpan(this.mulLan_Description, 2);
            this.mulLan_Description.Size = new System.Drawing.Size(645, 120);
            this.mulLan_Description.TabIndex = 4;
            // 
            // lbl_UIPages
            // 
            this.lbl_UIPages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_UIPages.AutoSize = true;
            this.lbl_UIPages.Location = new System.Drawing.Point(3, 8);
            this.lbl_UIPages.Name = "lbl_UIPages";
            this.lbl_UIPages.Size = new System.Drawing.Size(59, 12);
            this.lbl_UIPages.TabIndex = 17;
            this.lbl_UIPages.Text = "选择界面:";
            // 
            // cmbBizPage
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbBizPage, 2);
            this.cmbBizPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBizPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBizPage.FormattingEnabled = true;
            this.cmbBizPage.Location = new System.Drawing.Point(93, 3);
            this.cmbBizPage.Name = "comBox_UIPages";
            this.cmbBizPage.Size = new System.Drawing.Size(274, 20);
            this.cmbBizPage.TabIndex = 1;
            // 
            // lbl_PageState
            // 
            this.lbl_PageState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_PageState.AutoSize = true;
            this.lbl_PageState.Location = new System.Drawing.Point(385, 8);
            this.lbl_PageState.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.lbl_PageState.Name = "lbl_PageState";
            this.lbl_PageState.Size = new System.Drawing.Size(35, 12);
            this.lbl_PageState.TabIndex = 19;
            this.lbl_PageState.Text = "状态:";
            // 
            // lbl_FlowNodeType
            // 
            this.lbl_FlowNodeType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_FlowNodeType.AutoSize = true;
            this.lbl_FlowNodeType.Location = new System.Drawing.Point(3, 36);
            this.lbl_FlowNodeType.Name = "lbl_FlowNodeType";
            this.lbl_FlowNodeType.Size = new System.Drawing.Size(83, 12);
            this.lbl_FlowNodeType.TabIndex = 22;
            this.lbl_FlowNodeType.Text = "流程节点类型:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "描述:";
            // 
            // bizActivityArguments1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.bizActivityArguments1, 6);
            this.bizActivityArguments1.Context = null;
            this.bizActivityArguments1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bizActivityArguments1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.bizActivityArguments1.IsReadOnlyMode = false;
            this.bizActivityArguments1.Location = new System.Drawing.Point(3, 207);
            this.bizActivityArguments1.Name = "bizActivityArguments1";
            this.bizActivityArguments1.Size = new System.Drawing.Size(729, 249);
            this.bizActivityArguments1.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "门户中URL:";
            // 
            // txtUrl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtUrl, 5);
            this.txtUrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtUrl.Location = new System.Drawing.Point(93, 179);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.ReadOnly = true;
            this.txtUrl.Size = new System.Drawing.Size(639, 21);
            this.txtUrl.TabIndex = 24;
            // 
            // BizUIActivityInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BizUIActivityInfo";
            this.Size = new System.Drawing.Size(735, 459);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox comBox_FlowNodeType;
        private ComboBox cmbPageState;
        private MultiLanguageEditorCtrl mulLan_Description;
        private Label lbl_UIPages;
        private ComboBox cmbBizPage;
        private Label lbl_PageState;
        private Label lbl_FlowNodeType;
        private Label label4;
        /// <summary>
        /// Parameter grid for the activity; DisplayArguments loads it and sets it read-only
        /// whenever the chosen page cannot be found.
        /// </summary>
        private PageParaInfoCtrl bizActivityArguments1;
        private Label label1;
        /// <summary>
        /// Read-only display of the activity's Url, written by DisplayArguments and by the
        /// parameter change handler.
        /// </summary>
        private TextBox txtUrl;
        #endregion
    }
}
