/*
 * Base form that sets ImeMode to Hangul and gives derived forms a check against characters not
 * allowed in file names.
 */
using System;
using System.Windows.Forms;
using System.IO;

using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Common
{
    public class StudioForm : Form
    {
        public StudioForm()
        {
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
        }

        /// <summary>
        /// 判断是否有名非法字符
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        protected bool IsEffectiveName(string input, out string invalidString)
        {
            invalidString = null;
            // Join inserts spaces between the characters and ' .' is appended, so space and dot
            // are rejected too; the first hit in that order is reported.
            string patterns = string.Join(" ", Path.GetInvalidFileNameChars()) + " .";
            foreach (char pattern in patterns)
            {
                if (input.IndexOf(pattern) > -1)
                {
                    invalidString = pattern.ToString();
                    return false;
                }
            }
            return true;

        }

    }
}
