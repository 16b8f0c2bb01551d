/*
 * Updates metadata that depends on an entity when that entity changes. Create picks a handler by
 * the affected object's root type, Page or Query, keeps one instance per type in a static
 * dictionary, and reloads it on each call with the entity, the affected object and the studio
 * context. Callers then use the abstract hooks for a deleted entity, or for a property that was
 * renamed, retyped, re-aliased, made read-only, hidden or deleted. Subclasses read the stored
 * entity and affected object and can set IsUpdate; the generic subclass exposes the affected
 * object already cast to its own type.
 */
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using System.Collections.Generic;
using System.Globalization;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor
{
    /// <summary>
    /// 实体变更处理扩展
    /// <remarks>
    /// 处理实体映射元数据所依赖的元数据变化后相应的处理
    /// </remarks>
    /// </summary>
    public abstract class EntityChangedExt
    {
        /// <summary>
        /// 设计器上下文
        /// </summary>
        protected StudioContext Context;

        /// <summary>
        /// 移除实体处理
        /// </summary>
        /// <remarks>
        /// 移除实体元数据时处理与实体相关映射的元数据
        /// </remarks>
        public abstract void AfterDelEntity();
        /// <summary>
        /// 属性在实体元数据修改后处理
        /// </summary>
        /// <remarks>
        /// 修改实体属性的属性名称后，处理与该映射属性相关的映射元数据
        /// </remarks>
        public abstract void PropertyNameChanged(IPropertyInfo property, string oldName, string newName);
        /// <summary>
        /// 属性数据类型改变处理
        /// <remarks>
        /// 实体属性的数据类型改变时处理相关处理
        /// </remarks>
        /// </summary>
        public abstract void PropertyDataTypeChanged(IPropertyInfo property, DataType oldDataType, DataType newDataType);
        /// <summary>
        /// 属性备用名改变时处理
        /// </summary>
        /// <remarks>
        /// 当属性的备用名改变时，相关上下文需要作相应的处理
        /// </remarks>
        public abstract void AliasPropertyChanged(IPropertyInfo entityProperty, IMultilingualField mulField, ActionType actionType, Dictionary<CultureInfo, string> oldValue, Dictionary<CultureInfo, string> newValue);
        /// <summary>
        /// 处理实体属性变为只读相关上下文
        /// </summary>
        /// <remarks>
        /// 修改实体属性的只读时相关上下文变更的处理
        /// </remarks>
        public abstract void SetPropertyReadOnly(IPropertyInfo entityProperty);

        /// <summary>
        /// 处理实体属性变为可见相关上下文
        /// </summary>
        /// <remarks>
        /// 修改实体属性的可见时相关上下文变更的处理
        /// </remarks>
        public abstract void SetPropertyHidden(IPropertyInfo entityProperty);
        
        
        /// <summary>
        /// 实体属性被删除相关处理
        /// </summary>
        /// <remarks>
        /// 删除实体的属性触发相关上下文的处理
        /// </remarks>
        public abstract void DelProperty(IPropertyInfo property);

        /// <summary>
        /// 实体元数据
        /// </summary>
        protected EntityInfo Entity { get; private set; }

        /// <summary>
        /// 是否已经对应元数据进行再次更新
        /// </summary>
        public bool IsUpdate { get; protected set; }

        /// <summary>
        /// 影响的元数据对象
        /// </summary>
        protected IRootMetadataObject InfluceMetadata { get; private set; }

        /// <summary>
        /// 创建实体变更对象
        /// </summary>
        public static EntityChangedExt Create(StudioContext context, EntityInfo entity, IRootMetadataObject metadataObject)
        {
            // The first request for a root type builds its handler and caches it, so later calls
            // reuse that same object; a null metadataObject throws a NullReferenceException here
            // when ObjectType is read.
            if (!dict.ContainsKey(metadataObject.ObjectType))
            {
                EntityChangedExt entityChange = null;

                // Only Page and Query get a handler; for any other type entityChange stays null,
                // and that null is cached too, so Create returns null for that type on every call.
                switch (metadataObject.ObjectType)
                {
                    case RootObjectType.Page: entityChange = new EntityChangeToPageInfo(); break;
                    case RootObjectType.Query: entityChange = new EntityChangeToQueryInfo(); break;
                }

                dict.Add(metadataObject.ObjectType, entityChange);
            }

            // Because the instance is shared, this call replaces the entity, affected object and
            // context of any handler returned earlier for the same type.
            var entityChanged = dict[metadataObject.ObjectType];

            if (entityChanged != null)
            {
                // SetMetaData runs before Context is assigned, so an override of it still sees the
                // context from the previous call, or null on the first call.
                entityChanged.SetMetaData(entity, metadataObject);

                entityChanged.Context = context;
            }

            return entityChanged;
        }

        /// <summary>
        /// 设置实体元数据
        /// </summary>
        /// <remarks>
        /// 将实体元数据和需要处理的元数据对象传入处理类
        /// </remarks>
        public virtual void SetMetaData(EntityInfo entity, IRootMetadataObject metadataObject)
        {
            Entity = entity;
            InfluceMetadata = metadataObject;
            // Resetting IsUpdate stops a reused handler from reporting an update that was made for
            // an earlier entity or object.
            IsUpdate = false;
        }

        /// <summary>
        /// Keyed by RootObjectType and shared by all callers; it holds one handler, or null, per
        /// type once that type has been requested.
        /// </summary>
        private static Dictionary<RootObjectType, EntityChangedExt> dict = new Dictionary<RootObjectType, EntityChangedExt>();
    }


    /// <summary>
    /// 封装了过滤为特殊元数据类型的实体变更服务抽象类
    /// </summary>
    /// <typeparam name="T">元数据类型</typeparam>
    public abstract class EntityChangedExt<T> : EntityChangedExt where T : IRootMetadataObject
    {
        /// <summary>
        /// 指定的元数据类型
        /// </summary>
        protected new T InfluceMetadata
        {
            get
            {
                // The value is cast on every read; if this handler holds an object that is not a
                // T, the cast throws InvalidCastException.
                return (T)base.InfluceMetadata;
            }
        }
    }
}
