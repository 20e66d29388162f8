/*
 * Shape of one saved sale record, deserialized from dataSelling.txt; only costToPrint is numeric
 * and the other fields are kept as strings.
 */
namespace Filamenteros.Images
{
    public class SellingImage 
    {
        public string name { get; set; }
        public string spoolName { get; set; }
        public string grams { get; set; }
        public string soldTimes { get; set; }
        public string electricityCost { get; set; }
        public decimal costToPrint { get; set; }
        public string profitOne { get; set; }
        public string profitAll { get; set; }
        public string sellingPrice { get; set; }
        public string printingTime { get; set; }
    }
}
