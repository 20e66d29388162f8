/*
 * Three plain holders made only of auto-properties, with no logic. Every value is a string except
 * ModelImage.Cost, which is a decimal.
 */
namespace Filamenteros
{
    public class InventoryImage
    {
        public string Item { get; set; }
        public string Count { get; set; }
    }
    public class MaintananceImage
    {
        public string action { get; set; }
        public string priority { get; set; }
    }
    public class ModelImage
    {
        public string Name { get; set; }
        public string Consumption { get; set; }
        public string Time { get; set; }
        public decimal Cost { get; set; }
        public string FilamentUsed { get; set; }
    }
}
