/*
 * Diagram-side model of a metadata object. Every setter that changes a value, and every member
 * addition or clear, goes through OnModified, which marks the object dirty and raises Modified.
 * Clean only resets the flag. Members are kept in groups keyed by member type; a group is created
 * on first use and groups keep their insertion order. EntityObject and CommentObject only supply
 * the element type, and ObjectMember is a plain display row.
 */
using System;
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    /// <summary>
    /// 图中所示的元数据: 名称、命名空间、别名, 以及按类别(属性、方法、事件)分组的成员
    /// </summary>
    public abstract class MetadataObject : IElementObject
    {
        private string name;
        private string nameSpace;
        private string aliasName;
        private bool isDirty;
        /// <summary>
        /// A list of pairs instead of a dictionary keeps the groups in the order they were first
        /// added.
        /// </summary>
        private readonly List<KeyValuePair<ObjectMemberType, List<ObjectMember>>> groups = new List<KeyValuePair<ObjectMemberType, List<ObjectMember>>>();

        protected MetadataObject(string name)
        {
            this.name = name;
        }

        public event EventHandler Modified;

        public string Name
        {
            get { return name; }
            // Comparing first means assigning the same value neither marks the object dirty nor
            // raises Modified; the same holds for Namespace and AliasName.
            set { if (name != value) { name = value; OnModified(); } }
        }

        public string Namespace
        {
            get { return nameSpace; }
            set { if (nameSpace != value) { nameSpace = value; OnModified(); } }
        }

        public string AliasName
        {
            get { return aliasName; }
            set { if (aliasName != value) { aliasName = value; OnModified(); } }
        }

        public string FullName
        {
            // Namespace "A.B" with Name "C" gives "A.B.C"; a null or empty namespace gives just
            // the name.
            get { return string.IsNullOrEmpty(nameSpace) ? name : nameSpace + "." + name; }
        }

        public abstract ElementObjectType MetaDataType { get; }

        /// <summary>
        /// 成员分组, 按加入的顺序
        /// </summary>
        public IList<KeyValuePair<ObjectMemberType, List<ObjectMember>>> Groups
        {
            get { return groups; }
        }

        public bool IsDirty
        {
            get { return isDirty; }
        }

        public void Clean()
        {
            // No event is raised, so listeners are not told that the object became clean.
            isDirty = false;
        }

        public void ClearMember()
        {
            groups.Clear();
            OnModified();
        }

        public void AddGroup(ObjectMemberType memberType)
        {
            // Adding a type that already has a group does nothing, and this method never raises
            // Modified on its own.
            if (groups.FindIndex(g => g.Key == memberType) < 0)
                groups.Add(new KeyValuePair<ObjectMemberType, List<ObjectMember>>(memberType, new List<ObjectMember>()));
        }

        public void AddMember(ObjectMemberType memberType, ObjectMember member)
        {
            AddGroup(memberType);
            // The group exists because of the call above; Find returns a copy of the pair, but its
            // Value is the same list, so the member lands in the stored group.
            groups.Find(g => g.Key == memberType).Value.Add(member);
            OnModified();
        }

        protected void OnModified()
        {
            isDirty = true;
            // isDirty is set before the event, so handlers already see IsDirty as true.
            if (Modified != null) Modified(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 实体
    /// </summary>
    public class EntityObject : MetadataObject
    {
        public EntityObject(string name)
            : base(name)
        {
        }

        public EntityModifier Modifier { get; set; }

        public override ElementObjectType MetaDataType
        {
            get { return ElementObjectType.Entity; }
        }
    }

    /// <summary>
    /// 注释
    /// </summary>
    public class CommentObject : MetadataObject
    {
        public CommentObject(string name)
            : base(name)
        {
        }

        public override ElementObjectType MetaDataType
        {
            get { return ElementObjectType.Comment; }
        }
    }

    /// <summary>
    /// 元数据的成员(属性、方法、事件)的一行显示
    /// </summary>
    public class ObjectMember
    {
        public string Name { get; set; }
        public string AliasName { get; set; }
        public string ReturnType { get; set; }
        public string ArgStr { get; set; }
        public string IconKey { get; set; }
    }

    /// <summary>
    /// 元素类型的简称
    /// </summary>
    public static class ElementType
    {
        public const ElementObjectType Entity = ElementObjectType.Entity;
    }
}
