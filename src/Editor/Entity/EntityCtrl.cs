/*
 * Edits a persistent entity as a set of tabs, filling the tab pages other than the basic-info page
 * lazily the first time each is selected. ModelToUI associates the entity's model paths with the
 * tab page that edits them. A parent-entity change in the base-info control only sets a flag, and
 * the next tab switch acts on it by saving the UI to the model and reloading every editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Entity.Rules;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
    /// <summary>
    /// 表示一个用于编辑Entity的控件
    /// </summary>
    public partial class EntityCtrl : TabContainerBaseCtrl
    {
        /// <summary>
        /// Set by a parent-entity change, and cleared by ModelToUI and after the refresh on a tab
        /// switch.
        /// </summary>
        private bool _needRefreshUI = false;

        public EntityCtrl()
        {
            InitializeComponent();
            entityBaseInfoCtrl1.ParentEntityChanged += new EventHandler(entityBaseInfoCtrl1_ParentEntityChanged);
        }

        void entityBaseInfoCtrl1_ParentEntityChanged(object sender, EventArgs e)
        {
            _needRefreshUI = true;
        }

        protected override void ModelToUI(object editorModel)
        {
            //调用基类
            base.ModelToUI(editorModel);

            _needRefreshUI = false;
            // The cast throws if the editor model is not an IPersistentEntityInfo.
            IPersistentEntityInfo entity = (IPersistentEntityInfo)editorModel;

            //“编辑Entity”->Tab页：“属性”
            RegistTabPage(entity.Properties.ObjectPath, tpEntityProperty);
            // With no key object there is no ObjectPath to read, so the literal "/EntityKey" path
            // is registered instead, keeping key paths tied to the property tab.
            if (entity.EntityKey != null)
            {
                RegistTabPage((entity.EntityKey as IOwnerAware).ObjectPath, tpEntityProperty);
            }
            else
            {
                RegistTabPage("/EntityKey", tpEntityProperty);
            }

            //“编辑Entity”->Tab页：“操作”
            RegistTabPage(entity.Operations.ObjectPath, tpEntityOperation);

            //“编辑Entity”->Tab页：“事件”
            RegistTabPage(entity.Events.ObjectPath, tpEvents);

            //“编辑Entity”->Tab页：“基本信息”

            RegistTabPage("/FullName", tpEntityInfo);
            // Literal paths map the entity's own fields to the basic-info tab.
            RegistTabPage("/ParentEntity", tpEntityInfo);
            RegistTabPage("/IsAbstracted", tpEntityInfo);
            RegistTabPage("/ParentEntityName", tpEntityInfo);
            RegistTabPage("/Table", tpEntityInfo);
            RegistTabPage("/TableName", tpEntityInfo);
            RegistTabPage("/Name", tpEntityInfo);
            RegistTabPage("/Namespace", tpEntityInfo);
            RegistTabPage("/SysVersion", tpEntityInfo);

            //“编辑Entity”->Tab页：“规则”
            RegistTabPage(entity.Rules.ObjectPath, tpRules);
        }

        private void tcEntity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tcEntity.SelectedTab == tpEntityProperty)
            {
                LoadPage(tpEntityProperty, typeof(Entity.EntityPropertiesCtrl));
            }
            else if (this.tcEntity.SelectedTab == tpEntityOperation)
            {
                LoadPage(tpEntityOperation, typeof(Service.OperationsCtrl));
            }
            else if (this.tcEntity.SelectedTab == tpEvents)
            {
                LoadPage(tpEvents, typeof(Service.EventsCtrl));
            }
            else if (this.tcEntity.SelectedTab == tpRules)
            {
                LoadPage(tpRules, typeof(VALRELIO.Studio.Controls.Editor.EntityRule.EntityRulesCtrl));
            }
            // UIToModel keeps current edits before ModelToEditor reloads every editor, so open
            // pages reflect the new parent entity.
            if (_needRefreshUI)
            {
                UIToModel();
                ModelToEditor(EditorObject);
                _needRefreshUI = false;
            }
            // Applied after loading so that a page just created is also made read-only.
            if (this.IsReadOnlyMode)
            {
                this.SetReadOnly(true);
            }
        }

        private void LoadPage(TabPage tabPage, Type controlType)
        {
            // A page is filled only once; any existing control means the earlier editor is reused
            // on later selections.
            if (tabPage.Controls.Count == 0)
            {
                // The editor is built through its parameterless constructor.
                Control szCtrl = System.Activator.CreateInstance(controlType) as Control;
                if (szCtrl is IStudioModelEditor)
                {
                    ((IStudioModelEditor)szCtrl).IsReadOnlyMode = this.IsReadOnlyMode;
                }
                szCtrl.Dock = DockStyle.Fill;
                // Edits are saved to the model first, because ModelToEditor then reloads all
                // editors, including the new one.
                UIToModel();
                tabPage.Controls.Add(szCtrl);
                ModelToEditor(EditorObject);
            }
        }
        
        /// <summary>
        /// Gives the base class the tab control whose pages were registered.
        /// </summary>
        protected override TabControl TabContainer
        {
            get { return tcEntity; }
        }
    }
}
