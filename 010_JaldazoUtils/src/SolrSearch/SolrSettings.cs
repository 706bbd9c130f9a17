/*
 * Holds the parameters for Solr search and data-update requests: endpoint list, query field
 * weights, field list, term templates, fuzzy-matching thresholds and paging. Values can round-trip
 * through JSON via WebHelper. OverrideProperty replaces one value at a time by property name and
 * string value, and Default builds a preset. Template strings carry tokens such as $TERMS, $TERM
 * and $NEWTIMESTAMP, which this class stores but does not replace.
 */
using Jaldazo.Utils.Helpers;
using System;
using System.Linq;

namespace Jaldazo.Utils.SolrSearch
{
    public class SolrSettings
    {
        #region caching
        /// <summary>
        /// Name for caching
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// seperated by comma, single server endpoint means no sharding
        /// </summary>
        public string EndPointsString { get; set; }
        /// <summary>
        /// Splits on every comma without trimming, so "a,b" gives two endpoints and "a, b" keeps a
        /// leading space on the second; reading this while EndPointsString is null throws
        /// NullReferenceException.
        /// </summary>
        public string[] EndPoints
        {
            get
            {
                return this.EndPointsString.Split(',').ToArray();
            }
        } 
        public float? TopScoreFactor { get; set; }
        public float? SalesAmountWeight { get; set; }
        public string TermFormatString { get; set; }
        public string TermConcatenator { get; set; }
        public string QF { get; set; }
        public string FL { get; set; }
        public string FlHit { get; set; }
        public int Rows { get; set; }
        public string AdditionalValues { get; set; }
        public string Group { get; set; }
        public string Handler { get; set; }
        #endregion

        #region convert

        public string ToJson()
        {
            return Helpers.WebHelper.ToJSON(this);
        }

        /// <summary>
        /// Builds a new instance through WebHelper; the result is returned without any checks here.
        /// </summary>
        public static SolrSettings FromJson(string json)
        {
            return Helpers.WebHelper.FromJson<SolrSettings>(json);
        }

        #endregion

        #region requestParam

        public bool NoHitField { get; set; }
        public bool SimpleQuery { get; set; }
        public string DataValidateUpdateQuery { get; set; }
        public string DataDeleteBody { get; set; }
        public int DataUpdateLanguage { get; set; }

        public string OFAdd { get; set; }
        public int SimpleQueryFuzzy1MinLength { get; set; }
        public int SimpleQueryFuzzy2MinLength { get; set; }

        public string SimpleTerm { get; set; }
        public string Fuzzy1Term { get; set; }
        public string Fuzzy2Term { get; set; }
        public string FuzzyOp { get; set; }
        public float CutMaxScoreFactor { get; set; }
        #endregion

        #region default

        /// <summary>
        /// Looks up a public property by exact name; an unknown name leaves p null, and the next
        /// line throws NullReferenceException. Only float, int, bool and string properties are
        /// written; any other type, such as the float? members, is left unchanged without error.
        /// </summary>
        public void OverrideProperty(string name, string value)
        {
            var p = GetType().GetProperty(name);
            var pT = p.PropertyType;

            if (pT == typeof(float))
            {
                // float.Parse uses the invariant culture, so "0.5" is read the same way
                // on every machine.
                p.SetValue(this, float.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            else if (pT == typeof(int))
            {
                // Unlike the float branch this parses with the current culture; malformed text
                // throws FormatException.
                p.SetValue(this, int.Parse(value));
            }
            else if (pT == typeof(bool))
            {
                // Accepts "true" or "false" in any letter case; other text throws FormatException.
                p.SetValue(this, bool.Parse(value));
            }
            else if (pT == typeof(string))
            {
                p.SetValue(this, value);
            }
        }

        /// <summary>
        /// count becomes Rows, and the three flags set Group, SimpleQuery and NoHitField. Name,
        /// TopScoreFactor and SalesAmountWeight are left unset.
        /// </summary>
        public static SolrSettings Default(int updateLanguage, int count = 2000, bool group = false, bool simpleQuery = false, bool noHitField = false)
        {
            // Group is filled only when group is true and is null otherwise. In the Lucene syntax
            // used, DataDeleteBody matches documents whose Timestamp is not $NEWTIMESTAMP (leading
            // minus), while DataValidateUpdateQuery selects those whose Timestamp is.
            var settings = new SolrSettings()
            {
                EndPointsString =
                    "http://192.168.178.38:8983/solr/DE/,http://192.168.178.49:8983/solr/new_core/",
                Handler = "Select",
                QF = "Manufacturer_txt_az^13 Supraline_txt_az^8 Line_txt_az^10 Description_txt_az^10 Detailedtext_txt_az^6 Packing_txt_az^11 " +
                "Scat1_txt_az^7 Scat2_txt_az^8 Scat3_txt_az^10",

                OFAdd =
                " Manufacturer_phon_az^6 Line_phon_az^5  Description_phon_az^5  ",

                FL = "score,id",
                FlHit = "hit:if(exists(query({!v=\"AllContent_txt_az:($TERMS)\"})),1,0)",

                TermFormatString = "( $TERMS )",

                Fuzzy1Term = "$TERM~1^6",
                Fuzzy2Term = "$TERM~1^4",
                SimpleTerm = "$TERM^10",

                SimpleQueryFuzzy1MinLength = 3,
                SimpleQueryFuzzy2MinLength = 4,

                FuzzyOp = " OR ",
                TermConcatenator = " AND ",
                AdditionalValues = "&indent=off",
                Group = group ? "&group=true&group.field=idArticle&group.limit=10" : null,

                NoHitField = noHitField,
                SimpleQuery = simpleQuery,
                Rows = count,

                CutMaxScoreFactor = 0.5f,

                DataUpdateLanguage = updateLanguage,
                DataDeleteBody = "<delete><query>Timestamp:(-\"$NEWTIMESTAMP\")</query></delete>",
                DataValidateUpdateQuery = "select?q=Timestamp:(\"$NEWTIMESTAMP\")"
            };

            return settings;
        }

        #endregion
    }
}
