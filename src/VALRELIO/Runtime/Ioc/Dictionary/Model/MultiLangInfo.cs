namespace VALRELIO.Runtime.Ioc.Dictionary.Model
{
    /// <summary>
    /// 一种语言(LangID 为语言文化的 LCID)的描述
    /// </summary>
    public class MultiLangInfo
    {
        public string LangID { get; set; }
        public string Desc { get; set; }
    }
}
