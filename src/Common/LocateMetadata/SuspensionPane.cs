/*
 * Shows a green label docked at the right edge of a hovered control; clicking it runs the
 * locate-metadata command. SetLocateMetadataStyle hooks mouse enter and leave and stores the
 * control's name callback. On enter, that callback is loaded into the inherited
 * _getMetadataFullName field before GetFullNameByControl resolves the name. If the studio
 * context's engine finds the object, the label gets a click handler; otherwise it shows not-found
 * text and has none. The label is removed once the cursor has left both the label and the control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    public class SuspensionPane : MetadataLocateBase
    {
        // The one pane is shared by every control, so each control's name callback is kept by control.
        private readonly ConditionalWeakTable<Control, Func<Control, string>> _fullNameGetters = new ConditionalWeakTable<Control, Func<Control, string>>();

        public override void SetLocateMetadataStyle(Control control,Func<Control,string> getMetadataFullName = null)
        {
            control.MouseEnter += Component_MouseEnter;
            control.MouseLeave += Component_MouseLeave;
            // ConditionalWeakTable.Add throws on a key that is already present, so removing first
            // lets a second registration replace the callback.
            _fullNameGetters.Remove(control);
            _fullNameGetters.Add(control, getMetadataFullName);
        }
     
        private void Component_MouseEnter(object sender, EventArgs e)
        {
            Control control = _control = sender as Control;
            Label suspensionLabel = GetSuspensionLabel(control.Height);

            // The check is by the label's name, so entering again while the label is still shown
            // adds no second label. The freshly built one is then never added.
            if (!control.Controls.ContainsKey(suspensionLabel.Name))
            {
                if (_control.GetHashCode() != control.GetHashCode())
                    _control = control;
                // This must come before GetFullNameByControl, which reads the shared field. An
                // unregistered control yields null here.
                _fullNameGetters.TryGetValue(control, out _getMetadataFullName);

                string fullName = GetFullNameByControl();
                // An empty or null name means no label is shown at all.
                if (!string.IsNullOrEmpty(fullName))
                {
                    StudioContext context = GetStudioContext(control);
                    // Context is null when no StudioModelEditorBaseCtrl encloses the control; that
                    // case shows the not-found label.
                    if (context != null
                        && context.Engine != null
                        && context.Engine.TryGetObject(fullName) != null)
                    {
                        suspensionLabel.Click += MetadataLocation_Click;
                    }
                    else
                    {
                        CantFindMetadata(ref suspensionLabel);
                    }

                    control.Controls.Add(suspensionLabel);
                }
            }

            
        }

        /// <summary>
        /// 在控件的所有父级中查找StudioContext,有可能找不到
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private StudioContext GetStudioContext(Control control)
        {
            StudioContext context = null;
            if (control != null)
            {
                // The control itself is tested first, then each Parent in turn, until an editor
                // control is found or the top is reached.
                StudioModelEditorBaseCtrl studioCtrl = control as StudioModelEditorBaseCtrl;
                if (studioCtrl != null)
                {
                    context = studioCtrl.Context;
                }
                else
                {
                    if (control.Parent != null)
                    {
                        context = GetStudioContext(control.Parent);
                    }
                }
            }

            return context;
        }


        /// <summary>
        /// The label is removed only when the cursor is outside both the label and the
        /// control itself. Moving onto the docked label therefore keeps the label shown.
        /// </summary>
        private void Component_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control control = sender as Control;

                // This name must match the one given in GetSuspensionLabel, because the label is
                // found only by name.
                if (control.Controls.ContainsKey("SuspensionLabel"))
                {
                    // The label is found by its name. Only the label is removed and disposed; the
                    // control's other children stay.
                    Control localationControl = control.Controls["SuspensionLabel"];

                    if (localationControl.ClientRectangle.Contains(localationControl.PointToClient(Cursor.Position)) == false)
                    {
                        if (control.ClientRectangle.Contains(control.PointToClient(Cursor.Position)) == false)
                            localationControl.Dispose();
                    }
                }
            }
        }
        


        private Label GetSuspensionLabel(int height)
        {
            Label suspensionLabel = new Label();
            suspensionLabel.Name = "SuspensionLabel";
            suspensionLabel.Text = "元数据定位";
            // The label is 70 wide, or 100 for the not-found text, and takes the host's height so
            // that, docked right, it fills the host vertically.
            suspensionLabel.Width = 70;
            suspensionLabel.Height = height;
            suspensionLabel.FlatStyle = FlatStyle.Popup;
            suspensionLabel.ForeColor = Color.White;
            suspensionLabel.BackColor = Color.Green;
            suspensionLabel.TextAlign = ContentAlignment.MiddleCenter;
            suspensionLabel.Cursor = Cursors.Hand;
            suspensionLabel.Dock = DockStyle.Right;
            // When the label loses the mouse, it is removed and disposed only if the cursor
            // has also left the host.
            suspensionLabel.MouseLeave += ((sender,e) => 
            {
                // The parent is the host control. This leave handler covers moving from the label
                // out of the host, which the host's own leave event does not see.
                Control suspensionControl = ((Control)sender).Parent;

                if (suspensionControl.ClientRectangle.Contains(suspensionControl.PointToClient(Cursor.Position)) == false)
                    ((Control)sender).Dispose();
            });

            return suspensionLabel;
        }

        private void MetadataLocation_Click(object sender, EventArgs e)
        {
            // Sender is the label. The context is searched from it, so the walk passes through the
            // host to the enclosing editor control.
            ExecuteLocateMetadataCommand(GetStudioContext((Control)sender), VSExtensionCommand.MetadataLocateByNameCmd);
        }

        private void CantFindMetadata(ref Label label)
        {
            label.Text = "找不到该元数据";
            // Widened to fit the longer text.
            label.Width = 100;
        }

        public override StyleConstructorType StyleType
        {
            // MetadataLocateFactory matches requests against this value.
            get { return StyleConstructorType.SuspensionPane; }
        }



        public override void RemoveLocateMetadataStyle(Control control)
        {
            // Only future hovers are affected; a label already attached stays until the mouse
            // leaves.
            control.MouseEnter -= Component_MouseEnter;
            control.MouseLeave -= Component_MouseLeave;
            _fullNameGetters.Remove(control);
        }
    }
}
