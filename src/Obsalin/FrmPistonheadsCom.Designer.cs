using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmPistonheadsCom
    {
        private System.ComponentModel.IContainer components = null;
        private Panel PnlTop;
        private UILabel LblSearchUrl;
        private UITextBox SearchUrl;
        private UILabel LblTargetLimit;
        private NumericUpDown TargetLimit;
        private UISymbolButton BtnOptions;
        private DataGridView Grid;
        private UILabel LblCount;
        private ListBox LstLog;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            PnlTop = new Panel { Name = "PnlTop", Dock = DockStyle.Top, Height = 40 };
            LblSearchUrl = new UILabel { Name = "LblSearchUrl", AutoSize = true, Location = new Point(10, 13), Text = "Search URL" };
            SearchUrl = new UITextBox { Name = "SearchUrl", Location = new Point(90, 10), Width = 420, Text = "https://www.pistonheads.com/buy/search" };
            LblTargetLimit = new UILabel { Name = "LblTargetLimit", AutoSize = true, Location = new Point(525, 13), Text = "Target limit" };
            TargetLimit = new NumericUpDown { Name = "TargetLimit", Location = new Point(605, 10), Width = 70, Minimum = 1, Maximum = 100000 };
            BtnOptions = new UISymbolButton { Name = "BtnOptions", Location = new Point(690, 8), Size = new Size(90, 26), Text = "Options" };
            Grid = new DataGridView { Name = "Grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            LblCount = new UILabel { Name = "LblCount", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Text = "Insert: 0   Update: 0   Ignored: 0" };
            LstLog = new ListBox { Name = "LstLog", Dock = DockStyle.Bottom, Height = 120 };
            SuspendLayout();
            PnlTop.Controls.AddRange(new Control[] { LblSearchUrl, SearchUrl, LblTargetLimit, TargetLimit, BtnOptions });
            Controls.AddRange(new Control[] { Grid, LblCount, LstLog, PnlTop });
            ClientSize = new Size(800, 500);
            Name = "FrmPistonheadsCom";
            Text = "Pistonheads.com";
            BtnOptions.Click += BtnOptions_Click;
            ResumeLayout(false);
        }
    }
}
