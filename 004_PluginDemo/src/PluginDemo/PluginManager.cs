using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using PluginShared;

namespace PluginDemo
{
    /// <summary>
    /// Loads the plugins kept in PluginPath\key\file.dll and adds new ones there.
    /// </summary>
    public class PluginManager
    {
        private string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
        private List<PluginContainer> plugins = new List<PluginContainer>();

        public static PluginManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new PluginManager();
                return instance;
            }
        }

        /// <summary>
        /// Gets the host's plugin folder.
        /// </summary>
        public string PluginPath
        {
            get
            {
                return pluginPath;
            }
        }

        /// <summary>
        /// Gets the loaded plugins.
        /// </summary>
        public List<PluginContainer> Plugins
        {
            get
            {
                return plugins;
            }
        }

        /// <summary>
        /// Loads every plugin of the plugin folder; each folder's name is its key.
        /// </summary>
        public void LoadPlugins()
        {
            if (!Directory.Exists(pluginPath))
                return;
            foreach (string dir in Directory.GetDirectories(pluginPath))
            {
                foreach (string file in Directory.GetFiles(dir, "*.dll"))
                {
                    Load(Path.GetFileName(dir), file);
                }
            }
        }

        /// <summary>
        /// Copies a plugin DLL into a new key folder and loads it from there.
        /// </summary>
        public void AddPlugin(string file)
        {
            PluginContainer container = new PluginContainer(null, null, file, null, null);
            Directory.CreateDirectory(Path.Combine(pluginPath, container.Key));
            File.Copy(file, container.Path);
            Load(container.Key, container.Path);
        }

        private void Load(string key, string file)
        {
            Assembly assembly = Assembly.LoadFrom(file);
            foreach (Type t in assembly.GetExportedTypes())
            {
                PluginInfoAttribute pa = (PluginInfoAttribute)Attribute.GetCustomAttribute(t, typeof(PluginInfoAttribute));
                if (pa == null || t.IsAbstract || !typeof(IPlugin).IsAssignableFrom(t))
                    continue;
                IPlugin p = (IPlugin)Activator.CreateInstance(t);
                p.SetService(PluginServiceProvider.Instance);
                p.Initialize();
                plugins.Add(new PluginContainer(key, pa.Name, file, p, pa));
            }
        }

        private static PluginManager instance = null;
    }
}
