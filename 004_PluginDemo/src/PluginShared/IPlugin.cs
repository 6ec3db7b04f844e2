using System.Windows.Forms;

namespace PluginShared
{
    /// <summary>
    /// The contract between the host and a plugin.
    /// </summary>
    public interface IPlugin
    {
        Control GetView();
        string GetTitle();
        void Initialize();
        void SetService(IPluginServiceProvider service);
    }
}
