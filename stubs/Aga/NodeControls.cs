// Stand-in for the TreeViewAdv node controls (Aga.Controls.Tree.NodeControls), written from this project's
// callers: each control shows one part of a row (check box, icon, text, expanding mark) and reads or writes
// its value through the node's Tag property named by DataPropertyName.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public enum ImageScaleMode
    {
        Clip,
        ScaleDown
    }

    /// <summary>Tree columns are not used by the callers; ParentColumn only ever holds null.</summary>
    public class TreeColumn
    {
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    public class NodeControlValueEventArgs : EventArgs
    {
        public NodeControlValueEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }

        public object Value { get; set; }
    }

    /// <summary>One part of a tree row; the tree lays the visible controls out from left to right.</summary>
    public abstract class NodeControl : Component
    {
        public TreeViewAdv Parent { get; internal set; }

        public TreeColumn ParentColumn { get; set; }

        public int LeftMargin { get; set; }

        public event EventHandler<NodeControlValueEventArgs> IsVisibleValueNeeded;

        internal bool IsVisible(TreeNodeAdv node)
        {
            var args = new NodeControlValueEventArgs(node) { Value = true };
            if (IsVisibleValueNeeded != null)
                IsVisibleValueNeeded(this, args);
            return Convert.ToBoolean(args.Value);
        }

        internal abstract int MeasureWidth(TreeNodeAdv node);

        internal abstract void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, bool selected);
    }

    /// <summary>Reads its value from the node's Tag property DataPropertyName, or from ValueNeeded in VirtualMode.</summary>
    public abstract class BindableControl : NodeControl
    {
        public string DataPropertyName { get; set; }

        public bool VirtualMode { get; set; }

        public event EventHandler<NodeControlValueEventArgs> ValueNeeded;

        internal object GetValue(TreeNodeAdv node)
        {
            if (VirtualMode)
            {
                var args = new NodeControlValueEventArgs(node);
                if (ValueNeeded != null)
                    ValueNeeded(this, args);
                return args.Value;
            }
            PropertyInfo prop = GetProperty(node);
            return prop == null ? null : prop.GetValue(node.Tag, null);
        }

        internal void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo prop = GetProperty(node);
            if (prop != null && prop.CanWrite)
            {
                prop.SetValue(node.Tag, value, null);
                node.Tree.Invalidate();
            }
        }

        private PropertyInfo GetProperty(TreeNodeAdv node)
        {
            if (node.Tag == null || string.IsNullOrEmpty(DataPropertyName))
                return null;
            Type type = node.Tag.GetType();
            return type.GetProperty(DataPropertyName)
                ?? type.GetInterfaces().Select(i => i.GetProperty(DataPropertyName)).FirstOrDefault(p => p != null);
        }
    }

    /// <summary>A bindable control whose value the user may change, per node as IsEditEnabledValueNeeded says.</summary>
    public abstract class EditableControl : BindableControl
    {
        public bool EditEnabled { get; set; }

        public event EventHandler<NodeControlValueEventArgs> IsEditEnabledValueNeeded;

        internal bool CanEdit(TreeNodeAdv node)
        {
            if (!EditEnabled)
                return false;
            var args = new NodeControlValueEventArgs(node) { Value = true };
            if (IsEditEnabledValueNeeded != null)
                IsEditEnabledValueNeeded(this, args);
            return Convert.ToBoolean(args.Value);
        }
    }

    /// <summary>The node's text; F2 edits it in place, typing jumps to a matching node.</summary>
    public class NodeTextBox : EditableControl
    {
        // The tree draws rows through a scroll translation, which text drawing must keep.
        internal const TextFormatFlags Translate = TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.PreserveGraphicsClipping;

        public Font Font { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        internal Font GetFont()
        {
            return Font ?? Parent.Font;
        }

        internal string GetText(TreeNodeAdv node)
        {
            return Convert.ToString(GetValue(node));
        }

        internal override int MeasureWidth(TreeNodeAdv node)
        {
            return TextRenderer.MeasureText(GetText(node), GetFont()).Width + 2;
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, bool selected)
        {
            TextRenderer.DrawText(g, GetText(node), GetFont(), bounds, selected ? SystemColors.HighlightText : Parent.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | Translate);
        }
    }

    /// <summary>A check box bound to a CheckState or bool property; a click toggles it when editing is enabled.</summary>
    public class NodeCheckBox : EditableControl
    {
        private const int BoxSize = 13;

        internal override int MeasureWidth(TreeNodeAdv node)
        {
            return BoxSize + 1;
        }

        private CheckState GetState(TreeNodeAdv node)
        {
            object value = GetValue(node);
            if (value is CheckState)
                return (CheckState)value;
            return value is bool && (bool)value ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void Toggle(TreeNodeAdv node)
        {
            if (!CanEdit(node))
                return;
            bool check = GetState(node) != CheckState.Checked;
            object value = GetValue(node);
            SetValue(node, value is bool ? (object)check : (check ? CheckState.Checked : CheckState.Unchecked));
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, bool selected)
        {
            var box = new Rectangle(bounds.X, bounds.Y + (bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            CheckState state = GetState(node);
            if (state == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(g, box, ButtonState.Checked | ButtonState.Flat);
            else
                ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal));
        }
    }

    /// <summary>The node's image, scaled down to the row height in ScaleDown mode; no image takes no room.</summary>
    public class NodeIcon : BindableControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        private Size GetSize(TreeNodeAdv node, out Image image)
        {
            image = GetValue(node) as Image;
            if (image == null)
                return Size.Empty;
            int max = node.Tree.RowHeight;
            if (ScaleMode == ImageScaleMode.ScaleDown && image.Height > max)
                return new Size(Math.Max(1, image.Width * max / image.Height), max);
            return image.Size;
        }

        internal override int MeasureWidth(TreeNodeAdv node)
        {
            Image image;
            return GetSize(node, out image).Width;
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, bool selected)
        {
            Image image;
            Size size = GetSize(node, out image);
            if (image != null)
                g.DrawImage(image, new Rectangle(bounds.X, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
        }
    }

    /// <summary>A second icon that shows a state of the node; its image comes from ValueNeeded in VirtualMode.</summary>
    public class NodeStateIcon : NodeIcon
    {
    }

    /// <summary>Marks a node whose children are being fetched from the model.</summary>
    public class ExpandingIcon : NodeControl
    {
        internal override int MeasureWidth(TreeNodeAdv node)
        {
            return node.IsExpandingNow ? 16 : 0;
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, bool selected)
        {
            if (node.IsExpandingNow)
                TextRenderer.DrawText(g, "…", Parent.Font, bounds, Parent.ForeColor, TextFormatFlags.VerticalCenter | NodeTextBox.Translate);
        }
    }
}
