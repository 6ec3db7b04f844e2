namespace PluginDemo
{
    /// <summary>
    /// A sales record as the host keeps it.
    /// </summary>
    public class DataEntity
    {
        private string name;
        private string category;
        private int quantity;
        private double price;
        private double profit;

        public DataEntity(string name, string category, int quantity, double price, double profit)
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
