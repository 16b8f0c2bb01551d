namespace VALRELIO.Runtime.Metadata.Model.UI
{
    public static class PageUtils
    {
        /// <summary>
        /// 建继承父页的子页(见 PageInfo.CreateChildPage)
        /// </summary>
        public static PageInfo CreateChildPage(PageInfo parentPage, string fullName)
        {
            return parentPage.CreateChildPage(fullName);
        }

        /// <summary>
        /// 去掉资源名的 SYS:/USER: 前缀, 得到资源目录下的相对路径(以 \ 开头), 如 SYS:Border.vm → \Border.vm
        /// </summary>
        public static string ReplaceResPrefix(string resName)
        {
            if (string.IsNullOrEmpty(resName)) return resName;
            string name = resName.StartsWith("SYS:") ? resName.Substring(4) : resName.StartsWith("USER:") ? resName.Substring(5) : resName;
            return name.StartsWith("\\") ? name : "\\" + name;
        }

        /// <summary>
        /// 首字母大写, 如 middle → Middle
        /// </summary>
        public static string ToUpperFirst(string text)
        {
            return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
