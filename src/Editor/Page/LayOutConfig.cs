/*
 * Internal constant paths to the page layout templates; each one begins with a backslash and uses
 * Windows path separators.
 */
namespace VALRELIO.Studio.Controls.Editor.Page
{
    static class LayOutConfig
    {
        public const string VmDir = @"\Templates\Page\Layout\VM";

        public const string ModelDefineDir = @"\Templates\Page\Layout\ModelDefine";

        public const string TemplateXmlPath = @"\Templates\Page\Layout\template.xml";

    }
}
