using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Extension;
using Xunit;

public class SettingsTests
{
    internal static Control Find(Control form, string name) => form.Controls.Find(name, true)[0];

    static AppSession Session() => new AppSession("PH1", "test", new AppSettings { Username = "user", Password = "secret".EncryptRSA("") });

    [Fact]
    public void PistonheadsSettingsShowTheSessionAndWriteBackOnOk()
    {
        var session = Session();
        using (var frm = new FrmPistonheadsComSetting(session))
        {
            frm.Show();
            Assert.Equal("user", Find(frm, "Username").Text);
            Assert.Equal("secret", Find(frm, "Password").Text);

            ((ComboBox)Find(frm, "PhoneFormat")).SelectedItem = "{init}-{phone}";
            Find(frm, "FilterPhoneInitial").Text = "07,+44";
            Assert.StartsWith("-07*,-+44*\n", Find(frm, "FilterPhoneInitialInfo").Text);

            Find(frm, "IntervalDetailMax").Text = "x";
            var shown = new List<string>();
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown.Add(f.Text); f.Close(); } };
                closer.Start();
                ((Button)Find(frm, "btnOK")).PerformClick();
            }
            Assert.Equal(DialogResult.None, frm.DialogResult);
            Assert.Equal(new[] { "Options" }, shown);

            Find(frm, "Password").Text = "changed";
            Find(frm, "IntervalListMin").Text = "";
            Find(frm, "IntervalDetailMax").Text = "9";
            Find(frm, "FilterUrls").Text = "http://x/ad/1,http://x/ad/2,";
            ((Button)Find(frm, "btnOK")).PerformClick();
            Assert.Equal("{init}-{phone}", session.Cfg.PhoneFormat);
            Assert.Equal("07,+44", session.Cfg.FilterPhoneInitial);
            Assert.NotEqual("changed", session.Cfg.Password);
            Assert.Equal("changed", session.Cfg.Password.DecryptRSA(""));
            Assert.Equal(30, session.Cfg.IntervalListMin);
            Assert.Equal(9, session.Cfg.IntervalDetailMax);
            Assert.Equal("http://x/ad/1,http://x/ad/2", session.Cfg.FilterUrls);

            ((Button)Find(frm, "BtnReset")).PerformClick();
            var defaults = new AppSettings();
            Assert.Equal("", Find(frm, "Username").Text);
            Assert.Equal(defaults.FilterPhoneInitial, Find(frm, "FilterPhoneInitial").Text);
            Assert.Equal(defaults.IntervalListMax.ToString(), Find(frm, "IntervalListMax").Text);
            Assert.Equal("", Find(frm, "PhoneFormat").Text);
        }
    }

    [Fact]
    public void IndonetworkSettingsWriteBackOnOk()
    {
        var session = Session();
        using (var frm = new FrmIndonetworkCoIdSetting(session))
        {
            frm.Show();
            Assert.Equal("secret", Find(frm, "Password").Text);
            Find(frm, "Username").Text = "other";
            Find(frm, "IntervalDetailMin").Text = "";
            ((Button)Find(frm, "btnOK")).PerformClick();
            Assert.Equal("other", session.Cfg.Username);
            Assert.Equal(5, session.Cfg.IntervalDetailMin);
            Assert.Equal("secret", session.Cfg.Password.DecryptRSA(""));
        }
    }
}
