namespace VALRELIO.Studio.Controls.Editor.BizForm.NewWizard
{
    /// <summary>
    /// How the wizard starts a new form. ByTemplate is 0, so it is the default value; NewForm and
    /// CreateByTemplate are other names for it.
    /// </summary>
    public enum BizFormCreateType
    {
        ByTemplate,
        NewForm = ByTemplate,
        CreateByTemplate = ByTemplate,

        CopyExistForm,

        SelectExistMetadata
    }
}
