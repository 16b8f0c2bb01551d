/*
 * Contract for objects that raise property, list and map change events and relay their children's
 * changes up the owner chain. NotifyEnabled gates all of these events. In ValueChangeNotifier,
 * pause calls nest, so each BeginPauseEvent needs a matching EndPauseEvent before events resume.
 */
namespace VALRELIO.Runtime.Metadata.Listener
{
    /// <summary>
    /// 值变更通知者: 自身及子对象的变更经 Fire* 方法逐级上报给所有者
    /// </summary>
    public interface IValueChangeNotifier
    {
        bool NotifyEnabled { get; }
        void BeginPauseEvent();
        void EndPauseEvent();

        event PropertyChangingHandler PropertyChanging;
        event PropertyChangedHandler MetadataPropertyChanged;
        event ListChangedEventHandler ListChanged;
        event MapChangedEventHandler MapChanged;

        void FirePropertyChanging(object sender, PropertyChangingArgs e);
        void FirePropertyChanged(object sender, PropertyChangedArgs e);
        void FireListChanged(object sender, ListChangedEventArgs e);
        void FireMapChanged(object sender, MapChangedEventArgs e);
    }
}
