/*
 * Reuses the normal column editor, overriding only IsKeyColumn so every instance reports true.
 */
namespace VALRELIO.Studio.Controls.Editor.Table
{
    /// <summary>
    /// 主键列编辑器: 与普通列相同, 但名称只读、不可为空
    /// </summary>
    public class PrimaryColumnCtrl : NorColumnCtrl
    {
        protected override bool IsKeyColumn
        {
            get { return true; }
        }
    }
}
