using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmPistonheadsComSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Name = "Tab1", Location = new Point(0, 0), Size = new Size(480, 430), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };
            LblLogin = new UILabel { Name = "LblLogin", AutoSize = true, Location = new Point(10, 10) };
            LblUsername = new UILabel { Name = "LblUsername", AutoSize = true, Location = new Point(20, 38) };
            Username = new UITextBox { Name = "Username", Location = new Point(130, 35), Width = 200 };
            LblPassword = new UILabel { Name = "LblPassword", AutoSize = true, Location = new Point(20, 68) };
            Password = new UITextBox { Name = "Password", Location = new Point(130, 65), Width = 200, PasswordChar = '*' };
            LblOptions = new UILabel { Name = "LblOptions", AutoSize = true, Location = new Point(10, 98) };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 120), Width = 400 };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", AutoSize = true, Location = new Point(20, 153), Text = "Phone format" };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(130, 150), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "{init}{phone}", "{init} {phone}", "{init}-{phone}", "({init}) {phone}" });
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", AutoSize = true, Location = new Point(20, 183), Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(130, 180), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", AutoSize = true, Location = new Point(130, 207) };
            LblInterval = new UILabel { Name = "LblInterval", AutoSize = true, Location = new Point(10, 248) };
            LblIntervalList = new UILabel { Name = "LblIntervalList", AutoSize = true, Location = new Point(20, 273) };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(130, 270), Width = 50 };
            LblTo1 = new UILabel { Name = "LblTo1", AutoSize = true, Location = new Point(185, 273), Text = "-" };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(200, 270), Width = 50 };
            LblSecond1 = new UILabel { Name = "LblSecond1", AutoSize = true, Location = new Point(255, 273) };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", AutoSize = true, Location = new Point(20, 303) };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(130, 300), Width = 50 };
            LblTo2 = new UILabel { Name = "LblTo2", AutoSize = true, Location = new Point(185, 303), Text = "-" };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(200, 300), Width = 50 };
            LblSecond2 = new UILabel { Name = "LblSecond2", AutoSize = true, Location = new Point(255, 303) };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", AutoSize = true, Location = new Point(20, 333) };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(130, 330), Width = 50 };
            LblTo3 = new UILabel { Name = "LblTo3", AutoSize = true, Location = new Point(185, 333), Text = "-" };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(200, 330), Width = 50 };
            LblSecond3 = new UILabel { Name = "LblSecond3", AutoSize = true, Location = new Point(255, 333) };
            BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(130, 365), Size = new Size(150, 28) };
            LblFilterUrls = new UILabel { Name = "LblFilterUrls", AutoSize = true, Location = new Point(10, 10) };
            FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 35), Size = new Size(450, 200), Multiline = true };
            SuspendLayout();
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblInterval, LblIntervalList, IntervalListMin, LblTo1, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblTo2, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, LblTo3, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            ClientSize = new Size(480, 470);
            Name = "FrmPistonheadsComSetting";
            Load += FrmPistonheadsComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
            ResumeLayout(false);
        }
    }
}
