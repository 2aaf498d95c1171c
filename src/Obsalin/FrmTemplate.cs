using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The form the host shows for the plug-in: titled with the account's code, it holds the
    /// working form, which fills it and shows with it.
    /// </summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
        {
            Text = account.Code;
            ClientSize = new Size(800, 500);
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
