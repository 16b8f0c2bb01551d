/*
 * Picks the editor control for whatever is selected in the form editor tree and caches one control
 * per kind of selection. A group node from BizFormEditorTreeProvider is matched by its Name
 * against that provider's title constants, and a model object is matched by the metadata interface
 * it implements. Each private getter creates its control on the first request and returns that
 * same instance afterwards, so one control serves every model of its kind. GetEditCtrl only
 * chooses the control and never passes the model to it, so loading the model into the control is
 * left to the caller.
 */
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    class BizFormEditorFactory
    {
        #region 缓存变量
        /// <summary>
        /// One cache slot per kind of editor. Each slot stays null until its getter first runs and
        /// is never cleared here.
        /// </summary>
        StudioModelEditorBaseCtrl _baseInfoCtrl;
        StudioModelEditorBaseCtrl _entityDiagramCtrl;
        StudioModelEditorBaseCtrl _bizEntityCtrl;
        StudioModelEditorBaseCtrl _pageCtrl;
        StudioModelEditorBaseCtrl _custompageCtrl;
        StudioModelEditorBaseCtrl _activityCtrl;
        StudioModelEditorBaseCtrl _eventCtrl;
        StudioModelEditorBaseCtrl _authCtrl;
        #endregion

        #region 公开的方法
        /// <summary>
        /// Returns null for a null model and for anything it cannot match. For example, a node
        /// named TITLE_ENTITY returns the entity diagram control, which is built on the first such
        /// call and reused after that.
        /// </summary>
        public StudioModelEditorBaseCtrl GetEditCtrl(object model)
        {
            if (model == null)
                return null;

            // Group nodes are tested before the interface checks. A node whose name is not one of
            // the five titles tested here, such as TITLE_PAGE, falls through to the final null.
            if (model is BizFormEditorNode)
            {
                BizFormEditorNode node = (BizFormEditorNode)model;
                if (node.Name == BizFormEditorTreeProvider.TITLE_BASE)
                    return GetBaseInfoCtrl();
                else if (node.Name == BizFormEditorTreeProvider.TITLE_ENTITY)
                    return GetEntityDiagramCtrl();
                else if (node.Name == BizFormEditorTreeProvider.TITLE_ACTIVITY)
                    return GetActivityCtrl();
                else if (node.Name == BizFormEditorTreeProvider.TITLE_EVENT)
                    return GetEventCtrl();
                else if (node.Name == BizFormEditorTreeProvider.TITLE_AUTH)
                    return GetAuthCtrl();
            }
            else 
            {
                // The interface tests run in order and the first match wins, so an object that
                // implemented both IBizEntityInfo and IBizPageInfo would get the entity control.
                if (model is VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)
                {
                    VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo bizEntity = (VALRELIO.Runtime.Metadata.Model.BizForm.IBizEntityInfo)model;
                    return GetBizEntityCtrl();
                }
                else if (model is VALRELIO.Runtime.Metadata.Model.BizForm.IBizPageInfo)
                {
                    return GetPageCtrl();
                }
                else if (model is VALRELIO.Runtime.Metadata.Model.BizForm.IBizCustomPageInfo)
                {
                    return GetCustomPageCtrl();
                }
            }
            return null;
        }
        #endregion

        #region 私有的方法
        /// <summary>
        /// Each getter below follows the same pattern: it creates the control only when its slot is
        /// null, so later calls return the identical instance.
        /// </summary>
        private StudioModelEditorBaseCtrl GetBaseInfoCtrl()
        {
            if (_baseInfoCtrl == null)
            {
                _baseInfoCtrl = new BizFormInfoCtrl();
            }
            return _baseInfoCtrl;
        }

        private StudioModelEditorBaseCtrl GetEntityDiagramCtrl()
        {
            if (_entityDiagramCtrl == null)
            {
                _entityDiagramCtrl = new BizEntityDiagramCtrl();
            }
            return _entityDiagramCtrl;
        }

        private StudioModelEditorBaseCtrl GetBizEntityCtrl()
        {
            if (_bizEntityCtrl == null)
            {
                _bizEntityCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizEntityCtrl();
            }
            return _bizEntityCtrl;
        }

        private StudioModelEditorBaseCtrl GetPageCtrl()
        {
            if (_pageCtrl == null)
            {
                _pageCtrl = new BizFormPageEditor();
            }
            return _pageCtrl;
        }

        private StudioModelEditorBaseCtrl GetCustomPageCtrl()
        {
            if (_custompageCtrl == null)
            {
                _custompageCtrl = new CustomPageEditor();
            }
            return _custompageCtrl;
        }

        private StudioModelEditorBaseCtrl GetActivityCtrl()
        {
            if (_activityCtrl == null)
            {
                _activityCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.BizActivity.BizActivityEditor();
            }
            return _activityCtrl;
        }

        private StudioModelEditorBaseCtrl GetEventCtrl()
        {
            if (_eventCtrl == null)
            {
                _eventCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.BizEvent.BizEventEditor();
            }
            return _eventCtrl;
        }

        private StudioModelEditorBaseCtrl GetAuthCtrl()
        {
            if (_authCtrl == null)
            {
                _authCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.AuthItem.BizAuthItemEditor();
            }
            return _authCtrl;
        }
        #endregion
    }
}
