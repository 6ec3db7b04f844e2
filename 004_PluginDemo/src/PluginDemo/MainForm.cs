using System;
using System.Windows.Forms;

namespace PluginDemo
{
    /// <summary>
    /// Lists the plugins and shows the chosen one's view.
    /// </summary>
    public class MainForm : Form
    {
        ListBox pluginList = new ListBox();
        Label titleLabel = new Label();
        Label descriptionLabel = new Label();
        Panel viewPanel = new Panel();

        public MainForm()
        {
            Text = "PluginDemo";
            Size = new System.Drawing.Size(800, 600);
            viewPanel.Dock = DockStyle.Fill;
            descriptionLabel.Dock = DockStyle.Top;
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            pluginList.Dock = DockStyle.Left;
            pluginList.Width = 200;
            pluginList.DisplayMember = "Name";
            pluginList.SelectedIndexChanged += new EventHandler(pluginList_SelectedIndexChanged);
            Button addButton = new Button();
            addButton.Text = "Add plug-in...";
            addButton.Dock = DockStyle.Bottom;
            addButton.Click += new EventHandler(addButton_Click);
            Controls.AddRange(new Control[] { viewPanel, descriptionLabel, titleLabel, pluginList, addButton });
            ListPlugins();
        }

        void ListPlugins()
        {
            pluginList.Items.Clear();
            foreach (PluginContainer container in PluginManager.Instance.Plugins)
            {
                pluginList.Items.Add(container);
            }
        }

        void pluginList_SelectedIndexChanged(object sender, EventArgs e)
        {
            PluginContainer container = (PluginContainer)pluginList.SelectedItem;
            if (container == null)
                return;
            Control view = container.Plugin.GetView();
            view.Dock = DockStyle.Fill;
            viewPanel.Controls.Clear();
            viewPanel.Controls.Add(view);
            titleLabel.Text = container.Plugin.GetTitle();
            descriptionLabel.Text = container.Attribute.Description;
        }

        void addButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Plug-in (*.dll)|*.dll";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                PluginManager.Instance.AddPlugin(dialog.FileName);
                ListPlugins();
            }
        }
    }
}
