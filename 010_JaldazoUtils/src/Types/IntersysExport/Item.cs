/*
 * Represents one XML line item of a sale export, with Price and Date excluded from XML and written
 * instead as the formatted strings Cost and Dateoftrans.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Jaldazo.Utils.Types.IntersysExport
{
    [Serializable]
    public class Item
    {
        public string Itemno { get; set; }

        public int Saleqty { get; set; }

        public string Cost
        {
            // Formats with en-US and two decimals, so Price 12.5 becomes "12.50" on any machine;
            // the setter parses the same way and ignores null or empty text.
            get { return string.Format(new CultureInfo("en-US"), "{0:0.00}", Price); }
            set { if (!string.IsNullOrEmpty(value)) { Price = Decimal.Parse(value, new CultureInfo("en-US")); } }
        }

        public string Dateoftrans
        {
            get { return string.Format("{0:yyyyMMddTHH:mm:ss}", Date); }
            // The setter discards input, so reading XML back leaves Date unchanged.
            set { }
        }

        public string Type { get; set; }

        public string Empno { get; set; }

        public string Refno { get; set; }

        public string Comment { get; set; }

        public string Branchno { get; set; }

        [XmlIgnore]
        public DateTime Date { get; set; }

        [XmlIgnore]
        public decimal Price { get; set; }
    }
}
