using System;
using System.Collections;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.TreeProvider
{
    /// <summary>
    /// <see cref="ITreeProvider"/> that is used to populate TVOperationEvent's TreeView
    /// with operations and events defined ServiceManifest.
    /// </summary>
    public class OperationInfoProvider : VALRELIO.Studio.Controls.Common.Tree.AbstractTreeProvider
    {
        /// <summary>
        /// Return subset of objects defined within Service Manifest.
        /// </summary>
        /// <param name="parent">Object that further browsing is performed against.</param>
        /// <returns>Subset of objects within IServiceManifestInfo.</returns>
        public override IList GetChildren(Object parent)
        {
            // The tree runs from service descriptor to its operations, then from each operation to
            // its events.
            if (parent is Object[])
            {
                return (Object[]) parent;
            }
            else if (parent is IServiceDescriptor)
            {
                return ((IServiceDescriptor)parent).Operations;
            }
            else if (parent is IOperationInfo)
            {
                return ((IOperationInfo)parent).OperationEvents;
            }
            else
            {
                return new Object[] {};
            }
           
		}
		public override string GetLabel(object nodeElement, out string[] refProperties)
		{
			if(nodeElement is IOperationEventInfo)
			{
				// The event label is its name, so the tree watches that property to refresh the
				// node.
				refProperties = new string[]{"EventName"};
				IOperationEventInfo ei = (IOperationEventInfo)nodeElement;
				return ei.EventName;
			}
			// Elements other than operation events use the base label.
			return base.GetLabel (nodeElement, out refProperties);
		}
		/// <summary>
		/// Return name of image to be used to visualize given node.
		/// </summary>
		/// <param name="element">Node that needs to be visualized.</param>
		/// <returns>Name of the image that can be found in Images collection.</returns>
		public override string GetImageKey(Object element)
        {
            // Checks run in order; an entity is matched before service, operation or event.
            if (element is IPersistentEntityInfo)
            {
                return "Entity";
            }
            else if (element is IServiceInfo)
            {
                return "Service";
            }
            else if (element is IOperationInfo)
            {
                return "Operation";
            }
			else if(element is IOperationEventInfo)
			{
				return "OpEvent";
			}
			else
			{
				return "";
			}

		}
	}
}
