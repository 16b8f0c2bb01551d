/*
 * Maps a root metadata object type to the WinForms control that edits it, building a new instance
 * per call. The method keeps no reference to the control it returns, so the caller owns it and is
 * responsible for disposing it. Every type except EntityIndex gets its own control class. The
 * three form kinds share one control class. An unmapped type fails immediately with a general
 * Exception rather than returning a default editor.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Controls.Editor.BizDim;
using VALRELIO.Studio.Controls.Editor.Poco;

namespace VALRELIO.Studio.Editor.Utils
{
    // GetEditor names every top-level editor, so it stands apart from the helpers that the
    // editors themselves use.
    public static partial class EditorUtils
    {
        /// <summary>
        /// Returns a fresh editor control for each call; EntityIndex deliberately yields null, and
        /// any type not listed throws.
        /// </summary>
        public static Control GetEditor(RootObjectType objectType)
        {
            RootObjectType rootType = objectType;
            // Each branch returns directly, so no case falls through into the next.
            switch (rootType)
            {
                case RootObjectType.Table:
                    {
                        return new Controls.Editor.Table.TableCtrl();
                    }
                case RootObjectType.Entity:
                    {
                        return new Controls.Editor.Entity.EntityCtrl();
                    }
                case RootObjectType.EntityIndex:
                    {
                        // Callers must check for null before adding the result to a form or
                        // container.
                        return null;
                    }
                case RootObjectType.Query:
                    {
                        return new Controls.Editor.Query.QueryCtrl();
                    }
                case RootObjectType.Service:
                    {
                        return new Controls.Editor.Service.ServiceCtrl();
                    }
                case RootObjectType.Page:
                    {
                        return new Controls.Editor.Page.PageCtrl();
                    }
                case RootObjectType.Enum:
                    {
                        return new Controls.Editor.Enumeration.EnumCtrl();
                    }
                case RootObjectType.NamedSql:
                    {
                        return new Controls.Editor.NamedSql.NamedSqlCtrl();
                    }
                case RootObjectType.Resource:
                    {                        
                        return new Controls.Editor.Resource.ResourceCtrl();
                    }
                case RootObjectType.Poco:
                    {
                        // PocoCtrl and BizDimensionCtrl come from namespaces imported at the top;
                        // the other editors are named by their full Controls path.
                        return new PocoCtrl();
                    }
                case RootObjectType.Packages:
                    {
                        return new Controls.Editor.Packages.PackagesCtrl();
                    }
                case RootObjectType.BizDimension:
                    {
                        return new BizDimensionCtrl();
                    }
                case RootObjectType.DataDict:
                    {
                        return new Controls.Editor.DataDict.DataDictCtrl();
                    }
                // These three form types share one editor control.
                case RootObjectType.BizForm:
                case RootObjectType.LargeBizForm:
                case RootObjectType.BizWorkFlow:
                    {
                        return new Controls.Editor.BizForm.BizFormEditor();
                    }
                case RootObjectType.BizDataType:
                    {
                        // BizDataType lives in the BizForm editor namespace but has its own
                        // control, separate from the shared form editor above.
                        return new Controls.Editor.BizForm.BizDataTypeEditor();
                    }
                case RootObjectType.MetadataDiagram:
                    {
                        // The diagram editor is the only one outside the Controls.Editor
                        // namespace.
                        return new Controls.MetadataDiagram.MetaDataDiagramCtrl();
                    }
                case RootObjectType.BIDimension:
                    {
                        return new Controls.Editor.BI.BIDimCtrl();
                    }
                case RootObjectType.BITheme:
                    {
                        return new Controls.Editor.BI.BIThemeCtrl();
                    }
                default:
                    {
                        // string.Format writes the enum member's name into the message, so the
                        // error names the exact unmapped type.
                        throw new Exception(string.Format("未定义类型为 [{0}] 的元数据的编辑器", objectType));
                    }
            }
        }
    }
}
