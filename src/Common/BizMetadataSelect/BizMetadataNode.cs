/*
 * Stands for one metadata object in the selection tree and keeps the design-time engine, so its
 * alias, description and object are fetched on first request and then reused. The base constructor
 * receives a null alias, so Alias is loaded from the engine unless it is set through the protected
 * setter.
 */
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect
{
    /// <summary>
    /// <see cref="BizMetadataSelectControl"/>中用到的Metadata节点的基类
    /// </summary>
    public class BizMetadataNode : MetadataNodeBase
    {
        public BizMetadataNode(IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType) : base(fullName, null)
        {
            _engine = engine;
            this.ObjectType = objectType;
        }

        /// <summary>
        /// With this constructor, ObjectType keeps the enum's default value.
        /// </summary>
        public BizMetadataNode(IMetadataDesigntimeEngine engine, string fullName) : base(fullName, null)
        {
            _engine = engine;
        }

        public IMetadataDesigntimeEngine Engine
        {
            get { return _engine; }
        }

        private IMetadataDesigntimeEngine _engine;

        private string _alias;
        /// <summary>
        /// Metadata显示名
        /// </summary>
        public override string Alias
        {
            get
            {
                // null means not loaded yet; a missing alias is cached as an empty string, so the
                // engine is asked once, in the culture current at that first read.
                if (_alias == null)
                {
                    IMultilingualField alias = _engine.GetMetadataAlias(this.FullName);
                    _alias = alias == null ? string.Empty : alias.GetValue(StudioGlobalContext.CurrentCulture);
                }
                return _alias;
            }
            protected set
            {
                _alias = value;
            }
        }

        public RootObjectType ObjectType { get; private set; }

        private string _description;
        /// <summary>
        /// Metadata说明
        /// </summary>
        public string Description
        {
            get
            {
                if (_description == null)
                {
                    IMultilingualField description = _engine.GetMetadataDescription(this.FullName);
                    _description = description == null ? string.Empty : description.GetValue(StudioGlobalContext.CurrentCulture);
                }
                return _description;
            }
        }

        private IRootMetadataObject _metadataObject;
        public IRootMetadataObject RequestMetadataObject()
        {
            // A null result is not remembered, so a missing object is looked up again on each
            // call.
            if (_metadataObject == null)
            {
                _metadataObject = _engine.TryGetObject(this.FullName);
            }
            return _metadataObject;
        }

        public override string ToString()
        {
            string name = this.Alias;
            // Alias 'Sport' with name 'WhatSport' gives 'Sport[WhatSport]'; this text drives
            // CompareTo ordering and the tree model's filter matching.
            return string.IsNullOrEmpty(name) ? this.Name : name + "[" + this.Name + "]";
        }
    }
}
