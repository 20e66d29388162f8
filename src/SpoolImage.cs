namespace Filamenteros
{
    /// <summary>
    /// One spool record as stored in dataSpools.txt; the JSON property names must match these
    /// property names.
    /// </summary>
    public class SpoolImage
    {
        public string Brand { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// A decimal, so a price such as 29.99 keeps its fraction.
        /// </summary>
        public decimal Cost { get; set; }
        public int Weight { get; set; }
        public int WeightNow { get; set; }
        public int NozzleTemp { get; set; }
        public int BedTemp { get; set; }
        public string Material { get; set; }
        public decimal CostPerGram { get; set; }
    }
}
