/*
 * Stand-in for the host program that loads the plug-in: it makes an account (code and id from the
 * command line), creates the plug-in for it, shows the plug-in's form with the plug-in's name in
 * its title, and calls Start, Stop and ResetCount from three buttons.
 * Usage: Host.exe [CODE] [ID]
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Base.Data;
using Obsalin.Core;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        var account = new Account { Code = args.Length > 0 ? args[0] : "PH1", Id = args.Length > 1 ? args[1] : "1", Name = App.CmpName };
        var main = new Form { Width = 860, Height = 640 };
        var plugin = new AppPlugin(account, main);
        main.Text = plugin.Name();
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
        foreach (var (text, act) in new (string, Action)[] { ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) })
        {
            var btn = new Button { Text = text, Width = 100 };
            btn.Click += (s, e) => act();
            bar.Controls.Add(btn);
        }
        var frm = plugin.PluginForm();
        frm.TopLevel = false;
        frm.Dock = DockStyle.Fill;
        main.Controls.AddRange(new Control[] { frm, bar });
        frm.Show();
        Application.Run(main);
    }
}
