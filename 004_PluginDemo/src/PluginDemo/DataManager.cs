/*
 * Reads each Row element of Data.xml, a path relative to the working directory, into a list held
 * by one lazily created shared instance, and returns that list. Each call appends without
 * clearing, so two calls hold every row twice.
 */
using System.Collections.Generic;
using System.Xml;

namespace PluginDemo
{
    public class DataManager
    {
        /// <summary>
        /// Stays empty until GetDataFromStore runs; PluginServiceProvider reads this list directly.
        /// </summary>
        public List<DataEntity> dataColletion = new List<DataEntity>();

        public static DataManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new DataManager();
                return instance;
            }
        }

        public List<DataEntity> GetDataFromStore()
        {
            string path = "Data.xml";
            using (XmlTextReader r = new XmlTextReader(path))
            {
                r.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, the reader does not fetch external entities or DTDs.
                r.XmlResolver = null;

                while(r.ReadToFollowing("Row"))
                {
                    r.ReadStartElement("Row");

                        // ReadStartElement throws XmlException unless the next element has this
                        // exact name, so the five fields must appear in this order.
                        r.ReadStartElement("Name");
                        string name = r.ReadString();
                        r.ReadEndElement();

                        r.ReadStartElement("Category");
                        string category = r.ReadString();
                        r.ReadEndElement();

                        r.ReadStartElement("Quantity");
                        string q = r.ReadString();
                        r.ReadEndElement();

                        r.ReadStartElement("Price");
                        string p = r.ReadString();
                        r.ReadEndElement();

                        r.ReadStartElement("Profit");
                        string pr = r.ReadString();
                        r.ReadEndElement();

                        // Parsing uses the current culture and throws on malformed text, leaving
                        // rows read before it already in the list.
                        double price = double.Parse(p);
                        double profit = double.Parse(pr);
                        int quantity = int.Parse(q);

                        DataEntity e = new DataEntity(name, category, quantity, price, profit);

                        dataColletion.Add(e);
                }
            }

            return dataColletion;
        }

        private static DataManager instance = null;
    }
}
