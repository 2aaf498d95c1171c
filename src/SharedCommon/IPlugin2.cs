/*
 * The host program's plug-in contract: the host asks a plug-in for its name and form, and starts,
 * stops and resets its counters through these members.
 */
using System.Threading.Tasks;
using Obsalin;

namespace SharedCommon
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }
}
