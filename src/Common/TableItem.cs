/*
 * Holds a table's full name and whether it belongs to the current project, and shows only the
 * short name in list controls.
 */
using System.Linq;

namespace VALRELIO.Studio.Controls.Common
{
    public class TableItem
    {
        public TableItem(string fullName, bool currentProject)
        {
            FullName = fullName;
            CurrentProject = currentProject;
            // The part after the last dot: "dbo.Orders" gives "Orders", and a name without dots is
            // kept whole.
            Name = fullName.Split('.').Last();
        }

        public override string ToString()
        {
            return Name;
        }

        public string Name { get; set; }

        public string FullName { get; set; }

        public bool CurrentProject { get; set; }
    }
}
