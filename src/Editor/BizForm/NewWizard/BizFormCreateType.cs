namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    /// <summary>
    /// How the wizard starts a new form. ByTemplate is 0, so it is the default value.
    /// </summary>
    public enum BizFormCreateType
    {
        ByTemplate,

        CopyExistForm,

        SelectExistMetadata
    }
}
