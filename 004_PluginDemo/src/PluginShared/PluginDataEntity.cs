namespace PluginShared
{
    /// <summary>
    /// A sales record as plugins see it.
    /// </summary>
    public class PluginDataEntity
    {
        private string name;
        private string category;
        private int quantity;
        private double price;
        private double profit;

        public PluginDataEntity(string name, string category, int quantity, double price, double profit)
        {
            this.name = name;
            this.category = category;
            this.quantity = quantity;
            this.price = price;
            this.profit = profit;
        }

        public string Name { get { return name; } }
        public string Category { get { return category; } }
        public int Quantity { get { return quantity; } }
        public double Price { get { return price; } }
        public double Profit { get { return profit; } }
    }
}
