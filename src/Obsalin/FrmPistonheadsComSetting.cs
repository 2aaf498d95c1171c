/*
 * A settings dialog that copies the session's AppSettings into its controls on Load, lets the user
 * edit login, request intervals, a phone prefix filter and blocked URLs, and writes everything
 * back to Session.Cfg when OK is clicked. Reset fills the controls from a fresh AppSettings but
 * changes nothing until OK. The SdhInit flag holds back the phone prefix preview until Load has
 * filled the controls; after that, edits to the phone format or prefix list rebuild the preview at
 * once.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmPistonheadsComSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the text and selection changes SetCfg makes do
        /// not rebuild the preview half-way through.
        /// </summary>
        bool SdhInit = false;
        const string SlashN = "\n";

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblTo1;
        private UITextBox IntervalListMax;
        private UILabel LblTo2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblTo3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmPistonheadsComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // TranslateForm is also called here so the labels carry the current language before
            // the form is first shown.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// The order matters: fill the controls, then open the SdhInit gate, then build the preview
        /// once by hand, because the gated handlers skipped it during SetCfg.
        /// </summary>
        private void FrmPistonheadsComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only the controls change here; Session.Cfg keeps its values until OK succeeds.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // i records the stage reached, so the debug message shows where a failure happened.
            int i = 0;
            try
            {
                i = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                i = 2;
                // Blank interval boxes get the defaults 30 and 40 before conversion, so an empty
                // box does not make Convert.ToInt32 throw.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "30";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "40";

                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "30";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "40";

                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "30";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "40";

                // One trailing comma is dropped, e.g. "a,b," becomes "a,b".
                if (FilterUrls.Text.Right(1) == ",") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                i = 3;
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Non-numeric text throws here and goes to the catch block.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // This is reached only after every conversion has succeeded.
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ext)
            {
                App.Debug($"Cfg Error[i={i}]: {ext.Message}", App.CmpName);
                // DialogResult.None keeps the dialog open so the user can correct the value named
                // in the warning.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ext.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when there is no match, which clears the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // Password is cleared first and decrypted only when a stored value exists, so an empty
            // setting leaves the box blank.
            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                Password.Text = cfg.Password.DecryptRSA("");
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // L.Options serves as the window title, the tab caption and the section label.
            var L = CT.Current;
            Text = L.Options;
            TabOptions.Text = L.Options;
            TabFilters.Text = L.Filters;
            LblLogin.Text = L.Login;
            LblUsername.Text = L.Username;
            LblPassword.Text = L.Password;
            LblOptions.Text = L.Options;
            IsSaveOnlyHasPhone.Text = L.IsSaveOnlyHasPhone;
            LblInterval.Text = L.Interval;
            LblIntervalList.Text = L.GetList;
            LblIntervalNextPage.Text = L.NextPage;
            LblIntervalDetail.Text = L.GetDetail;
            LblSecond1.Text = L.Seconds;
            LblSecond2.Text = L.Seconds;
            LblSecond3.Text = L.Seconds;
            LblFilterUrls.Text = L.FilterBlockedUrls;
            BtnReset.Text = L.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string s = "";
            try
            {
                // Any "*" the user typed is stripped, because each pattern gets exactly one "*"
                // added below.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("*", "");
                if (string.IsNullOrEmpty(PhoneFormat.Text) == false && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // fnInit is the part of the format between "{init}" and "{phone}", and it goes
                    // in front of every prefix.
                    var fnInit = PhoneFormat.Text.GetBetween("{init}", "{phone}");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // StringSplitOptions.None keeps empty entries. For example, if fnInit is
                        // "0" and the input is "7,,8", the preview is "07*,0*,08*".
                        var items = FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
                        var lstPh = new List<string>();
                        foreach (var item in items)
                        {
                            lstPh.Add(fnInit + item + "*");
                        }
                        s = string.Join(",", lstPh);
                    }
                }
            }
            catch (Exception ext)
            {
                App.Debug($"SetFilterPhoneInitial: {ext.Message}", App.CmpName);
            }
            // The info label is always set. s stays empty if either input is blank or an exception
            // was logged, and the translated hint follows on a new line.
            FilterPhoneInitialInfo.Text = $"{s}{SlashN}" + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
