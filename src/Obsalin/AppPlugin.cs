/*
 * Adapts one account's automation form to the host's plug-in contract. The constructor builds the
 * working form and the template that wraps it, and the interface methods forward start, stop and
 * counter resets to the working form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin: SharedCommon.IPlugin2
    {
        public readonly Account Account;
        public readonly FrmPistonheadsCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmPistonheadsCom(account, frmMenu);
            // Built after FrmPlugin because the template receives it.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }
        #region IPlugin2

        public string Name()
        {
            // If SERT returned null, the concatenation would treat it as an empty string.
            return Account.Code + Module1.SERT("鶣", 547593610) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }
        /// <summary>
        /// Contains no await, so it runs synchronously and returns an already completed task.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }
        public void Stop()
        {
            FrmPlugin.Close();
        }
        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
        #endregion IPlugin2
    }
}
