/*
 * Defines a business event that records, by name, the activity it belongs to.
 */
namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>
    /// 业务事件: 在业务活动(按名称)发生时发出
    /// </summary>
    public interface IBizEventInfo : IMetadataObject
    {
        string ActivityName { get; set; }
    }

    public class BizEventInfo : AbstractMetadataObject, IBizEventInfo
    {
        private string _activityName;

        /// <summary>
        /// Plain text; nothing here checks that an activity with this name exists.
        /// </summary>
        public string ActivityName
        {
            get { return _activityName; }
            set { SetValue(ref _activityName, value); }
        }
    }
}
