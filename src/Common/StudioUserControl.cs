namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// Studio里面所有用到的UserControl，都应该继承自此类
    /// </summary>
    public class StudioUserControl : System.Windows.Forms.UserControl
    {
        public StudioUserControl()
            : base()
        {
            // Every studio control starts with this IME mode. Subclasses inherit it unless they
            // set their own.
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
        }
    }
}
