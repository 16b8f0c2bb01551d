/*
 * Hosts a two-pane activity editor: the left pane lists the form's activities and the right pane
 * shows a detail control for the selected one. ModelToUI must run first, because it stores the
 * model in both EditorObject and _BizForm and fills the list. Selecting an activity reuses or
 * creates a single detail control. When that control reports a new default activity, the list is
 * rebuilt and the new default is reselected. BizActivityInfoForDisplay wraps an activity with a
 * type label and equality by the wrapped activity.
 */
using System;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizActivity
{
    public partial class BizActivityEditor : StudioModelEditorBaseCtrl
    {
        private IBizFormInfo _BizForm;

        public BizActivityEditor()
        {
            InitializeComponent();
            bizActivityListCtrl1.BizActivityDeleted += new BizActivityDeletedEventHandler(bizActivityListCtrl1_BizActivityDeleted);
            bizActivityListCtrl1.BizActivitySelectIndexChanged += bizActivityListCtrl1_BizActivitySelectIndexChanged;
        }

        private void bizActivityListCtrl1_BizActivityDeleted()
        {
            // The cast relies on ModelToUI having set EditorObject to an IBizComponentInfo. The
            // pane is cleared only when no activity remains, so the detail control stays in place
            // while any activity is left.
            if (((IBizComponentInfo)EditorObject).Activities.Count == 0)
            {
                splitContainer1.Panel2.Controls.Clear();
            }
        }

        private void bizActivityListCtrl1_BizActivitySelectIndexChanged(object sender, BizFormListPropertyItemSelectIndexChangedEventArgs<IBizActivityInfo> e)
        {
            if (e == null || e.NewValue == null)
            {
                throw new Exception(string.Format("{0}.方法bizActivityListCtrl1_BizActivitySelectIndexChanged参数不能为null", Name));
            }
            BizActivityDetailCtrl detailCtrl = null;
            // Panel2 holds at most the one detail control, so it is reused across selections
            // rather than rebuilt each time.
            if (splitContainer1.Panel2.Controls.Count > 0)
            {
                detailCtrl = (BizActivityDetailCtrl)splitContainer1.Panel2.Controls[0];
            }
            else
            {

                // This uses _BizForm, so ModelToUI must have run before the first selection
                // arrives.
                detailCtrl = new BizActivityDetailCtrl(this._BizForm);

                splitContainer1.Panel2.Controls.Clear();
                if (detailCtrl != null)
                {
                    detailCtrl.Dock = DockStyle.Fill;
                    splitContainer1.Panel2.Controls.Add(detailCtrl);

                }
            }
            if (detailCtrl != null)
            {
                // Removing the handler before adding it keeps exactly one subscription on the
                // reused control. Without this, one default change would refresh the list once per
                // earlier selection.
                detailCtrl.DefaultActivityChanged -= detailCtrl_DefaultActivityChanged;
                detailCtrl.DefaultActivityChanged += detailCtrl_DefaultActivityChanged;

                detailCtrl.ModelToEditor(e.NewValue);

            }
            else
            {
                splitContainer1.Panel2.Controls.Clear();
            }

        }

        void detailCtrl_DefaultActivityChanged(IBizActivityInfo oldDefaultActivity, IBizActivityInfo newDefaultActivity)
        {
            if (_BizForm == null || newDefaultActivity == null)
            {
                UIUtils.ShowError("设置默认状态时发生错误！");
                return;
            }
            // Rebuilding the whole list updates the default marking on both the old and the new
            // default activity.
            bizActivityListCtrl1.ModelToEditor(_BizForm); //刷新整个列表
            bizActivityListCtrl1.SelectedActivity(newDefaultActivity);//选中新默认状态
        }


        protected override void ModelToUI(object editorModel)
        {
            // The same model is kept twice: EditorObject for the deletion check and _BizForm for
            // building detail controls and refreshing the list.
            EditorObject = editorModel;
            _BizForm = (IBizFormInfo)editorModel;
            if (editorModel is IBizComponentInfo)
            {
                bizActivityListCtrl1.ModelToEditor(editorModel);

            }

        }

    }

    public class BizActivityInfoForDisplay
    {
        private string UNKNOWNTYPENAME = "未知类型";
        private IBizActivityInfo _ActivityInfo;

        public IBizActivityInfo ActivityInfo
        {
            get
            {
                return _ActivityInfo;
            }
        }

        public BizActivityInfoForDisplay(IBizActivityInfo activity)
        {
            if (activity == null)
            {
                // With a null activity, ActivityInfo stays null and ActivityTypeName returns the
                // unknown-type label.
                return;
            }
            _ActivityInfo = activity;

        }

        public string ActivityTypeName
        {
            get
            {
                if (_ActivityInfo == null)
                {
                    return UNKNOWNTYPENAME;
                }



                return FormatActivityType(_ActivityInfo.ActivityType);

            }
        }

        /// <summary>
        /// Any enum value other than UIActivity or BackgroundActivity keeps the unknown-type label.
        /// </summary>
        private string FormatActivityType(BizActivityType type)
        {
            string typeStr = UNKNOWNTYPENAME;
            switch (type)
            {
                case BizActivityType.UIActivity:
                    typeStr = "界面";
                    break;
                case BizActivityType.BackgroundActivity:
                    typeStr = "后台";
                    break;
            }
            return typeStr;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is BizActivityInfoForDisplay))
            {
                return false;
            }
            BizActivityInfoForDisplay refModelInfo = (BizActivityInfoForDisplay)obj;
            if (refModelInfo == null)
            {
                return false;
            }

            // Wrappers are equal when they hold the same activity instance, so a fresh wrapper can
            // match an existing list item.
            return refModelInfo.ActivityInfo == this.ActivityInfo;
        }

        public override int GetHashCode()
        {
            if (ActivityInfo == null)
            {
                return base.GetHashCode();
            }
            // Delegating to the wrapped activity gives two wrappers of the same activity the same
            // hash, in line with Equals.
            return ActivityInfo.GetHashCode();
        }
    }





}
