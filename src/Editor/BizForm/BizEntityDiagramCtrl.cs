/*
 * Shows a BizFormInfo as an entity diagram. The base class loads the form's stored diagram. If
 * that diagram has no shapes, the master entity's target entity and the target entity of each
 * detail entity are inserted to build an initial layout.
 */
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using VALRELIO.Studio.Controls.MetadataDiagram;
using VALRELIO.Runtime.Metadata.Model.Diagram;
using VALRELIO.Runtime.Metadata.Model.BizForm;


namespace VALRELIO.Studio.Controls.Editor.BizForm
{
    public class BizEntityDiagramCtrl : MetaDataDiagramCtrl
    {

        #region ModelToUI

        protected override void ModelToUI(object editorModel)
        {
            BizFormInfo bizFormInfo = editorModel as BizFormInfo;
            EntityDiagram diagram = bizFormInfo.Diagram;
            base.ModelToUI(diagram);
            // Builds the layout only for an empty diagram, so a saved layout is kept as it is.
            if (diagram.Shapes.Count == 0)
            {
                VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo masterEntity = (bizFormInfo.MasterEntity as BizEntityInfo).TargetEntity;
                List<VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo> detailEntities = new List<VALRELIO.Runtime.Metadata.Model.Entity.IPersistentEntityInfo>();
                // Detail entities are cast to BizEntityInfo to reach their TargetEntity.
                foreach (BizEntityInfo bizEntityInfo in bizFormInfo.MasterEntity.DetailEntities)
                {
                    detailEntities.Add(bizEntityInfo.TargetEntity);
                }
                this.InsertMasterEntityDiagram(masterEntity, detailEntities);

            }
        }

        #endregion
    }
}
