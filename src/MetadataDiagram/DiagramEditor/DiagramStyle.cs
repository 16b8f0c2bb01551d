/*
 * Holds the look of a diagram entity: fonts, colours, border, corner rounding, shadow, dash and
 * header settings, plus a dictionary of extra parameters keyed by StyleParas. Fields start with
 * fixed defaults, and the constructor then overrides the header colour, gradient direction and
 * border colour. The per-member-type drawing helpers mostly ignore the type they are given:
 * GetColor, GetFont, GetContentAlign and GetIsDisplay return one value for every type, while
 * GetIcons and GetString vary with it. Assign copies part of this style into another one, and
 * NameDisplay is kept in the parameter dictionary rather than in a field of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.Resources.Cmd;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    /// <summary>
    ///实体外观 
    /// </summary>
    [Serializable]
    [DefaultProperty("AttributeColor")]
    public sealed class DiagramStyle:IDisposable
    {
        #region private fields
        //前景字体
        private Font font = new Font("宋体", 10.5F);
        private Font nameFont = new Font("宋体", 10.5F,FontStyle.Bold);
        private Font nameSpaceFont = new Font("宋体", 10.5F);
        private StringAlignment headAlign = StringAlignment.Center;
        
        //背景颜色
        private Color backgroundColor = Color.White;
        //前景颜色
        private Color foreColor = Color.Black;
        private Color nameSpaceColor = Color.Black;
        private Color nameColor = Color.Black;
        //边框颜色
        private Color borderColor = Color.Black;
        //边框宽度
        private int border = 1;
        //RoundingSize
        private int roundingSize = 10;

       

        //阴影Offset
        private Size shadowOffset = new Size(4, 4);
        //阴影颜色
        private Color shadowColor = Color.FromArgb(70, Color.Black);
        //虚线属性
        private float dashSize = 5F;

        private bool isDisplayNameSpace = true;

        private Color headColor = Color.White;

        #endregion

        /// <summary>
        /// Extra settings that have no field of their own, with untyped values; GetStyleParas
        /// returns null for a key that was never added.
        /// </summary>
        Dictionary<StyleParas, object> styleParas = new Dictionary<StyleParas, object>();

        /// <summary>
        /// Field initializers run before this body, so these assignments replace the initial header
        /// colour (White) and border colour (Black); without them gradientStyle would keep the
        /// enum's default value.
        /// </summary>
        public DiagramStyle()
            : base()
        {
            headColor = Color.FromArgb(211, 220, 239);
            gradientStyle = GradientStyle.Horizontal;
            borderColor = Color.FromArgb(113, 111, 100);
        }

        /// <summary>
        /// Copies only background colour, border width and border colour, plus every dictionary
        /// entry, into the given style and returns that same object; fonts, other colours, shadow
        /// and dash settings are not copied. Entries go through AddStyleParas, so keys the target
        /// already has are overwritten, keys only the target has are kept, and the same value
        /// objects are stored, not copies of them.
        /// </summary>
        public DiagramStyle Assign(DiagramStyle style)
        {
            style.BackgroundColor = BackgroundColor;
            style.Border = Border;
            style.BorderColor = BorderColor;
 
            foreach (StyleParas para in this.StyleParas.Keys)
            {
                style.AddStyleParas(para, styleParas[para]);
            }

            return style;        
        }

        public void Dispose()
        {

        }
        #region 图形绘制
        /// <summary>
        /// Returns foreColor whatever memberType is passed.
        /// </summary>
        public Color GetColor(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {

             return foreColor;
        }

        /// <summary>
        /// Returns the shared font object for every member type, so a caller that changes it
        /// changes it for the whole style.
        /// </summary>
        public Font GetFont(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {
   
                return font;
         
        }

        public ContentAlignment GetContentAlign(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {
 
            return ContentAlignment.MiddleLeft;
        }

        public bool GetIsDisplay(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {

            return true;
        }

        /// <summary>
        /// Properties take their icon from Resources, methods and events from images; any other
        /// type gets a new blank 13×13 bitmap on each call.
        /// </summary>
        public Image GetIcons(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {
            switch (memberType)
            {
                case ObjectMemberType.EntyityProperty:
                    return Resources.PublicProperty;
                case ObjectMemberType.EntyityMethod:
                    return images.Operation;               
                case ObjectMemberType.EntyityEvent:
                    return images.Event;                
                default:
                    return new Bitmap(13, 13);
              
            }
        }
        /// <summary>
        /// metaDataMember is dereferenced at once, so it must not be null. IconKey takes priority
        /// over the type: for example, IconKey "key" gives the primary-key image, while an empty
        /// key, or an unknown key such as "Other" on an EntyityMethod, falls back to the type-based
        /// icon (the operation image).
        /// </summary>
        public Image GetIcons(ObjectMemberType memberType, ObjectMember metaDataMember)
        {
            if (string.IsNullOrEmpty(metaDataMember.IconKey))
                return GetIcons(memberType);

            switch (metaDataMember.IconKey)
            {
                case "PersistentPropertyInfo":
                     return images.PersistenceProperty;                  
                case "LinkPropertyInfo":
                    return images.LinkProperty;
                case "PropertyInfo":
                    return images.UnPersistenceProperty;
                case "key":
                    return images.PrimaryKey;
                default:
                    return GetIcons(memberType);
            }

           
        }
        /// <summary>
        /// Returns the enum member's name, e.g. MetaData gives "MetaData".
        /// </summary>
        public string GetString(ObjectMemberType memberType = ObjectMemberType.MetaData)
        {
          return  memberType.ToString();
        }
        #endregion
        #region public properties
        public Font Font
        {
            get { return font; }
            set
            {
                font = value;               
            }
        }

        public Font NameFont
        {
            get { return nameFont; }
            set { nameFont = value; }
        }

        public Font NameSpaceFont
        {
            get { return nameSpaceFont; }
            set { nameSpaceFont = value; }
        }
        
          public StringAlignment HeadAlign
        {
            get { return headAlign; }
            set { headAlign = value; }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;               
            }
        }
        public Color NameSpaceColor
        {
            get { return nameSpaceColor; }
            set { nameSpaceColor = value; }
        }
        public Color NameColor
        {
            get { return nameColor; }
            set { nameColor = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;               
            }
        }

        /// <summary>
        /// Set to Horizontal by the constructor.
        /// </summary>
        private GradientStyle gradientStyle;

        public GradientStyle GradientStyle
        {
            get { return gradientStyle; }
            set { gradientStyle = value; }
        }

        public int Border
        {
            get { return border; }
            set { border = value; }
        }

        public int RoundingSize
        {
            get { return roundingSize; }
            set { roundingSize = value; }
        }

        /// <summary>
        /// Defaults to 4 pixels right and 4 down, drawn in black at alpha 70.
        /// </summary>
        public Size ShadowOffset
        {
            get { return shadowOffset; }
            set { shadowOffset = value; }
        }

        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

        /// <summary>
        /// Defaults to false; DashSize (5 by default) is a separate setting.
        /// </summary>
        private bool isBorderDashed;
        public bool IsBorderDashed
        {
            get { return isBorderDashed; }
            set
            {
                isBorderDashed = value;               
            }
        }

        public float DashSize
        {
            get { return dashSize; }
            set { dashSize = value; }
        }

        public bool IsDisplayNameSpace
        {
            get { return isDisplayNameSpace; }
            set { isDisplayNameSpace = value; }
        }

        public Color HeadColor
        {
            get { return headColor; }
            set { headColor = value; }
        }
        #endregion

        public Dictionary<StyleParas, object> StyleParas
        {
            get { return styleParas; }
        }

        /// <summary>
        /// Acts as an insert-or-replace, so setting a key twice keeps the last value instead of
        /// throwing as Dictionary.Add would on a duplicate key.
        /// </summary>
        public void AddStyleParas(StyleParas paraName, object value)
        {
            if (styleParas.ContainsKey(paraName))
            {
                styleParas[paraName] = value;
                return;
            }

            styleParas.Add(paraName, value);
        }

        /// <summary>
        /// A stored null and a missing key both give null, so callers cannot tell them apart.
        /// </summary>
        public  object GetStyleParas(StyleParas paraName)
        {
            if (styleParas.ContainsKey(paraName))
                return styleParas[paraName];

            return null;
        }   
        #region 杂项
        public NameDisplayMode NameDisplay
        {
            get
            {
                // With no stored value the name mode is used.
                object ret = GetStyleParas(DiagramEditor.StyleParas.NameDisplayMode);
                if (ret == null)
                    return NameDisplayMode.Name;

                // The value is turned into text and parsed, so either a stored NameDisplayMode or
                // a string naming one of its members works; any other text makes Enum.Parse throw.
                return (NameDisplayMode)Enum.Parse(typeof(NameDisplayMode),ret.ToString());
            }
            set
            {
                // Stores the enum value itself in the dictionary, and Assign copies it along with
                // the other entries.
                AddStyleParas(DiagramEditor.StyleParas.NameDisplayMode, value);
            }
        }
              
        #endregion


    }

}
