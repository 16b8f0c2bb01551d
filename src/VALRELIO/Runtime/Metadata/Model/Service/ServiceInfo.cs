/*
 * Defines a service root object that holds its own operations and events. It returns them through
 * the descriptor's GetAll methods.
 */
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    public interface IServiceInfo : IRootMetadataObject, IServiceDescriptor
    {
    }

    /// <summary>
    /// 服务: 一组操作和事件
    /// </summary>
    public class ServiceInfo : AbstractRootMetadataObject, IServiceInfo
    {
        private readonly MetadataList<IOperationInfo> _operations;
        private readonly MetadataList<IEventInfo> _events;

        public ServiceInfo()
        {
            _operations = new MetadataList<IOperationInfo>(this, "Operations");
            _events = new MetadataList<IEventInfo>(this, "Events");
        }

        public override RootObjectType ObjectType
        {
            get { return RootObjectType.Service; }
        }

        public MetadataList<IOperationInfo> Operations
        {
            get { return _operations; }
        }

        public MetadataList<IEventInfo> Events
        {
            get { return _events; }
        }

        public IOperationInfo[] GetAllOperations()
        {
            // Returns only this service's own operations, in list order, as a new array on each
            // call, so editing the array leaves the list unchanged.
            return _operations.ToArray();
        }

        public IEventInfo[] GetAllEvents()
        {
            // Same as for operations: own events only, in a new array.
            return _events.ToArray();
        }
    }
}
