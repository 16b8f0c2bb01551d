/*
 * Hosts a service's editor pages in a tab control and registers, for each metadata path, the tab
 * page that shows it. Operations and events each get their own tab, while four fixed paths all
 * point to the general info tab.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Studio.Controls.Editor.Service
{
    public partial class ServiceCtrl : TabContainerBaseCtrl
    {
        public ServiceCtrl()
        {
            InitializeComponent();
        }

        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            VALRELIO.Runtime.Metadata.Model.Service.IServiceInfo serviceModel =
                (VALRELIO.Runtime.Metadata.Model.Service.IServiceInfo)editorModel;

            // Operations and Events are cast to NotifierList only to read their object paths, so
            // any other collection type throws InvalidCastException.
            RegistTabPage(((NotifierList<string, IOperationInfo>)serviceModel.Operations).ObjectPath, tpOperationList);
            RegistTabPage(((NotifierList<string, IEventInfo>)serviceModel.Events).ObjectPath, tpEvent);
            RegistTabPage("/Name", tpServiceInfo);
            RegistTabPage("/FullName", tpServiceInfo);
            RegistTabPage("/Namespace", tpServiceInfo);
            RegistTabPage("/SysVersion", tpServiceInfo);
        }

        /// <summary>
        /// The base class reaches the tab control through this property.
        /// </summary>
        protected override TabControl TabContainer
        {
            get { return tcService; }
        }
    }
}
