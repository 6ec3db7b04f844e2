using System;

namespace PluginShared
{
    /// <summary>
    /// Describes a plugin class to the host.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginInfoAttribute : Attribute
    {
        private string name = string.Empty;
        private string description = string.Empty;
        private string url = string.Empty;

        public string Name { get { return name; } set { name = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Url { get { return url; } set { url = value; } }
    }
}
