using System;
using System.IO;

using PluginShared;

namespace PluginDemo
{
    /// <summary>
    /// The class for managing application plugins.
    /// </summary>
    public class PluginContainer
    {
        /// <summary>
        /// Defaults of empty strings and nulls are what the parameterless constructor leaves; only
        /// the other constructor fills in a key and builds the path.
        /// </summary>
        private string key = string.Empty;   
        private string name = string.Empty; 
        private string path = string.Empty;   
        private IPlugin plug = null; 
        private PluginInfoAttribute attribute = null; 

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PluginContainer()
        {
        }

        /// <summary>
        /// Gets or sets the plugin's key.
        /// </summary>
        public string Key
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Gets or sets the plugin's name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Gets or sets the plugin's path.
        /// </summary>
        public string Path
        {
            get
            {
                return path;
            }

            set
            {
                path = value;
            }
        }

        /// <summary>
        /// Gets or sets the plugin instance.
        /// </summary>
        public IPlugin Plugin
        {
            get
            {
                return plug;
            }

            set
            {
                plug = value;
            }
        }

        /// <summary>
        /// Gets or sets the plugin attribute.
        /// </summary>
        public PluginInfoAttribute Attribute
        {
            get
            {
                return attribute;
            }
            set
            {
                attribute = value;
            }
        }

        /// <summary>
        /// Constructs a container with specified information.
        /// </summary>
        /// <param name="key">Unique identifier</param>
        /// <param name="pth">Plugin path</param>
        /// <param name="name">Plugin's name</param>
        /// <param name="p">Plugin instance</param>
        /// <param name="pa">Plugin attribute</param>
        public PluginContainer(string key, string name, string pth, IPlugin p, PluginInfoAttribute pa)
        {
            // A null or empty key gets a fresh GUID, so every container ends up with a non-empty
            // key.
            if (string.IsNullOrEmpty(key))
            {
                this.key = Guid.NewGuid().ToString();
            }
            else
            {
                this.key = key;
            }

            // Only the file name of pth is kept; its folder is dropped and replaced by the plugin
            // folder plus the key.
            string fileName = System.IO.Path.GetFileName(pth);
            // Example: with PluginPath "C:\Plugins", key "abc" and pth "D:\tmp\Report.dll", path
            // becomes "C:\Plugins\abc\Report.dll". The key must be set first because it forms part
            // of this path.
            path = string.Format(
                "{0}\\{1}\\{2}", PluginManager.Instance.PluginPath, this.key, fileName);
            this.name = name;
            plug = p;
            attribute = pa;
        }
    }
}
