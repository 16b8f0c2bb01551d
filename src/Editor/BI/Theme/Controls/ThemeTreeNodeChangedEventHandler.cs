/*
 * Notification that carries the changed tree node, untyped, with its IGroupInfo.
 */
using System;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Theme.Controls
{
    public delegate void ThemeTreeNodeChangedEventHandler(Object node, IGroupInfo groupInfo);
}
