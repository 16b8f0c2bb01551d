/*
 * Singleton filter that accepts time-duration-hierarchy dimensions whenever the measure group's
 * entity has at least one persistent or query property of DateTime basic type. It does not inspect
 * the levels beyond the base checks.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public class DateDimFilter : AbstractDimFilter
    {
        private static readonly object lockFlag = new object();
        private static IGroupInfoDimFilter _Instance;
        /// <summary>
        /// Lazily creates the single instance with a double-checked lock; the private constructor
        /// rules out other instances.
        /// </summary>
        public static IGroupInfoDimFilter Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (lockFlag)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new DateDimFilter();
                        }
                    }
                }
                return _Instance;
            }
        }
        private DateDimFilter()
        { }

        protected override bool AcceptDimType(DimType dimType)
        {
            return DimType.TimeDurationHierarchy == dimType;
        }

        /// <summary>
        /// The result depends only on the entity, so every time-duration dimension gets the same
        /// answer for a given group.
        /// </summary>
        protected override bool AcceptConditions(IGroupInfo groupInfo, IDimInfo dim)
        {
            bool destinationExists = true;

            if (!ExistDateTimeTypeProperty(groupInfo.Entity))
            {
                destinationExists = false;
            }

            return destinationExists;
        }

        /// <summary>
        /// Returns true at the first persistent or query DateTime property. A null entity or an
        /// empty property list gives false.
        /// </summary>
        private bool ExistDateTimeTypeProperty(IEntityInfo entity)
        {
            if (entity == null)
            {
                return false;
            }
            IPropertyInfo[] properties = entity.GetAllProperties();
            if (properties == null || properties.Length == 0)
            {
                return false;
            }
            bool exists = false;
            foreach (IPropertyInfo property in properties)
            {
                if (base.AcceptPropertyType(property) && property.DataType.BasicType == BasicDataType.DateTime)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }
    }
}
