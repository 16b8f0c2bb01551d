/*
 * Defines one public string constant, PK_INDEX_PREFIX, with the value "PK_"; the class has no
 * other members or behavior.
 */
using System.Windows.Forms;


using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Service;

using VALRELIO.Runtime.Metadata.Model.Enumeration;

using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Utils
{
    public class TableEditorUtils
    {
        public const string PK_INDEX_PREFIX = "PK_";
    }
}
