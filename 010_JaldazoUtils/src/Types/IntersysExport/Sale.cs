/*
 * Forms the root of a sale export: branch, fixed export type and export timestamp as attributes,
 * plus the list of items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jaldazo.Utils.Types.IntersysExport
{
    [Serializable]
    public class Sale
    {
        [XmlAttribute]
        public string Branchno { get; set; }

        [XmlAttribute]
        public string Exporttype
        {
            get { return "Sale"; }
            set { }
        }

        [XmlAttribute]
        public string Exportdate
        {
            // Computed from the local clock on each read, so every serialization stamps the
            // current time; the empty setter lets deserialization pass without storing it.
            get { return string.Format("{0:yyyyMMddTHH:mm:ss}", DateTime.Now); }
            set { }
        }

        public List<Item> Items { get; set; }
    }
}
