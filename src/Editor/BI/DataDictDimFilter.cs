/*
 * Singleton filter that accepts data-dictionary dimensions. It requires the measure group's entity
 * to have an enum property whose type name refers to the dictionary named on the dimension's first
 * level.
 */
using System;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.Entity;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    public class DataDictDimFilter : AbstractDimFilter
    {
        private static readonly object lockFlag = new object();
        private static IGroupInfoDimFilter _Instance;
        /// <summary>
        /// Lazily creates the single instance with a double-checked lock; the private constructor
        /// keeps this the only way to get one.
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
                            _Instance = new DataDictDimFilter();
                        }
                    }
                }
                return _Instance;
            }
        }
        private DataDictDimFilter()
        { }

        protected override bool AcceptDimType(DimType dimType)
        {
            return DimType.DataDict == dimType;
        }

        /// <summary>
        /// Only the first level is inspected. It must be a data-dictionary level with a non-blank
        /// dictionary name, otherwise the dimension is rejected.
        /// </summary>
        protected override bool AcceptConditions(IGroupInfo groupInfo, IDimInfo dim)
        {
            IDataDictLevelInfo level = dim.LevelInfos[0] as IDataDictLevelInfo;
            if (level == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(level.DataDictFullName))
            {
                return false;
            }
            bool destinationExists = true;

            if (!ExistProperty(groupInfo.Entity, level.DataDictFullName))
            {
                destinationExists = false;
            }
            return destinationExists;
        }

        /// <summary>
        /// Only persistent or query properties of Enum basic type are tested, and the scan stops at
        /// the first match.
        /// </summary>
        private bool ExistProperty(IEntityInfo entity, string dataDicFullName)
        {
            if (entity == null || string.IsNullOrWhiteSpace(dataDicFullName))
            {
                return false;
            }
            var properties = entity.GetAllProperties();
            if (properties == null || properties.Length == 0)
            {
                return false;
            }
            bool exists = false;
            foreach (var property in properties)
            {
                if (base.AcceptPropertyType(property) && property.DataType.BasicType == BasicDataType.Enum)
                {
                    // The dictionary name must be followed directly by "#", at the start or the
                    // end of the type name. For dictionary "A.B", type "A.B#Color" matches by
                    // prefix, while "A.BC#Color" does not.
                    if (property.DataType.FullTypeName.StartsWith(dataDicFullName + "#") || property.DataType.FullTypeName.EndsWith(dataDicFullName + "#"))
                    {
                        exists = true;
                        break;
                    }
                }
            }
            return exists;
        }
    }
}
