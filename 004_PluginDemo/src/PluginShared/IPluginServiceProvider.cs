using System.Collections.Generic;

namespace PluginShared
{
    /// <summary>
    /// The host's services handed to a plugin.
    /// </summary>
    public interface IPluginServiceProvider
    {
        List<PluginDataEntity> GetData();
    }
}
