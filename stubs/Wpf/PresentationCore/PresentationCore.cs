// Stand-in for WPF's PresentationCore, written from this project's callers (GSQLEditorCtrl, ClipboardUtils): an
// element shows itself through a WinForms control, and the clipboard hands on to the WinForms clipboard.
namespace System.Windows
{
    public class UIElement
    {
        /// <summary>The WinForms control that shows this element inside an ElementHost.</summary>
        public Forms.Control HostedControl { get; protected set; }
    }

    public interface IDataObject
    {
        object GetData(string format);
    }

    public class DataObject : IDataObject
    {
        internal readonly Forms.IDataObject Data;

        public DataObject(string format, object data)
        {
            Data = new Forms.DataObject(format, data);
        }

        internal DataObject(Forms.IDataObject data)
        {
            Data = data;
        }

        public object GetData(string format)
        {
            return Data.GetData(format);
        }
    }

    public static class Clipboard
    {
        public static bool ContainsData(string format)
        {
            return Forms.Clipboard.ContainsData(format);
        }

        public static IDataObject GetDataObject()
        {
            Forms.IDataObject data = Forms.Clipboard.GetDataObject();
            return data == null ? null : new DataObject(data);
        }

        public static void SetDataObject(object data, bool copy)
        {
            DataObject dataObject = data as DataObject;
            Forms.Clipboard.SetDataObject(dataObject != null ? dataObject.Data : data, copy);
        }
    }
}

namespace System.Windows.Media
{
    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            Source = familyName;
        }

        public string Source { get; private set; }
    }
}
