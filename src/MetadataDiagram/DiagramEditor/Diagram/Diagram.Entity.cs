/*
 * Supplies the bodies of the diagram's entity partial methods: an image-only button that adds an
 * entity shape at the given location, and a command that relates two entity shapes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Studio.Controls.MetadataDiagram.Core;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram
{
    /// <summary>
    /// 图中与实体元数据相关的命令: 选择实体加入图中, 在两个实体间建立关系
    /// </summary>
    public partial class Diagram
    {
        partial void AddEntityMenuItems(DynamicMenu menu, Point location)
        {
            menu.Add(new ToolStripButton("添加实体", Resources.NewEntity, (s, e) => MetadataDiagramUtils.AddEnityShape(this, location)) { DisplayStyle = ToolStripItemDisplayStyle.Image });
        }

        partial void AddRelationMenuItems(DynamicMenu menu, Shape[] selected)
        {
            // Offered only when exactly two shapes are selected and both hold entity metadata;
            // selected[0] is passed as the start shape.
            if (selected.Length == 2 && selected.All(s => s.MetaData.MetaDataType == ElementObjectType.Entity))
                menu.Add(new ToolStripMenuItem("建立关系", Resources.Association, (s, e) => MetadataDiagramUtils.CreateEnityConnection(this, selected[0], selected[1])));
        }
    }
}
