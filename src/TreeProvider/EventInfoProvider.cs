using System;
using System.Collections;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    /// <summary>
    /// <see cref="ITreeProvider"/> that is used to populate a TreeView
    /// with events defined in service descriptors.
    /// </summary>
    public class EventInfoProvider : AbstractTreeProvider
    {
		/// <summary>
		/// Return name of image to be used to visualize given node.
		/// </summary>
		/// <param name="element">Node that needs to be visualized.</param>
		/// <returns>Name of the image that can be found in Images collection.</returns>
		public override string GetImageKey(Object element)
        {
			// The order of checks decides the icon when an element implements both interfaces; an
			// entity wins over an event.
			if (element is IPersistentEntityInfo)
			{
				return "Entity";
			}
			else if (element is IEventInfo)
			{
				return "Event";
			}
			else
			{
				// An empty key means the node is shown without an image.
				return "";
			}

		}


        /// <summary>
        /// Parent can be a service descriptor or an array of objects.
        /// </summary>
        /// <param name="parent"></param>
        /// <returns>list of events to show</returns>
        public override IList GetChildren(Object parent) {
            // An object array is handed back as it is, so callers can supply an arbitrary root set
            // of nodes.
            if (parent is Object[])
            {
                return (Object[])parent;
            }
            else if (parent is IServiceDescriptor)
            {
                return ((IServiceDescriptor)parent).Events;
            }
            else {
                // Unknown parents get an empty list rather than null, so they show as leaves.
                return new Object[] { };
            }
        }

		
	}
}
