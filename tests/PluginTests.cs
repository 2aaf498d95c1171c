using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Base.Data;
using Obsalin.Extension;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    static readonly string[] Ads =
    {
        "1|Porsche 911|Ann|Leeds|07700 900001",
        "2|BMW M3|Bob|York|+44 1904 000002",
        "3|Lotus Elise|Cat|Hull|0161 496 0003",
        "4|Jaguar F-Type|Dan|Bath|",
        "5|Audi RS4|Eve|Ely|07700 900005",
        "6|Mazda MX-5|Fay|Wem|07700 900006",
        "7|Ford Focus RS|Gus|Rye|07700 900007",
    };

    /// <summary>
    /// Starts the site's stand-in on a free port with the given ads and returns its search URL.
    /// </summary>
    static string StartSite(params string[] ads)
    {
        var file = Path.GetTempFileName();
        File.WriteAllLines(file, ads);
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        new Thread(() => Program.Main(new[] { file, port.ToString(), "user", "secret" })) { IsBackground = true }.Start();
        var url = $"http://127.0.0.1:{port}/search";
        for (int i = 0; i < 100; i++)
        {
            try { new WebClient().DownloadString(url); break; }
            catch (WebException) { Thread.Sleep(50); }
        }
        return url;
    }

    static AppPlugin Plugin(string url, string password, int limit)
    {
        var plugin = new AppPlugin(new Account { Code = "PH1", Id = "1", Name = "test" }, new Form());
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.Username = "user";
        cfg.Password = password.EncryptRSA("");
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
        SettingsTests.Find(plugin.FrmPlugin, "SearchUrl").Text = url;
        ((NumericUpDown)SettingsTests.Find(plugin.FrmPlugin, "TargetLimit")).Value = limit;
        // Mono's Windows Forms context posts to a thread that no test pumps: the run goes on the pool.
        SynchronizationContext.SetSynchronizationContext(null);
        return plugin;
    }

    static void WaitRun(AppPlugin plugin)
    {
        for (int i = 0; i < 1000 && plugin.FrmPlugin.Session.IsProcessing; i++) Thread.Sleep(10);
        Assert.False(plugin.FrmPlugin.Session.IsProcessing);
    }

    [Fact]
    public void StartGathersLeadsUnderTheSettingsRulesAndUpdatesOnTheNextRun()
    {
        var url = StartSite(Ads);
        var plugin = Plugin(url, "secret", 3);
        var session = plugin.FrmPlugin.Session;
        session.Cfg.FilterPhoneInitial = "07,+44";
        session.Cfg.PhoneFormat = "{init}-{phone}";
        session.Cfg.IsSaveOnlyHasPhone = true;
        session.Cfg.FilterUrls = url.Replace("search", "ad/5") + ",";

        plugin.Start();
        WaitRun(plugin);
        Assert.Equal(new[] { "1", "2", "6" }, session.Results.Select(x => x.Id));
        Assert.Equal(new[] { "07-700 900001", "+44- 1904 000002", "07-700 900006" }, session.Results.Select(x => x.Phone));
        Assert.Equal("Porsche 911|Ann|Leeds", string.Join("|", session.Results[0].Title, session.Results[0].Seller, session.Results[0].Location));
        Assert.Contains(session.Targets, x => x.Id == "5");
        Assert.Equal((3, 0, 2), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));

        plugin.Start();
        WaitRun(plugin);
        Assert.Equal(3, session.Results.Count);
        Assert.Equal((3, 3, 4), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));

        plugin.ResetCount();
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }

    [Fact]
    public void AWrongPasswordHidesPhonesAndTheRunEndsOnAnEmptyPage()
    {
        var plugin = Plugin(StartSite(Ads), "wrong", 100);
        var session = plugin.FrmPlugin.Session;
        session.Cfg.FilterPhoneInitial = "";

        plugin.Start();
        WaitRun(plugin);
        Assert.Equal(7, session.JmlInsert);
        Assert.All(session.Results, x => Assert.Equal("", x.Phone));
        Assert.Equal(4, session.Page);
    }

    [Fact]
    public void StopEndsARunningStart()
    {
        var plugin = Plugin(StartSite(Ads), "secret", 100);
        plugin.Start();
        plugin.Stop();
        WaitRun(plugin);
        Assert.True(plugin.FrmPlugin.Session.IsStopScroll);
        Assert.Empty(plugin.FrmPlugin.Session.Results);
    }
}
