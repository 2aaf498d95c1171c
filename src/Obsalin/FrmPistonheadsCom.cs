using AngleSharp.Html.Parser;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The working form of one account: gathers leads from the site's search pages into its session.
    /// </summary>
    public partial class FrmPistonheadsCom : Form
    {
        public readonly AppSession Session;
        readonly Random Rnd = new Random();

        public FrmPistonheadsCom(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            TargetLimit.Value = Session.TargetLimit;
        }

        private void BtnOptions_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmPistonheadsComSetting(Session)) frm.ShowDialog(this);
        }

        /// <summary>
        /// Reads the search URL's list pages from page 1 and each ad on them until the target limit
        /// is kept, a list page holds no ads or the session is told to stop.
        /// </summary>
        public async Task Start()
        {
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            Session.Page = 1;
            Session.TargetLimit = (int)TargetLimit.Value;
            var cfg = Session.Cfg;
            var url = SearchUrl.Text;
            List<string> Items(string list) => list.Split(",", StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            var blocked = Items(cfg.FilterUrls);
            var inits = Items(cfg.FilterPhoneInitial);
            var parser = new HtmlParser();
            int kept = 0;
            try
            {
                using (var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }))
                {
                    if (string.IsNullOrEmpty(cfg.Username) == false)
                    {
                        var login = new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>("username", cfg.Username), new KeyValuePair<string, string>("password", cfg.Password.DecryptRSA("")) });
                        var res = await http.PostAsync(new Uri(new Uri(url), "/login"), login);
                        AddLog(res.IsSuccessStatusCode ? $"Signed in as {cfg.Username}" : $"Sign-in failed: {(int)res.StatusCode}");
                    }
                    while (Session.IsStopScroll == false && kept < Session.TargetLimit)
                    {
                        await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                        var pageUrl = url + (url.Contains("?") ? "&" : "?") + "page=" + Session.Page;
                        var list = parser.ParseDocument(await http.GetStringAsync(pageUrl));
                        var links = list.QuerySelectorAll("a.ad").Select(a => new Uri(new Uri(pageUrl), a.GetAttribute("href")).AbsoluteUri).ToList();
                        AddLog($"Page {Session.Page}: {links.Count} ads");
                        if (links.Count == 0) break;
                        foreach (var link in links)
                        {
                            if (Session.IsStopScroll || kept >= Session.TargetLimit) break;
                            var target = new LeadTarget { Id = link.TrimEnd('/').Split('/').Last(), Url = link };
                            Session.Targets.Add(target);
                            if (blocked.Contains(link)) continue;
                            await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                            var ad = parser.ParseDocument(await http.GetStringAsync(link));
                            string Read(string selector) => ad.QuerySelector(selector)?.TextContent.Trim() ?? "";
                            var lead = new Lead { Id = target.Id, Title = Read("h1"), Seller = Read(".seller"), Location = Read(".location"), Phone = Read(".phone"), Url = link };
                            if (Keep(lead, cfg, inits) == false)
                            {
                                Session.JmlIgnored++;
                            }
                            else
                            {
                                kept++;
                                int i = Session.ListIds.IndexOf(lead.Id);
                                if (i < 0)
                                {
                                    Session.ListIds.Add(lead.Id);
                                    Session.Results.Add(lead);
                                    Session.JmlInsert++;
                                }
                                else
                                {
                                    Session.Results[i] = lead;
                                    Session.JmlUpdate++;
                                }
                            }
                            ShowProgress();
                        }
                        await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                        Session.Page++;
                    }
                }
            }
            catch (Exception ext)
            {
                AddLog($"Error on page {Session.Page}: {ext.Message}");
                App.Debug($"Start: {ext.Message}", App.CmpName);
            }
            Session.IsProcessing = false;
            AddLog($"Done: {kept} leads kept");
        }

        /// <summary>
        /// Applies the phone rules of the settings to a lead, writing its phone by the chosen format;
        /// false where the lead is to be ignored.
        /// </summary>
        static bool Keep(Lead lead, AppSettings cfg, List<string> inits)
        {
            if (lead.Phone == "") return cfg.IsSaveOnlyHasPhone == false;
            var init = inits.FirstOrDefault(x => lead.Phone.StartsWith(x));
            if (init == null && inits.Count > 0) return false;
            init = init ?? "";
            if (string.IsNullOrEmpty(cfg.PhoneFormat) == false)
                lead.Phone = cfg.PhoneFormat.Replace("{init}", init).Replace("{phone}", lead.Phone.Substring(init.Length));
            return true;
        }

        Task Wait(int min, int max) => Task.Delay(Rnd.Next(min, max + 1) * 1000);

        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowProgress();
        }

        void AddLog(string message)
        {
            Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
            ShowProgress();
        }

        /// <summary>
        /// Shows the session's leads, counters and log.
        /// </summary>
        void ShowProgress()
        {
            if (IsDisposed) return;
            Grid.DataSource = Session.Results.ToList();
            LblCount.Text = $"Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
            LstLog.DataSource = Session.Logs.ToList();
            LstLog.SelectedIndex = LstLog.Items.Count - 1;
        }

        protected override void Dispose(bool disposing)
        {
            Session.IsStopScroll = true;
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
