/*
 * Exposes the rows loaded by DataManager to plugins through a lazily created single instance.
 * GetData copies every DataEntity field into a new PluginDataEntity list, so it returns an empty
 * list until GetDataFromStore has run.
 */
using System.Collections.Generic;

using PluginShared;
namespace PluginDemo
{
    public class PluginServiceProvider:IPluginServiceProvider
    {
        public static PluginServiceProvider Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PluginServiceProvider();
                }
                return instance;
            }
        }

        public List<PluginDataEntity> GetData()
        {
            return DataManager.Instance.dataColletion.ConvertAll<PluginDataEntity>(MyToPluginDataEntity);
        }

        PluginDataEntity MyToPluginDataEntity(DataEntity de)
        {
            return new PluginDataEntity(de.Name, de.Category, de.Quantity, de.Price, de.Profit);
        }

        private static PluginServiceProvider instance = null;
    }
}
