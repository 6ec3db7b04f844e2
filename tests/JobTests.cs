using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PluginDemo;
using PluginShared;
using Xunit;

public class JobTests
{
    static string Here = AppDomain.CurrentDomain.BaseDirectory;
    static string Tester = Path.GetFullPath(Path.Combine(Here, "../../../004_PluginDemo/src/PlugIns/bin/Debug"));

    static string RunTester(string workDir)
    {
        ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(Tester, "TestPlugIns.exe"));
        info.WorkingDirectory = workDir;
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process process = Process.Start(info))
        {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void TesterRunsTheTestOfEachPlugIn()
    {
        string output = RunTester(Tester);
        Assert.Contains("Initializing PlugIn1\n  type of object: PlugIns.PlugIn1\n  simulating test #1\n  test passed", output);
        Assert.Contains("Initializing PlugIn2\n  type of object: PlugIns.PlugIn2\n  simulating test #2\n  test failed", output);
    }

    [Fact]
    public void TesterStopsAtAFileThatIsNoAssembly()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(dir, "PlugInLibs"));
        Directory.CreateDirectory(Path.Combine(dir, "a/b"));
        File.WriteAllText(Path.Combine(dir, "PlugInLibs/bad.dll"), "no assembly");
        Assert.Contains("Testing Failed", RunTester(Path.Combine(dir, "a/b")));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ShippedRecordsReachPlugInsAsCopies()
    {
        DataManager.Instance.dataColletion.Clear();
        Environment.CurrentDirectory = Here;
        DataManager.Instance.GetDataFromStore();
        File.Open("Data.xml", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        List<PluginDataEntity> data = PluginServiceProvider.Instance.GetData();
        Assert.Equal(12, data.Count);
        Assert.Equal("Cup Crockery 20 1.25 7.5", string.Join(" ", data[1].Name, data[1].Category, data[1].Quantity, data[1].Price, data[1].Profit));
        data.Clear();
        Assert.Equal(12, PluginServiceProvider.Instance.GetData().Count);
    }

    static double[] Slices(double crockeryProfit, double fruitsProfit)
    {
        DataManager.Instance.dataColletion.Clear();
        DataManager.Instance.dataColletion.Add(new DataEntity("Plate", "Crockery", 1, 1, crockeryProfit));
        DataManager.Instance.dataColletion.Add(new DataEntity("Apple", "Fruits", 1, 1, fruitsProfit));
        PieChartPlugin.PieChart plugin = new PieChartPlugin.PieChart();
        plugin.SetService(PluginServiceProvider.Instance);
        plugin.Initialize();
        return ((Nexus.Windows.Forms.PieChart)plugin.Controls[0]).Items.Select(item => item.Weight).ToArray();
    }

    [Fact]
    public void PieChartSlicesAreSharesOfTheTotalProfit()
    {
        Assert.Equal(new double[] { 75, 0, 0, 0, 25, 0 }, Slices(30, 10));
        Assert.Equal(new double[6], Slices(0, 0));
    }

    static void ResetPluginFolder()
    {
        string path = PluginManager.Instance.PluginPath;
        if (Directory.Exists(path))
            Directory.Delete(path, true);
        Directory.CreateDirectory(Path.Combine(path, "PieChart"));
        File.Copy(Path.Combine(Here, "PieChartPlugin.dll"), Path.Combine(path, "PieChart/PieChartPlugin.dll"));
        DataManager.Instance.dataColletion.Clear();
        DataManager.Instance.dataColletion.Add(new DataEntity("Plate", "Crockery", 1, 1, 30));
        PluginManager.Instance.Plugins.Clear();
        PluginManager.Instance.LoadPlugins();
    }

    [Fact]
    public void HostListsThePlugInsOfItsFolderAndShowsTheChosenOne()
    {
        ResetPluginFolder();
        MainForm form = new MainForm();
        ListBox list = form.Controls.OfType<ListBox>().Single();
        PluginContainer container = (PluginContainer)list.Items.Cast<object>().Single();
        Assert.Equal("PieChart", container.Key);
        Assert.Equal("Pie Chart (Profit %)", list.GetItemText(container));
        List<Nexus.Windows.Forms.PieChartItem> items = ((Nexus.Windows.Forms.PieChart)container.Plugin.GetView().Controls[0]).Items;
        Assert.Equal(new double[] { 100, 0, 0, 0, 0, 0 }, items.Select(item => item.Weight));
        list.SelectedIndex = 0;
        Assert.Same(form, container.Plugin.GetView().FindForm());
        string[] labels = form.Controls.OfType<Label>().Select(label => label.Text).ToArray();
        Assert.Equal(new string[] { "Shows the Pie Chart of Profit percentage.", "Pie Chart (Profit %)" }, labels);
    }

    [Fact]
    public void AddedPlugInIsCopiedToANewKeyFolderAndLoadsAgain()
    {
        ResetPluginFolder();
        PluginManager.Instance.AddPlugin(Path.Combine(Here, "PieChartPlugin.dll"));
        PluginContainer added = PluginManager.Instance.Plugins[1];
        Guid.Parse(added.Key);
        Assert.Equal("Pie Chart (Profit %)", added.Name);
        Assert.True(File.Exists(Path.Combine(PluginManager.Instance.PluginPath, added.Key + "/PieChartPlugin.dll")));
        PluginManager restarted = new PluginManager();
        restarted.LoadPlugins();
        Assert.Contains(restarted.Plugins, container => container.Key == added.Key);
    }
}
