/*
 * A dialog that lists an entity's relations as checkable items, pre-checked where the relation's
 * full name is in existLines. Item i stands for relations[i], so SelectLinks and UnSelectLinks
 * split the same list by check state. IsCreateGeneralization exposes the extra checkbox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.MetadataDiagram
{
    /// <summary>
    /// 选择实体的哪些关系画成连线: 已画出的关系预先勾选; 取消勾选的关系其连线将被去掉
    /// </summary>
    public partial class dlgShowRelation : Form
    {
        /// <summary>
        /// Its order must match the list items, because the selection properties match them by
        /// index.
        /// </summary>
        private readonly List<IRelationInfo> relations;

        public dlgShowRelation(IPersistentEntityInfo entity, List<IRelationInfo> relations, List<string> existLines)
        {
            InitializeComponent();
            this.relations = relations;
            Text = string.Format("{0} 的关系", entity == null ? string.Empty : entity.Name);
            foreach (IRelationInfo relation in relations)
                lstRelations.Items.Add(DisplayText(relation), existLines != null && existLines.Contains(relation.FullName));
        }

        public bool IsCreateGeneralization
        {
            get { return chkGeneralization.Checked; }
            set { chkGeneralization.Checked = value; }
        }

        public List<IRelationInfo> SelectLinks
        {
            // The index-based Where pairs each relation with the list item at the same position.
            get { return relations.Where((r, i) => lstRelations.GetItemChecked(i)).ToList(); }
        }

        public List<IRelationInfo> UnSelectLinks
        {
            get { return relations.Where((r, i) => !lstRelations.GetItemChecked(i)).ToList(); }
        }

        private static string DisplayText(IRelationInfo relation)
        {
            // Without a source property the relation's full name is shown; otherwise the property
            // name and alias are combined as NameAndAlias, followed by the source and destination
            // entity names.
            string property = relation.SourceProperty == null ? relation.FullName
                : MetadataDiagramUtils.GetDisplayName(relation.SourceProperty.Name, relation.SourceProperty.Alias, Core.NameDisplayMode.NameAndAlias);
            return string.Format("{0}: {1} -> {2}", property, relation.SourceEntityName, relation.DestinationEntityName);
        }
    }
}
