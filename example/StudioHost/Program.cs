using System;
using System.IO;
using System.Windows.Forms;

namespace StudioHost
{
    /// <summary>
    /// Stand-in for the studio shell that loads the controls library: opens a solution folder
    /// (first argument, default example/solution) and shows the navigator and the editors.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine("example", "solution"));
            Application.EnableVisualStyles();
            Application.Run(new MainForm(new HostSolution(folder)));
        }
    }
}
