/*
 * Wizard dialog for creating a new project; ProjectInfo returns null here and is virtual so
 * derived wizards can expose the project being built.
 */
using VALRELIO.Studio.Controls.Common.Wizard;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.IStudio.Wizard.NewProject
{
	/// <summary>
	/// 新建研究项目向导
	/// </summary>
	public class NewProjectWizard : WizardDialog
	{
		/// <summary>
		/// 当前正在新建的研究项目信息
		/// </summary>
		public virtual ProjectBaseInfoContext ProjectInfo
		{
			get
			{
				return null;
			}
		}
	}
}
