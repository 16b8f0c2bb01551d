/*
 * Base class for the per-type property editor controls. BindModel stores the studio context, the
 * entity and the shared property wrapper, then calls ModelToUI so a subclass can fill its UI.
 * SetReadOnly and ModelToUI do nothing unless a subclass overrides them.
 */
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BizForm.BizEntity.BizProperty;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    internal class BizPropertyEditBaseCtrl : StudioUserControl
    {
        protected internal StudioContext _context;
        protected internal BizPropertyWrapper _bizPropertyWrapper;
        protected internal BizEntityInfo _bizEntityInfo;
        public void BindModel(StudioContext context, BizEntityInfo bizEntityInfo, BizPropertyWrapper bizPropertyWrapper)
        {
            _context = context;
            _bizPropertyWrapper = bizPropertyWrapper;
            _bizEntityInfo = bizEntityInfo;
            // ModelToUI runs last, after all three fields are set, so overrides can read them.
            ModelToUI();
        }

        public virtual void SetReadOnly(bool isReadOnly)
        {
        }

        protected virtual void ModelToUI()
        {
        }
    }
}
