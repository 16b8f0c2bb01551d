namespace VALRELIO.Studio.Controls.Common.BizMetadataSelect.Preview
{
    partial class PreviewMetadataCtrl
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PreviewMetadataCtrl
            // 
            this.Name = "PreviewMetadataCtrl";
            this.Size = new System.Drawing.Size(339, 273);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
