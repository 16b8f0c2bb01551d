/*
 * Holds a new project's base information and provides a wizard page for choosing modules to
 * import. ProjectBaseInfoContext raises PropertyChanged from every setter. Whenever DisplayName is
 * set, it regenerates Code from the short pinyin of the display name. NewIStudioProjectModulePage
 * fills its module tree when its data is initialized, using Filter. It shows and enables Back,
 * Finish and Cancel, and it exposes the checked nodes as its selection.
 */
using VALRELIO.Studio.Controls.Common.Wizard;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Studio.Controls.IStudio.Model;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.IStudio.Navigator;

namespace VALRELIO.Studio.Controls.IStudio.Wizard.NewProject
{
  public class ProjectBaseInfoContext:System.ComponentModel.INotifyPropertyChanged
  {
    private string _code;
    /// <summary>
    /// 编号
    /// </summary>
    public string Code {
      get {
        return _code;
      }set {
        _code = value;
        OnPropertyChanged("Code");
      }
    }

    private string _displayName;
    public string DisplayName {
      get {
        return _displayName;
      }
      set {
        _displayName = value;
        OnPropertyChanged("DisplayName");
      }
    }

    private string _description;
    /// <summary>
    /// 描述
    /// </summary>
    public string Description {
      get {
        return _description;
      }
      set {
        _description = value;
        OnPropertyChanged("Description");
      }
    }

    // Create the OnPropertyChanged method to raise the event
    private void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      // Assigning Code here re-enters this method with "Code", which stops there; any Code typed
      // earlier is overwritten on each DisplayName change.
      if (propertyName == "DisplayName")
      {
        IStudioPinyinService pinyinService = StudioServiceManager.GetService<IStudioPinyinService>();
        this.Code = pinyinService.GetShortPinyin(this.DisplayName);
      }
    }
    #region INotifyPropertyChanged Members
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    #endregion
  }
  /// <summary>
  /// 开始页
  /// </summary>
  public class NewIStudioProjectModulePage : InternalWizardPage
  {
    /// <summary>
    /// Passed to the tree builder in InitData; the setter only stores it, so a later change does
    /// not rebuild the tree.
    /// </summary>
    private NodeFilter _filter;
    /// <summary>
    /// Browsable(false) hides the property from the designer's property grid.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public NodeFilter Filter {
      get {
        return _filter;
      }
      set
      {
        _filter = value;
      }
    }

    public NewIStudioProjectModulePage()
    {
      InitializeComponent();
    }

    protected override void InitData()
    {
      moduleCtrl1.InitTreeData(new RemoteModuleTreeModelBuilder(_filter), NullModuleCtrlActionBuilder.Instance);
    }
    protected override void InitButtonState()
    {
      // Next is neither shown nor enabled, so Finish on this page completes the wizard.
      this.SetWizardButtonsVisible(WizardButtons.Back | WizardButtons.Finish | WizardButtons.Cancel);
      this.SetWizardButtonsEnabled(WizardButtons.Back | WizardButtons.Finish | WizardButtons.Cancel);
    }

    public INavigatorNode[] SelectedNodes
    {
      // Queried on each access, so the result reflects the tree's current check state.
      get { return this.moduleCtrl1.GetCheckedNodes(); }
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.moduleCtrl1 = new VALRELIO.Studio.Controls.IStudio.Navigator.ModuleCtrl();
      this.SuspendLayout();
      // 
      // Banner
      // 
      this.Banner.Subtitle = "选择需要编辑的模块进行导入";
      this.Banner.Title = "导入模块";
      // 
      // moduleCtrl1
      // 
      this.moduleCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.moduleCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
      this.moduleCtrl1.Location = new System.Drawing.Point(0, 49);
      this.moduleCtrl1.Name = "moduleCtrl1";
      this.moduleCtrl1.NodeCheckBoxEnabled = true;
      this.moduleCtrl1.Size = new System.Drawing.Size(432, 292);
      this.moduleCtrl1.TabIndex = 1;
      // 
      // NewIStudioProjectModulePage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.moduleCtrl1);
      this.Name = "NewIStudioProjectModulePage";
      this.Size = new System.Drawing.Size(432, 341);
      this.Controls.SetChildIndex(this.Banner, 0);
      this.Controls.SetChildIndex(this.moduleCtrl1, 0);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Tree of modules whose node check boxes are enabled, which makes SelectedNodes meaningful.
    /// </summary>
    private VALRELIO.Studio.Controls.IStudio.Navigator.ModuleCtrl moduleCtrl1;

    #endregion

  }
}
