/*
 * Event data for diagram relationships; the relationship and delete flag are fixed in the
 * constructor, and delRelation defaults to false, so an event removes only the line unless the
 * caller asks for the metadata to be deleted as well.
 */
using System;

namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    public delegate void RelationshipEventHandler(object sender, RelationshipEventArgs e);

    /// <summary>
    /// 关系(连线)的事件数据; DelRelation 为真时移除连线的同时要删除元数据中的关系
    /// </summary>
    public class RelationshipEventArgs : EventArgs
    {
        public RelationshipEventArgs(Relationship relationship, bool delRelation = false)
        {
            Relationship = relationship;
            DelRelation = delRelation;
        }

        public Relationship Relationship { get; private set; }
        public bool DelRelation { get; private set; }
    }
}
