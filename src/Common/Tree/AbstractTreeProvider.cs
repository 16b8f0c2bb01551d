/*
 * Base tree provider that supplies the default label, image key, color and font for tree nodes and
 * leaves child retrieval to subclasses. Labels of metadata objects combine the name and the alias
 * localized for the context's culture, as the context's display mode chooses; other nodes use
 * ToString. Colors come from an optional delegate assigned from outside.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Engine;
using System.Collections;
using VALRELIO.Studio.Common.Context;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common;

namespace VALRELIO.Studio.Controls.Common.Tree
{
    public abstract class AbstractTreeProvider :  ITreeProvider
    {
        public static readonly string[] EmptyStrArray = new string[0];

        private StudioContext _context;

        #region Property

        public abstract IList GetChildren(object parentElement);

        public StudioContext Context
        {
            set { _context = value; }
            get { return _context; }
        }

        #endregion

        #region ITreeProvider Members
        protected AbstractTreeProvider(StudioContext context)
        {
            _context = context;
        }

        #region ITreeProvider 成员
        protected AbstractTreeProvider()
        {
        }
        /// <summary>
        /// The out array names the properties the label depends on: metadata objects report Name
        /// and Alias, other nodes report none.
        /// </summary>
        public virtual string GetLabel(object nodeElement, out string[] refProperties)
        {
            if (nodeElement != null && nodeElement is IMetadataObject)
            {
                refProperties = new string[] { "Name", "Alias" };
                string name = ((IMetadataObject)nodeElement).Name;
                IMultilingualField alias = ((IMetadataObject)nodeElement).Alias;
                // Without an alias or a context, the label falls back to the plain name.
                if (alias != null&&_context!=null)
                {
                    CultureInfo info = _context.CurrentCulture;

                    string localizedAlias = alias.GetValue(info);
                    switch (_context.DisplayModel)
                    {
                        case MetadataDisplayMode.AliasOnly:
                            // Example: name Order with an empty localized alias shows Order; with
                            // alias Sales Order, NameAndAlias shows Sales Order[Order].
                            return string.IsNullOrEmpty(localizedAlias) ? name : localizedAlias;
                        case MetadataDisplayMode.NameOnly:
                            return name;
                        case MetadataDisplayMode.NameAndAlias:
                            return string.IsNullOrEmpty(localizedAlias) ? name : localizedAlias + "[" + name + "]";
                    }
                }

                // A display mode outside the three cases also ends here and shows the name.
                return name;
            }

            refProperties = EmptyStrArray;
            // A null node gives an empty label rather than throwing.
            return nodeElement != null ? nodeElement.ToString() : string.Empty;
        }

        public virtual string GetImageKey(object nodeElement, out string[] refProperties)
        {
            refProperties = new string[0];
            // Subclasses that only need a key can override the single-argument overload; this one
            // reports no dependent properties.
            return GetImageKey(nodeElement);
        }

        public virtual string GetImageKey(object nodeElement)
        {
            return string.Empty;
        }

        /// <summary>
        /// 支持外部直接设置FroeColor逻辑
        /// </summary>
        public GetForeColorDelegate ExternalGetForeColor { get; set; }

        public virtual Color GetForeColor(object nodeElement)
        {
            if (ExternalGetForeColor != null)
            {
                return ExternalGetForeColor(nodeElement);
            }
            else
            {
                // NullColor is the default Color struct, returned when no delegate is set.
                return NullColor;
            }

            
        }

        public static readonly Color NullColor=new Color();
        /// <summary>
        /// One shared Font instance is returned for every node unless GetFont is overridden.
        /// </summary>
        protected static readonly Font DefaultFont = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

        public virtual Font GetFont(object nodeElement)
        {
            return DefaultFont;
        }

        public ImageList Images { get; set; }
        #endregion


        #endregion
    }

}
