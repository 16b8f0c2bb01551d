/*
 * Implementations expose one key and a sequence of MultiLangInfo entries, read-only through this
 * interface.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Ioc.Dictionary.Model;

namespace VALRELIO.Runtime.Ioc
{
    /// <summary>
    /// 运行时的数据字典(由字典服务提供, 不是元数据): 键及各语言的描述
    /// </summary>
    public interface IDictionary
    {
        string GuidKey { get; }
        IEnumerable<MultiLangInfo> MultiLangProperties { get; }
    }
}
