/*
 * Runs a rename refactoring in two calls around a property edit. AskToRefactor, called before the
 * change, builds a RenameCommand for the changed property path, previews the metadata it would
 * touch and, only if something is affected, asks in a Yes/No preview dialog. AttachRefactor,
 * called after the change, writes the actual old and new values into that command's descriptions
 * and executes it. The command returned by the first call must be handed to the second, and a null
 * command means there is nothing to do.
 */
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.References;
using VALRELIO.Studio.Metadata.References.Command;
using VALRELIO.Studio.Metadata.References.Process;

namespace VALRELIO.Studio.Controls.Refactoring
{
    /// <summary>
    /// 编辑器中改名时的重构: 改名前预览受影响的元数据并询问, 改名后修改引用它的元数据
    /// </summary>
    public static class RefactorExuteHandler
    {
        /// <summary>
        /// 在 PropertyChanging 中调用; 有受影响的元数据且用户同意重构时返回true和重构命令
        /// </summary>
        public static bool AskToRefactor(Control control, object sender, PropertyChangingArgs e, out IRefactorCommand command)
        {
            command = null;
            IOwnerAware owner = sender as IOwnerAware;
            // GetEngine yields null when the sender is not IOwnerAware, has no root, or the root's
            // engine is not a design-time engine; no command is built then.
            IMetadataDesigntimeEngine engine = GetEngine(owner);
            if (engine == null)
                return false;
            IRootMetadataObject root = owner.GetParent<IRootMetadataObject>();
            // The changed member is described by the owner's object path joined with the property
            // name, together with the values seen before the change.
            var rename = new RenameCommand(engine, root, new MetadataDescription(root.FullName, root.ObjectType,
                MetadataPath.Combine(owner.ObjectPath, e.PropertyName), e.OldValue, e.NewValue));
            bool affected = false;
            // The callback only records that at least one item would change; the dialog shows the
            // details.
            rename.PreviewChange((metadata, path, oldValue, newValue) => affected = true);
            // The dialog is skipped when nothing is affected; a refusal also returns false and
            // leaves command null.
            if (!affected || !ConfirmRefactor(control, rename))
                return false;
            command = rename;
            return true;
        }

        /// <summary>
        /// 在 PropertyChanged 中调用: 以改名前后的值执行重构
        /// </summary>
        public static void AttachRefactor(Control control, IRefactorCommand command, object oldValue, object newValue)
        {
            if (command == null)
                return;
            // The values known at PropertyChanged replace the ones captured during
            // PropertyChanging, on the same description objects the command holds.
            foreach (MetadataDescription description in command.Descriptions)
            {
                description.OldValue = oldValue;
                description.NewValue = newValue;
            }
            command.Excute();
        }

        /// <summary>
        /// 元数据对象所在根元数据的引擎, 不在引擎中时为null
        /// </summary>
        public static IMetadataDesigntimeEngine GetEngine(IOwnerAware owner)
        {
            // A null owner, a missing root, or a root whose engine is of another type all give
            // null.
            IRootMetadataObject root = owner == null ? null : owner.GetParent<IRootMetadataObject>();
            return root == null ? null : root.Engine as IMetadataDesigntimeEngine;
        }

        private static bool ConfirmRefactor(Control control, IMetadataChangePreview preview)
        {
            using (Form form = new Form())
            {
                RefactoringPreviewCtrl previewCtrl = new RefactoringPreviewCtrl { Dock = DockStyle.Fill };
                Label label = new Label { Text = "以下元数据引用了被修改的名称, 是否同时重构?", Dock = DockStyle.Top, Height = 24 };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                Button btnNo = new Button { Text = "否", DialogResult = DialogResult.No };
                Button btnYes = new Button { Text = "是", DialogResult = DialogResult.Yes };
                // With RightToLeft flow, the first control added ("否") sits at the far right and
                // "是" sits to its left.
                buttons.Controls.AddRange(new Control[] { btnNo, btnYes });
                // The fill control is added first so that, under WinForms docking order, it takes
                // the space left between the top label and the bottom buttons.
                form.Controls.AddRange(new Control[] { previewCtrl, label, buttons });
                form.Text = "重构预览";
                form.ClientSize = new System.Drawing.Size(480, 360);
                form.StartPosition = FormStartPosition.CenterParent;
                form.AcceptButton = btnYes;
                form.CancelButton = btnNo;
                previewCtrl.Load(preview);
                // Enter maps to Yes and Esc to No through AcceptButton and CancelButton; any
                // result other than Yes counts as a refusal.
                return form.ShowDialog(control == null ? null : control.FindForm()) == DialogResult.Yes;
            }
        }

        /// <summary>
        /// 按根元数据当前的全名重构(根元数据自身改名后全名已变)
        /// </summary>
        private class RenameCommand : IRefactorCommand
        {
            private readonly IMetadataDesigntimeEngine _engine;
            private readonly IRootMetadataObject _root;

            public RenameCommand(IMetadataDesigntimeEngine engine, IRootMetadataObject root, params MetadataDescription[] descriptions)
            {
                _engine = engine;
                _root = root;
                // The array is kept as is, so the values AttachRefactor writes into these
                // descriptions are the ones Current reads.
                Descriptions = descriptions;
            }

            public MetadataDescription[] Descriptions { get; private set; }

            /// <summary>
            /// A fresh DefaultRefactorCommand is built on every preview or execute, and it takes
            /// _root.FullName at call time, so a rename of the root itself uses the new full name
            /// instead of the one captured when the descriptions were made.
            /// </summary>
            private DefaultRefactorCommand Current()
            {
                return new DefaultRefactorCommand(_engine.RefManager, Descriptions.Select(d =>
                    new MetadataDescription(_root.FullName, d.ObjectType, d.ModelPath, d.OldValue, d.NewValue)).ToArray());
            }

            public void PreviewChange(MetadataChangeHandler handler)
            {
                Current().PreviewChange(handler);
            }

            public bool Excute()
            {
                return Current().Excute();
            }
        }
    }
}
