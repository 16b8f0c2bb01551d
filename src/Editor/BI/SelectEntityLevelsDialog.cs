/*
 * Wraps EntityRelationSelectorCtrl in a modal dialog. The constructor loads the starting entity,
 * the selector reports how many nodes are ticked, and OK stays disabled until at least one is.
 * After OK the caller reads the chains and the selected entities straight from the selector.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 从实体出发, 沿多对一关系勾选作为粒度的实体; 每条勾选的关系链成为一个层次
    /// </summary>
    public partial class SelectEntityLevelsDialog : StudioForm
    {
        public SelectEntityLevelsDialog(IPersistentEntityInfo entity, StudioContext context)
        {
            InitializeComponent();
            btnOK.Enabled = false;
            // The context is given to the selector before ModelToEditor loads the entity.
            entityRelationSelectorCtrl1.Context = context;
            entityRelationSelectorCtrl1.ModelToEditor(entity);
        }

        public List<Dictionary<ChainNode, bool>> Many2OneChain
        {
            get { return entityRelationSelectorCtrl1.Many2OneChain; }
        }

        public Dictionary<string, IPersistentEntityInfo> SelectedEntities
        {
            get { return entityRelationSelectorCtrl1.SelectedEntities; }
        }

        private void entityRelationSelectorCtrl1_EntitySelectChanged(int selectedNodesCount)
        {
            btnOK.Enabled = selectedNodesCount > 0;
        }
    }

    /// <summary>
    /// 为实体维度添加层次: 与选择粒度相同, 从维度最细粒度的实体出发
    /// </summary>
    public class AddEntityLevelsDialog : SelectEntityLevelsDialog
    {
        public AddEntityLevelsDialog(IPersistentEntityInfo entity, StudioContext context)
            : base(entity, context)
        {
            // Only the title differs; selection and results behave as in the base dialog.
            Text = "添加层次";
        }
    }
}
