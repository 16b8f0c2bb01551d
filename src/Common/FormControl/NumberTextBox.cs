/*
 * A TextBox that keeps its text a parseable decimal. It limits the digits after the point to
 * CountDot and, when EnableValidMinMaxValue is set, keeps the value between Minimum and Maximum.
 * Keystrokes are filtered in MaskDecimal and pasted text in WndProc. Both build the text that
 * would result and pass it to Validation, which reports problems through SetMsg as a red
 * background or an ErrorProvider message. Leaving the control clears that feedback. Value parses
 * Text on each read, and ValueChanged fires on every text change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace VALRELIO.Studio.Controls.Common.FormControl
{
    /// <summary>
    /// 功能:限定数字输入
    /// 说明:在DLL中验证的数字,仅支持子类综合,如果使用Set value方法不会判断数字的有效性
    /// </summary>
     public  class NumberTextBox : TextBox, ISupportInitialize
     {
         int countDot;
         decimal maxValue;
         decimal minValue;
         decimal _Value;
         private ErrorProvider errorProvider1;
         private System.ComponentModel.Container components = null;

         /// <summary>
         /// Off by default, so Minimum and Maximum are ignored until EnableValidMinMaxValue is set.
         /// </summary>
         private bool _ValidMinMaxValue = false;

         [DisplayName("小数点位数")]
         public int CountDot
         {
             get { return countDot; }
             set { countDot = value; }
         }
         [DisplayName("最大值")]
         public decimal Maximum
         {
             get { return maxValue; }
             set { maxValue = value; }
         }
         [DisplayName("最小值")]
         public decimal Minimum
         {
             get { return minValue; }
             set { minValue = value; }
         }
         [DisplayName("数值")]
         public decimal Value
         {
             // Returns 0 for empty or unparseable text, since TryParse leaves 0 on failure.
             get
             {
                 this._Value = 0;
                 decimal.TryParse(this.Text, out this._Value);
                 return this._Value;
             }
             set
             {
                 // Goes straight to Text without Validation, so out-of-range or over-precise
                 // values are accepted here.
                 this.Text = value.ToString();
             }
         }

         /// <summary>
         /// 数值改变(随文本改变); 绑定 Value 的数据源据此更新
         /// </summary>
         public event EventHandler ValueChanged;

         /// <summary>
         /// ValueChanged is raised for any Text change, including typing, paste and the Value
         /// setter, after the base TextChanged handlers run.
         /// </summary>
         protected override void OnTextChanged(EventArgs e)
         {
             base.OnTextChanged(e);
             if (ValueChanged != null)
                 ValueChanged(this, e);
         }

         public NumberTextBox()
         {
             // countDot still holds its default 0 while the constructor runs, so maxValue starts
             // at int.MaxValue.
             if (countDot == 0)
             {
                 maxValue = int.MaxValue;
             }
             else
             {
                 maxValue = decimal.MaxValue;
             }
             InitializeComponent();
         }
         //释放资源
         protected override void Dispose(bool disposing)
         {
             if (disposing && components != null)
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }
         private void InitializeComponent()
         {
             this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
             this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
             this.errorProvider1.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
             this.KeyPress += new KeyPressEventHandler(OnKeyPress);
             this.Leave += new EventHandler(NumberTextBox_Leave);
         }

         void NumberTextBox_Leave(object sender, EventArgs e)
         {
             SetMsg(ErroMsg.None);
         }
         void OnKeyPress(object sender,KeyPressEventArgs e)
         {
             NumberTextBox txt = (NumberTextBox)sender;
             // Read-only or disabled boxes skip filtering, so the base TextBox handles the key as
             // usual.
             if (!this.ReadOnly&&this.Enabled)
             {
                 MaskDecimal(e);
             }
         }
         /// <summary>
         /// 小数位验证
         /// </summary>
         void MaskDecimal(KeyPressEventArgs e)
         {
             // ASCII control codes for Ctrl+C, Ctrl+V, Ctrl+X, Ctrl+Z and backspace are let
             // through unchecked, and any shown error is cleared.
             if (e.KeyChar == (char)3 || e.KeyChar == (char)22 || e.KeyChar == (char)24 || e.KeyChar == (char)26
                 || e.KeyChar == (char)8)
             {
                 e.Handled = false;
                 SetMsg(ErroMsg.None);
                 return;
             }
             // Only digits, '.' when decimals are allowed and '-' when Minimum is negative are
             // accepted; any other key is blocked and the box turns red.
             if (Char.IsDigit(e.KeyChar) ||
                                 (e.KeyChar == '.' && countDot > 0)
                                 || (minValue < 0 && e.KeyChar == '-'))
             {
                 // When the whole text is selected it is cleared first, so the candidate built
                 // below is just the typed character.
                 if (this.SelectionLength == this.Text.Length && e.KeyChar != 22)
                     this.Text = null;

                 // A lone leading minus skips Validation, because "-" alone would not parse as a
                 // decimal.
                 if (e.KeyChar == '-' && (this.Text.Length == 0 || this.SelectionLength == this.Text.Length))
                 {
                     e.Handled = false;
                     return;
                 }

             }
             else
             {
                 e.Handled = true;
                 SetMsg(ErroMsg.ValidNumer);
                 return;
             }
             // Validates the text as it would be after the key replaces the selection. For
             // example, with CountDot 1, typing '4' at the end of "12.3" gives "12.34", which has
             // two decimals and is blocked.
             e.Handled = !Validation(this.Text.Substring(0, this.SelectionStart) + e.KeyChar.ToString()
                                                       + this.Text.Substring(this.SelectionStart + this.SelectionLength));
         }
         private bool ReplaceSelectionOrInsert(KeyPressEventArgs e,int len)
         {
             int start = this.SelectionStart;
             int selectionLen = this.SelectionLength;
             if (selectionLen > 0)//选择替换
             {
                 String str = this.Text.Remove(start, selectionLen);
                 str = str.Insert(start, e.KeyChar.ToString());
                 e.Handled = !Validation(str);
                 if (!e.Handled)
                     this.SelectionStart = start + 1;
                 return true;
             }                
             else if (selectionLen == 0 && this.SelectionStart > 0 && this.SelectionStart < len)//插入
             {
                 String str = this.Text;
                 if (e.KeyChar == (char)8)//退格
                 {
                     str = str.Remove(start - 1, 1);
                     e.Handled = !Validation(str);
                     if (!e.Handled)
                         this.SelectionStart = start - 1;
                 }
                 else
                 {
                     str = str.Insert(start, e.KeyChar.ToString());
                     if (!e.Handled)
                         this.SelectionStart = start + 1;
                 }
                 return e.Handled;
             }
             return false;
         }
         private const int WM_PASTE = 0x0302;  //粘贴
         /// <summary>
         /// 功能：屏蔽粘贴文本非法字符
         /// </summary>
         protected override void WndProc(ref Message m)//截获Windows消息
         {
             int msg = (int)m.Msg;
             // A text paste never reaches the base TextBox. Commas are removed, so "1,234.5"
             // becomes "1234.5", which is then spliced over the selection. The result is applied
             // with the caret at the end only if it passes Validation. Non-text clipboard data
             // falls through to base.WndProc.
             if (msg == WM_PASTE)
             {
                 IDataObject iData = Clipboard.GetDataObject();
                 if (iData.GetDataPresent(DataFormats.Text))
                 {
                     String text = ((String)iData.GetData(DataFormats.Text));
                     text = text.Replace(@",", @"");

                     String str = this.Text.Substring(0, this.SelectionStart) + text
                                  + this.Text.Substring(this.SelectionStart + this.SelectionLength);
                     if (Validation(str))
                     {
                         this.Text = str;
                         this.SelectionStart = str.Length;
                     }
                     return;
                 }
             }
             base.WndProc(ref m);
         }

         [DisplayName("启用验证数字大小")]
         public bool EnableValidMinMaxValue
         {
             set
             {
                 this._ValidMinMaxValue = value;
             }
             get 
             {
                 return this._ValidMinMaxValue;
             }
         }
         /// <summary>
         /// 功能:数值合法性验证,包括数字是不是超过规定范围
         /// </summary>
         /// <param name="str">str为文本框里面的字符串</param>
         private bool Validation(string str)
         {
             decimal result = 0;
             // Parsing uses the current culture, so this accepts whatever decimal.TryParse accepts
             // there.
             if (!decimal.TryParse(str, out result))
             {
                 SetMsg(ErroMsg.ValidNumer);
                 return false;
             }
             int i = str.IndexOf('.');
             // Counts decimals after the first '.'; a dot at position 0 skips this count.
             if (i > 0)
             {
                 if (str.Length - i - 1 > countDot)
                 {
                     SetMsg(ErroMsg.ValidNumer);
                     return false;
                 }
             }
             if (this._ValidMinMaxValue)
             {
                 if (result > maxValue)
                 {
                     SetMsg(ErroMsg.ValidMaxValue);
                     return false;
                 }
                 if (result < minValue)
                 {
                     SetMsg(ErroMsg.ValidMinValue);
                     return false;
                 }
                 // With no decimals allowed the value must also fit in int; on failure the
                 // matching bound is reset to the int limit before the message is shown.
                 if (countDot == 0 && result > int.MaxValue)
                 {
                     maxValue = int.MaxValue;
                     SetMsg(ErroMsg.ValidMaxValue);
                     return false;
                 }
                 if (countDot == 0 && result < int.MinValue)
                 {
                     minValue = int.MinValue;
                     SetMsg(ErroMsg.ValidMaxValue);
                     return false;
                 }
             }
            
             SetMsg(ErroMsg.None);
             return true;
         }
        /// <summary>
        /// 功能:根据具体情况显示文本相应的提示消息
        /// </summary>
        /// <param name="msg">枚举类型的错误信息</param>
         private void SetMsg(ErroMsg msg)
         {
             // A parse or decimal-count failure only turns the box red and sets no message text.
             // The max and min cases show the current bound in the ErrorProvider text, and None
             // clears both the message and the colour.
             switch (msg)
             {
                 case ErroMsg.None:
                     errorProvider1.SetError(this, "");
                     this.ResetBackColor();
                     break;
                 case ErroMsg.ValidNumer:
                     this.BackColor = Color.Red;
                      break;
                 case ErroMsg.ValidMaxValue:
                     errorProvider1.SetError(this, "不允许超过最大值:"+maxValue);
                     break;
                 case ErroMsg.ValidMinValue:
                     errorProvider1.SetError(this, "不允许小于最小值:"+minValue);
                     break;
             }
         }
         enum ErroMsg
         {
             None,
             ValidNumer,
             ValidMaxValue,
             ValidMinValue
         }
         /// <summary>
         /// ISupportInitialize members do nothing here, so designer calls to them have no effect.
         /// </summary>
         public void BeginInit()
         {
         }

         public void EndInit()
         {
         }
     }
}
