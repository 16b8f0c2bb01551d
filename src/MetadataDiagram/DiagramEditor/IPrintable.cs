/*
 * Printing contract: draw onto a Graphics and report the printing area, for either everything or
 * only the selection, plus a print dialog and a background color.
 */
using System.Drawing;

namespace VALRELIO.Studio.Controls.MetadataDiagram.DiagramEditor
{
    public interface IPrintable
    {
        void Print(Graphics g, bool selectedOnly);

        RectangleF GetPrintingArea(bool selectedOnly);

        void ShowPrintDialog();

        System.Drawing.Color BackgroundColor { get;}
        
    }
}
