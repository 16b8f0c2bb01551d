/*
 * Holds the names of the resource libraries available to one object, each wrapped in an item.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Editor.Page.ResLib
{
    /// <summary>
    /// 一个对象可用的资源库名(SYS:名称 或 USER:名称)
    /// </summary>
    public class Reslibrary
    {
        public List<ReslibraryItem> Lib { get; } = new List<ReslibraryItem>();
    }

    public class ReslibraryItem
    {
        public string Name { get; set; }
    }
}
