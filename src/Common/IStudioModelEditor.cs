/*
 * Editor contract that moves data between a model and the editor, shows validation results with an
 * optional focused one, and has read-only and context settings.
 */
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Validation;

namespace VALRELIO.Studio.Controls.Common
{
    public interface IStudioModelEditor
    {
        bool IsReadOnlyMode { get; set; }
        StudioContext Context { get; set; }

        object EditorObject { get; }
        void ModelToEditor(object editModel);
        void EditorToModel();
        void SetValidationResult(ValidationResult[] validationResult, ValidationResult focusResult);
    }
}
