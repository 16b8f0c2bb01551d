/*
 * Lets a tabbed editor bring the right tab forward when validation focuses on an error. Derived
 * controls register model path prefixes against tab pages and expose their TabControl through
 * TabContainer. SetValidationResult then selects the first page whose prefix matches the focused
 * result's key, before passing the results on to the base editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VALRELIO.Runtime.Validation;

namespace VALRELIO.Studio.Controls.Common
{
    /// <summary>
    /// <see cref="TabContainerBaseCtrl"/> 带有TabContainer的控件基类
    /// </summary>
    public class TabContainerBaseCtrl:StudioModelEditorBaseCtrl
    {
        private readonly Dictionary<string, TabPage> _modelPathContainer;
        public TabContainerBaseCtrl()
        {
            _modelPathContainer = new Dictionary<string, TabPage>();
            Disposed += (a, b) 
                => ModelPathMapping.Clear();
        }

        public override void SetValidationResult(ValidationResult[] results, ValidationResult focusResult)
        {
            //模型校验结果定位TabPage
            string key = null;
            if (focusResult != null)
                key = focusResult.ValidationUri.Key;

            if (!string.IsNullOrEmpty(key))
            {
                key = key.ToLower();

                foreach (KeyValuePair<string, TabPage> valuePair in _modelPathContainer)
                {
                    // Matching is a case-insensitive prefix test, and the loop stops at the first
                    // hit in dictionary enumeration order, so a key /namespace/x matches both
                    // /Name and /Namespace.
                    if (key.StartsWith(valuePair.Key.ToLower()))
                    {
                        this.TabContainer.SelectedTab = valuePair.Value;
                        break;
                    }
                }
            }

            base.SetValidationResult(results, focusResult);
        }

        protected virtual TabControl TabContainer
        {
            get{return null;}
        }

        protected void RegistTabPage(string modelPath, TabPage tabPage)
        {
            if (_modelPathContainer.ContainsKey(modelPath))
            {
                _modelPathContainer.Remove(modelPath);
            }
            // Registering the same path again replaces its earlier page.
            _modelPathContainer[modelPath] = tabPage;
        }
    }
}
