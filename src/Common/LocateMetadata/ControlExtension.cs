/*
 * Extension methods that attach or detach the metadata-locate behaviour on a control, using the
 * implementation that MetadataLocateFactory registers for the chosen style. Both methods default
 * to the hover pane.
 */
using VALRELIO.Studio.Common.Context;
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    internal static class ControlExtension
    {
        internal static void SetMetadataLocateStyle(this Control control, StyleConstructorType defaultStyle = StyleConstructorType.SuspensionPane,Func<Control,string> GetMetadataFullName = null)
        {
            // 正式环境直接退出
            if (StudioGlobalContext.CurrentEnv == StudioEnv.Publish)
                return;

            // The factory returns one shared instance per style, so removal must pass the same
            // style used when attaching, or it unhooks handlers from a different object.
            IMetadataLocate styleConstructor = MetadataLocateFactory.GetStyleConstructor(defaultStyle);
            styleConstructor.SetLocateMetadataStyle(control,GetMetadataFullName);
        }

        internal static void RemoveMetadataLocateStyle(this Control control, StyleConstructorType defaultStyle = StyleConstructorType.SuspensionPane)
        {
            // 正式环境直接退出
            if (StudioGlobalContext.CurrentEnv == StudioEnv.Publish)
                return;

            IMetadataLocate styleConstructor = MetadataLocateFactory.GetStyleConstructor(defaultStyle);
            styleConstructor.RemoveLocateMetadataStyle(control);
        }
    }
}
