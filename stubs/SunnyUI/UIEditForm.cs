/*
 * Stand-in for Sunny.UI's edit dialog (the SunnyUI package is not served here): a plain Windows
 * Forms dialog with OK and Cancel buttons at its bottom right. OK closes it with DialogResult.OK,
 * Cancel with DialogResult.Cancel; a subclass wires its own handlers to btnOK and btnCancel.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
