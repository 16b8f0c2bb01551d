/*
 * The element and its shape are fixed when the event data is built, while Tag stays settable for
 * any extra data passed between handlers.
 */
using System;
using VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor.Diagram.Shapes;

namespace VALRELIO.Studio.Controls.MetadataDiagram.Core
{
    /// <summary>
    /// Despite its name, this handler carries ElementObjectEventArgs for any element kind, comments
    /// included.
    /// </summary>
    public delegate void EntityEventHandler(object sender, ElementObjectEventArgs e);

    /// <summary>
    /// 图中元素(实体、注释)的事件数据: 元素、所在图形, 以及附加的数据
    /// </summary>
    public class ElementObjectEventArgs : EventArgs
    {
        public ElementObjectEventArgs(IElementObject entity, Shape shape)
        {
            Entity = entity;
            Shape = shape;
        }

        public IElementObject Entity { get; private set; }
        public Shape Shape { get; private set; }
        /// <summary>
        /// This is the only settable member, so a handler can attach data after the event object is
        /// created.
        /// </summary>
        public object Tag { get; set; }
    }
}
