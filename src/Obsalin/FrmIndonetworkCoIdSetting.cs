/*
 * Edits the settings held in Session.Cfg through a two-tab form. On Load, SetCfg copies the
 * configuration into the controls. The OK handler copies the controls back, filling empty interval
 * boxes with defaults and converting them to integers. SdhInit stays false until Load has filled
 * the controls, so the phone format and prefix handlers rebuild the preview label only after that.
 * The reset button loads a fresh AppSettings into the controls without touching Session.Cfg, and
 * TranslateForm sets captions from the current CT language config.
 */
using AngleSharp.Text;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg is read on Load and written on OK; LastUpdate is stamped only
        /// when every value was copied without an exception.
        /// </summary>
        private AppSession Session;

        /// <summary>
        /// False while SetCfg fills the controls during Load, so the TextChanged and
        /// SelectedIndexChanged events it triggers do not run SetFilterPhoneInitial on half-filled
        /// values.
        /// </summary>
        private bool SdhInit = false;

        /// <summary>
        /// Container of designer components, released in Dispose.
        /// </summary>
        private IContainer components = null;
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

        public FrmIndonetworkCoIdSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;
            // The tab pages take the form's own background colour.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // SdhInit is raised only after SetCfg, and the preview is then built once by hand
            // because the guarded handlers skipped it while the controls were being filled.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings supplies the defaults; only the controls change, and Session.Cfg
            // keeps its values until OK is pressed.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // no marks the stage reached (1 phone settings, 2 defaults, 3 copying values), so the
            // debug log shows where a failure happened.
            int no = 0;
            try
            {
                no = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                no = 2;
                // Empty interval boxes are filled in the controls themselves, so the defaults stay
                // visible if the form remains open and Convert.ToInt32 below gets a number instead
                // of an empty string.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "10";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "90";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "15";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "30";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "5";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "20";

                // One trailing comma is cut off, so "a.com,b.com," is stored as "a.com,b.com"; a
                // text ending in two commas keeps one.
                if (FilterUrls.Text.Right(1) == ",") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                no = 3;
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted with EncryptRSA; SetCfg reverses this with
                // DecryptRSA when filling the box.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws FormatException on text like "1a" and OverflowException
                // beyond the int range; the catch below handles both.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug($"根据No:[{no}]保存设置出错，意外错误：" + ex.Message, "inJec1v1aaZl");
                // Resetting DialogResult to None keeps the form open so the user can correct the
                // value named in the warning.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The box is cleared first so an empty stored password leaves it blank instead of
            // keeping earlier text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            // The stored format text is matched against an exact entry in PhoneFormat's list.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password.DecryptRSA("");// 解密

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
            // Captions come from the current CT language config.
            var lang = Sunny.UI.BaseConfig<CT>.Current;

            this.Text = lang.Options;
            TabOptions.Text = lang.Options;
            TabFilters.Text = lang.Filters;
            LblLogin.Text = lang.Login;
            LblUsername.Text = lang.Username;
            LblPassword.Text = lang.Password;
            LblOptions.Text = lang.Options;
            IsSaveOnlyHasPhone.Text = lang.IsSaveOnlyHasPhone;
            LblInterval.Text = lang.Interval;
            LblIntervalList.Text = lang.GetList;
            LblIntervalNextPage.Text = lang.NextPage;
            LblIntervalDetail.Text = lang.GetDetail;
            LblSecond1.Text = lang.Seconds;
            LblSecond2.Text = lang.Seconds;
            LblSecond3.Text = lang.Seconds;
            LblFilterUrls.Text = lang.FilterBlockedUrls;
            BtnReset.Text = lang.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string filterPhoneInitial = "";

            try
            {
                // Plus signs are stripped in the box itself, so "+81,+82" becomes "81,82".
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("+", "");

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the format text that GetBetween finds between those two
                    // patterns, call it P. With prefixes "81,82" the loop below yields "P81|P82|".
                    // A trailing comma as in "81," adds an empty item and gives "P81|P|".
                    filterPhoneInitial = PhoneFormat.Text.GetBetween("\\+", "(0|\\#+)");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] splited = FilterPhoneInitial.Text.Split(new char[] { ',' }, StringSplitOptions.None);
                        var ss = new List<string>();
                        foreach (var item in splited)
                        {
                            ss.Add(filterPhoneInitial + item + "|");
                        }
                        filterPhoneInitial = string.Join("", ss);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("根据门别号等转换电话匹配规则时出错，意外错误：" + ex.Message, "inJec1v1aaZV");
            }

            // When either box is empty, filterPhoneInitial stays "", and the label shows only the
            // format, the prefixes and the PhoneInitial text.
            this.FilterPhoneInitialInfo.Text = filterPhoneInitial + string.Format(" 格式：{0} 门别：{1} ", PhoneFormat.Text, FilterPhoneInitial.Text) + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
