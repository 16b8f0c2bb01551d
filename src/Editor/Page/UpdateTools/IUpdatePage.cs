/*
 * A page update step with a description, plus update and check operations that each return a list
 * of strings.
 */
using System.Collections.Generic;

namespace VALRELIO.Studio.Controls.Editor.Page.UpdateTools
{
    internal interface IUpdatePage
    {
        string Description { get;}

        List<string> Update();

        List<string> CheckUpdate();
    }
}
