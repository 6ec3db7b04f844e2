using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginShared;
using Nexus.Windows.Forms;
using System.Drawing;


namespace PieChartPlugin
{
 [PluginInfo(Name = "Pie Chart (Profit %)", Description = "Shows the Pie Chart of Profit percentage.", Url = "http://www.codeproject.com/KB/edit/PasswordStrengh.aspx")]
    public partial class PieChart : UserControl , IPlugin
    {
     Nexus.Windows.Forms.PieChart PieChart1;
     Random r = new Random();
     /// <summary>
     /// These names must match the Category values from the host exactly. categories, shortNames and pctArr are
     /// indexed in parallel, so all three need the same length and order.
     /// </summary>
     string[] categories = {"Crockery", "Beverages", "House hold items", "Food Items", "Fruits", "Musical Instruments"};
     string[] shortNames = { "Crockery", "Beverages", "House hold ", "Food Items", "Fruits", "Musical" };
     double[] pctArr = new double[6];
     
     IPluginServiceProvider service;

        public PieChart()
        {
            InitializeComponent();
            PieChart1 = new Nexus.Windows.Forms.PieChart();
            PieChart1.Dock = DockStyle.Fill;
            PieChart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            PieChart1.Location = new System.Drawing.Point(0, 24);
            PieChart1.Name = "PieChart1";
            PieChart1.Radius = 150F;
            PieChart1.Size = new System.Drawing.Size(415, 611);
            PieChart1.TabIndex = 0;
            PieChart1.Text = "PieChart1";
            PieChart1.Thickness = 50F;
            // A quarter of pi tilts the pie by 45 degrees.
            PieChart1.Inclination = (float)Math.PI / 4;
            PieChart1.Radius = 200;
            this.Controls.Add(PieChart1);
        }

        #region IPlugin Members

        public Control GetView()
        {
            return this;
        }

        public string GetTitle()
        {
            return "Pie Chart (Profit %)";
        }

        public void Initialize()
         {
             // Percentages must be computed before the slices are built from them.
             PopulateArrays();
             for (int i = 0; i < categories.Length; i++)
                 {
                 // The slice value is the percentage, the short name from shortNames is the slice text,
                 // and the full name with two decimals is the tooltip-style label.
                 PieChart1.Items.Add(new PieChartItem(pctArr[i], System.Drawing.Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)), shortNames[i], categories[i] + " (" + pctArr[i].ToString("0.00") + "%)", 0F));
                 }

             PieChart1.ItemStyle.SurfaceAlphaTransparency = 0.75F;
             PieChart1.FocusedItemStyle.SurfaceAlphaTransparency = 0.75F;
             PieChart1.FocusedItemStyle.SurfaceBrightnessFactor = 0.3F;
             PieChart1.Refresh();
         }

        public void SetService(IPluginServiceProvider service)
        {
            this.service = service;
        }



      public void PopulateArrays()
     {
         // Without a service, pctArr is left unchanged and every slice gets zero.
         if (service != null)
             {
             //The PluginDataEntity list returned here is already filtered for the date range selected in the main form.
             double[] valArr=new double[categories.Length];
             List<PluginDataEntity> list = service.GetData();
             for(int i=0;i<categories.Length;i++)
                 {
                 // The match is an exact, case-sensitive comparison against the full names in categories,
                 // not the short names in shortNames.
                 List<PluginDataEntity> cat = list.FindAll(delegate(PluginDataEntity entity) { return entity.Category == categories[i]; });
                 valArr[i] =GetTotalValue(cat);
                 }
             double total = 0;
             for (int i = 0; i < valArr.Length; i++)
                 {
                 total += valArr[i];
                 }
             for (int i = 0; i < valArr.Length; i++)
                 {
                 // Division by zero is skipped when total profit is zero, so every percentage
                 // keeps its previous value, which is all zero on the first call. For example,
                 // profits of 30 and 10 give a total of 40 and shares of 75 and 25.
                 if (total != 0) pctArr[i] = (valArr[i] / total) * 100;
                 }
             }
     }

     bool SameCatagoryCheck(PluginDataEntity e,string cat)
         {
         if (e != null && e.Category == cat) return true;
         else return false;
         }
       public double GetTotalValue(List<PluginDataEntity> list)
         {
         double val = 0;
         for (int i = 0; i < list.Count; i++)
             {
             val += list[i].Profit;
             }
         return val;
         }


        #endregion

    }
}
