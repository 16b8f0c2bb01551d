/*
 * Stores an entity relationship diagram as root metadata: a list of shapes, a list of lines
 * between them and a list of style settings, each a NoKeyNotifierList owned by the diagram. Shapes
 * carry an integer ID and the full name and type of the metadata they show, along with position,
 * size, color, collapse state, note text and their own config list. Lines refer to their end
 * shapes by those IDs rather than by object, and hold bend points placed relative to one end.
 * SetDirty is the one call here that reports a change on the diagram itself.
 */
using VALRELIO.Runtime.Metadata.Listener;

namespace VALRELIO.Runtime.Metadata.Model.Diagram
{
    /// <summary>
    /// 实体关系图的存储: 图形(实体、注释)、连线及其折点, 以及图的样式配置
    /// </summary>
    public class EntityDiagram : AbstractRootMetadataObject
    {
        /// <summary>
        /// The lists are created once in the constructor and exposed read-only, so callers edit
        /// their contents but never replace a list.
        /// </summary>
        private readonly NoKeyNotifierList<ShapeStorage> _shapes;
        private readonly NoKeyNotifierList<LineStorage> _lines;
        private readonly NoKeyNotifierList<DiagramConfig> _config;

        public EntityDiagram()
        {
            // Each list is given this diagram as its owner and its property name.
            _shapes = new NoKeyNotifierList<ShapeStorage>(this, "Shapes");
            _lines = new NoKeyNotifierList<LineStorage>(this, "Lines");
            _config = new NoKeyNotifierList<DiagramConfig>(this, "Config");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Diagram; }
        }

        public NoKeyNotifierList<ShapeStorage> Shapes
        {
            get { return _shapes; }
        }

        public NoKeyNotifierList<LineStorage> Lines
        {
            get { return _lines; }
        }

        public NoKeyNotifierList<DiagramConfig> Config
        {
            get { return _config; }
        }

        /// <summary>
        /// 告知监听者图已修改(图形的变化不经本对象的属性)
        /// </summary>
        public void SetDirty()
        {
            // Always reports the name Shapes, with null as the old value and the shapes list as
            // the new one, whatever part of the diagram changed.
            OnPropertyChanged("Shapes", null, _shapes);
        }
    }

    /// <summary>
    /// 样式配置项
    /// </summary>
    public class DiagramConfig : ValueChangeNotifier
    {
        /// <summary>
        /// Nothing here keeps keys unique within a config list.
        /// </summary>
        private string _key;
        private string _value;
        private bool _isSystem;

        public string Key
        {
            get { return _key; }
            set { SetValue(ref _key, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public bool IsSystem
        {
            get { return _isSystem; }
            set { SetValue(ref _isSystem, value); }
        }
    }

    /// <summary>
    /// 图形: 所示元数据(MetadataFullName, 类型 MetadataType), 位置、大小、背景色、折叠, 注释的文字
    /// </summary>
    public class ShapeStorage : ValueChangeNotifier
    {
        /// <summary>
        /// Lines refer to shapes by this value through StartShape and EndShape; nothing here
        /// assigns it or checks that it is unique.
        /// </summary>
        private int _id;
        private string _metadataFullName;
        /// <summary>
        /// The metadata type is free text kept next to the full name; nothing here checks it
        /// against the model.
        /// </summary>
        private string _metadataType;
        private int _x;
        private int _y;
        private int _width;
        private int _height;
        private int _bgColor;
        private bool _collapsed;
        private string _text;
        private readonly NoKeyNotifierList<DiagramConfig> _config;

        public ShapeStorage()
        {
            // Per-shape settings live in a separate list owned by the shape, not in the diagram's
            // Config.
            _config = new NoKeyNotifierList<DiagramConfig>(this, "Config");
        }

        public int ID
        {
            get { return _id; }
            set { SetValue(ref _id, value); }
        }

        public string MetadataFullName
        {
            get { return _metadataFullName; }
            set { SetValue(ref _metadataFullName, value); }
        }

        public string MetadataType
        {
            get { return _metadataType; }
            set { SetValue(ref _metadataType, value); }
        }

        public int X
        {
            get { return _x; }
            set { SetValue(ref _x, value); }
        }

        public int Y
        {
            get { return _y; }
            set { SetValue(ref _y, value); }
        }

        public int Width
        {
            get { return _width; }
            set { SetValue(ref _width, value); }
        }

        public int Height
        {
            get { return _height; }
            set { SetValue(ref _height, value); }
        }

        public int BgColor
        {
            get { return _bgColor; }
            set { SetValue(ref _bgColor, value); }
        }

        public bool Collapsed
        {
            get { return _collapsed; }
            set { SetValue(ref _collapsed, value); }
        }

        public string Text
        {
            get { return _text; }
            set { SetValue(ref _text, value); }
        }

        public NoKeyNotifierList<DiagramConfig> Config
        {
            get { return _config; }
        }
    }

    /// <summary>
    /// 连线: 两端图形的 ID, 两端的方向, 关系名(关联线), 折点
    /// </summary>
    public class LineStorage : ValueChangeNotifier
    {
        private int _id;
        private string _relationName;
        /// <summary>
        /// Holds a shape ID, not a list position; it is 0 until one is assigned.
        /// </summary>
        private int _startShape;
        private int _endShape;
        /// <summary>
        /// Orientations are free strings and are not checked here.
        /// </summary>
        private string _startOrientation;
        private string _endOrientation;
        private readonly NoKeyNotifierList<BendPointStorage> _bendPoints;

        public LineStorage()
        {
            // The list is owned by this line and created once; only its contents change.
            _bendPoints = new NoKeyNotifierList<BendPointStorage>(this, "BendPoints");
        }

        public int ID
        {
            get { return _id; }
            set { SetValue(ref _id, value); }
        }

        public string RelationName
        {
            get { return _relationName; }
            set { SetValue(ref _relationName, value); }
        }

        public int StartShape
        {
            get { return _startShape; }
            set { SetValue(ref _startShape, value); }
        }

        public int EndShape
        {
            get { return _endShape; }
            set { SetValue(ref _endShape, value); }
        }

        public string StartOrientation
        {
            get { return _startOrientation; }
            set { SetValue(ref _startOrientation, value); }
        }

        public string EndOrientation
        {
            get { return _endOrientation; }
            set { SetValue(ref _endOrientation, value); }
        }

        public NoKeyNotifierList<BendPointStorage> BendPoints
        {
            get { return _bendPoints; }
        }
    }

    /// <summary>
    /// 折点: 相对于起点图形或终点图形的偏移
    /// </summary>
    public class BendPointStorage : ValueChangeNotifier
    {
        /// <summary>
        /// False means the X and Y offsets are measured from the end shape.
        /// </summary>
        private bool _relativeToStartShape;
        private int _x;
        private int _y;

        public bool RelativeToStartShape
        {
            get { return _relativeToStartShape; }
            set { SetValue(ref _relativeToStartShape, value); }
        }

        public int X
        {
            get { return _x; }
            set { SetValue(ref _x, value); }
        }

        public int Y
        {
            get { return _y; }
            set { SetValue(ref _y, value); }
        }
    }
}
