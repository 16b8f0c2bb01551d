/*
 * Base for helpers that attach a locate-metadata style to a WinForms control and then run a locate
 * command with a metadata full name read from that control. Subclasses supply the style, its
 * removal and the style type, and set _control and optionally _getMetadataFullName.
 * GetFullNameByControl resolves the name, and both ExecuteLocateMetadataCommand overloads pass it
 * to VSExtensionCmdCall, the second wrapped with a StudioContext in MetadataLocatedInfo.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Windows.Forms;
using Syncfusion.GridHelperClasses;
using System.Windows.Forms.Integration;

using VALRELIO.Studio.Controls;
using VALRELIO.Studio.Common;
using Microsoft.Win32;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;

using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using Microsoft.CSharp;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{

    #region Base Implementation
    public abstract class MetadataLocateBase : IMetadataLocate
    {
        protected System.Windows.Forms.Control _control;
        /// <summary>
        /// When set, this callback alone decides the name, whatever the control type.
        /// </summary>
        protected System.Func<System.Windows.Forms.Control, string> _getMetadataFullName = null;
        protected string[] _metadataBaseClass = new string[] { "VALRELIO.Runtime.Metadata.BaseTree", "VALRELIO.Runtime.Metadata.BaseEntity" };

        public abstract void SetLocateMetadataStyle(System.Windows.Forms.Control control, System.Func<System.Windows.Forms.Control, string> GetMetadataFullName = null);
        public abstract StyleConstructorType StyleType { get; }
        public abstract void RemoveLocateMetadataStyle(System.Windows.Forms.Control control);
        /// <summary>
        /// Without a callback, the name is a TextBox's text or, for a ComboBoxEdit, the
        /// FullTypeName of the selected DataType when its kind is Subprogram, Class, Structure or
        /// Cube. Any other control or kind gives an empty string.
        /// </summary>
        protected string GetFullNameByControl()
        {
            string fullName = string.Empty;
            if (_getMetadataFullName != null)
            {
                fullName = _getMetadataFullName(_control);
            }
            else
            {

                if (_control is System.Windows.Forms.TextBox)
                {
                    fullName = (_control as System.Windows.Forms.TextBox).Text;
                }
                else if (_control is DevExpress.XtraEditors.ComboBoxEdit)
                {
                    // SelectedItem should be a DataType here; a null or non-DataType item leaves
                    // the name empty.
                    var dataType = (_control as DevExpress.XtraEditors.ComboBoxEdit).SelectedItem as DataType;
                    if (dataType != null)
                    switch (dataType.BasicType)
                    {
                        case BasicDataType.Subprogram:
                        case BasicDataType.Class:
                        case BasicDataType.Structure:
                        case BasicDataType.Cube:
                            fullName = dataType.FullTypeName;
                            break;
                        default:
                            break;
                    }
                }
            }
            return fullName;
        }

        /// <summary>
        /// Defaults to locating by name, with the name resolved at call time.
        /// </summary>
        internal virtual void ExecuteLocateMetadataCommand(VSExtensionCommand defaultCommand = VSExtensionCommand.MetadataLocateByNameCmd)
        {
            VSExtensionCmdCall.ExecuteVSExtensionCommand(defaultCommand, GetFullNameByControl());
        }
        /// <summary>
        /// Like the overload above, but also sends the given StudioContext with the name.
        /// </summary>
        internal virtual void ExecuteLocateMetadataCommand(VALRELIO.Studio.Common.Context.StudioContext metadataContext, VSExtensionCommand defaultCommand = VSExtensionCommand.MetadataLocateByNameCmd)
        {
            var para = new MetadataLocatedInfo
            {
                MetadataFullName = GetFullNameByControl(),
                MetadataContext = metadataContext
            };
            VSExtensionCmdCall.ExecuteMetadataLocateExtensionCommand(defaultCommand, para);
        }
    }
    #endregion

}
