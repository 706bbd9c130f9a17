/*
 * Splits a surname string into plain name parts and affixes such as particles, "geb.", "jun." or
 * academic degrees, and rewrites surname case. Parse trims dashes and spaces, throws on
 * blacklisted input, then runs every affix parser. Each parser builds one regex from a word list
 * and a leading, in-between or trailing pattern, and the candidate with the most affix characters
 * wins. With no match, the name is simply split into surname parts. ToString rejoins the parts
 * with spaces, puts hyphens between adjacent surnames and leaves no gap after apostrophe prefixes.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Utils.Types
{
    public class IndividualPerson
    {
        /// <summary>
        /// Matches company forms, care-of markers and the words privat or persönlich as separate
        /// words, allowing punctuation inside, e.g. "Ges.m.b.H." or "z. Hd."; a hit makes Parse
        /// throw.
        /// </summary>
        private static readonly Regex _nameCorrectionBlacklist = new Regex("(^|\\W+)(Gmbh|Ges\\W*m\\W*b\\W*H\\W*|AG|KG|z\\W*H\\W*|z\\W*Hd\\W*|c/o|privat|persönlich)(\\W+|$)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches any C0 or C1 control character or one of four listed symbols; a hit makes Parse
        /// throw.
        /// </summary>
        private static readonly Regex _charsetErrorIndicators = new Regex(@"[¤¶¼½\x00-\x1F\x7F-\x9F]");
        /// <summary>
        /// Used by two parsers, once as leading and once as trailing affixes, so a degree may stand
        /// before or after the name.
        /// </summary>
        private static readonly string[] _academicDegrees = new[] {
            "B.A",
            "B.Sc",
            "B.Eng.",
            "LL.B.",
            "B.F.A.",
            "B.Mus.",
            "B.Ed.",
            "B.",
            "bacc.", "z. B. B. A.", "bac. jur.", 
            "M.",
            "Mag.",
            "Mr.", "z. B. M. A.", "Dipl.-Ing.", "Dipl.-Hdl.",
            "M.A.",
            "M.Sc.",
            "M.Eng.",
            "LL.M.",
            "M.F.A.",
            "M.Mus.",
            "M.Ed.",
            "MBA",
            "lic.", "lic. theol.",
            "Dr.", "Dr. rer. nat.", "Dr. phil.", "Dr. iur.", "Dr. jur.", "Dr. rer. oec.", "Dr. rer. pol.", "Dr. med.", "Dr.-Ing.",
            "Dr. rer. mont.", 
            "Bakk.", "Bakk. phil.", "Bakk. rer. soc. oec.", "Bakk. techn.",
            "B", "B.Sc.", "B.A.", "B.Eng.", "B.Ed.",
            "B.BA.", "LL.B.", "Mag.", "Mag. phil.", "Mag. rer. soc. oec.", "Mag. art.", "Mag. (FH)", "Dipl.-Ing.", "DI", "Dipl.-Ing. (FH)", "DI (FH)",
            "M", "M.Sc.", "M.A.", "M.Eng.", "M.Ed.", "M.BA.", "LL.M.",
            "Dr. med. univ.", "Dr. med. dent.", "Dr.", "Dr. phil.", "Dr. rer. soc. oec.", "Dr. techn.", "PhD", "Ph.D.",
            "Dr. agr.", "Dr. biol. hum.", "Dr. cult.", "Dr. diac.", "Dr. disc. pol.", "Dr.-Ing.", "Dr. iur.", "Dr. iur. utr.", "Dr. iur. can.",
            "Dr. iur. et rer. pol.", "Dr. math.", "Dr. med.", "Dr. med. dent.", "Dr. med. vet.", "Dr. mus.", "Dr. nat. med.",
            "Dr. nat. techn.", "Dr. oec.", "Dr. oec. publ.", "Dr. oec. troph.", "Dr. paed.", "Dr. pharm.", "Dr. phil.", "Dr. phil. in art.",
            "Dr. phil. nat.", "Dr. PH", "Dr. rer. agr.", "Dr. rer. biol. vet.", "Dr. rer. biol. hum.", "Dr. rer. cult.", "Dr. rer. cur.",
            "Dr. rer. forest.", "Dr. rer. hum.", "Dr. rer. hort.", "Dr. rer. medic.", "Dr. rer. med.", "Dr. rer. merc.", "Dr. rer. mont.",
            "Dr. rer. nat.", "Dr. rer. oec.", "Dr. rer. pol.", "Dr. rer. physiol.", "Dr. rer. publ.", "Dr. rer. rel.", "Dr. rer. sec.",
            "Dr. rer. silv.", "Dr. rer. soc.", "Dr. rer. tech.", "Dr. sc. agr.", "Dr. sc. hum.", "Dr. sc. med.", "Dr. sc. mus.",
            "Dr. sc. oec.", "Dr. sc. pol.", "Dr. sc. soc.", "Dr. Sportwiss.", "Dr. theol.", "Dr. troph.", "Dr. mult.", "Dr. h. c. mult.",
            "Dr. habil.", "Dr. des.", "DDr.", "Dr. h. c.", "Dr. e. h.", "D.", "Dr. rer. comm.", "Dr. rer. mil.", "Dr. rer. silv.",
            "Dr. sc.", "DDr.", "Dr. iur.", "Dr. med. dent.", "Dr. med. dent. et scient. med.", "Dr. med. univ.",
            "Dr. med. univ. et scient. med.", "Dr. med. vet.", "Dr. mont.", "Dr. rer. comm.", "Dr. nat. techn.", "Dr. phil.",
            "Dr. phil. fac. theol.", "Dr. rer. nat.", "Dr. rer. silv.", "Dr. rer. soc. oec.", "Dr. sc. hum.", "Dr. sc. inf. med.",
            "Dr. sc. inf. biomed.", "Dr. scient. med", "Dr. techn.", "Dr. theol.", "Dr. h. c.", "Ph.D.", "Dr. h. c.", "Dr. e. h.", "D.",
            "Dr. iur.", "Dr. med.", "Dr. med. dent.", "Dr. med. vet.", "Dr. nat. oec.", "Dr. oec. publ.", "Dr. pharm.", "Dr. phil.",
            "Dr. rer. cam.", "Dr. rer. pol.", "Dr. oec. HSG", "Dr. rer. publ.", "Dr. rer. publ. HSG", "Dr. sc. agr.",
            "Dr. sc. inf.", "Dr. sc. med.", "Dr. sc. math.", "Dr. sc. techn.", "Dr. sc. nat.", "Dr. sc. pol.",
            "Dr. sc. ETH Zürich", "Dr. sc. rel.", "Dr. theol."
        };

        /// <summary>
        /// Serves as trim characters in Parse and as separators when Split breaks a name into
        /// surname parts.
        /// </summary>
        internal static readonly char[] TrimChars = { '-', ' ' };

        public IndividualPersonNamePartBase[] Parts { get; private set; }
        /// <summary>
        /// Keeps only affix and surname parts, in their stored order, and joins them with the same
        /// spacing rules as ToString.
        /// </summary>
        public string Surname
        {
            get { return ToString(Parts.Where(p => p is IndividualPersonNameAffix || p is IndividualPersonSurname).ToArray()); }
        }

        /// <summary>
        /// List order only decides ties, because Parse replaces its candidate only when a later
        /// result has strictly more affix characters.
        /// </summary>
        private static readonly SingleNameAffixParserBase[] _nameAffixParsers = new SingleNameAffixParserBase[] {
            new LeadingSingleNameAfficesWithAnApostrophe(new[] { "D", "O" }),
            new LeadingSingleNameAffices(new[] { "v.", "vom", "vom und zum", "von", "von dem", "von der", "von und zu", "zu", "zum", "von", "de", "da", "dalla", "de", "degli", "del", "di", "de", "ter", "van der", "van", "von", "von und zu", "zu", "of", "auf dem", "auf der", "auf m", "an der", "da Costa", "da Silva", "de la", "in der", "Le", "Mac", "v. d.", "van 't", "van de", "van den", "von den", "zur" }),
            new InBetweenSingleNameAffices(new[] { "bei", "de", "geb.", "und", "von","von der", "y", "zu" }),
            new TrailingSingleNameAffices(new[] { "da Costa", "da Silva", "jun.", "sen." }),
            new LeadingSingleNameAffices(_academicDegrees),
            new TrailingSingleNameAffices(_academicDegrees)
        };

        public override string ToString()
        {
            return ToString(Parts);
        }

        /// <summary>
        /// Example: a prefixed affix "O'" followed by surname parts "Brien" and "Smith" yields
        /// "O'Brien-Smith"; an unprefixed "von" before "Berg" yields "von Berg".
        /// </summary>
        private string ToString(IndividualPersonNamePartBase[] SelectedParts)
        {
            var Result = new StringBuilder();

            for (var i = 0; i < SelectedParts.Count(); i++)
            {
                var p = SelectedParts[i];
                var _next = i < SelectedParts.Length - 1 ? SelectedParts[i + 1] : null;

                Result.Append(p.ToString());

                // finish if this part is already the last part
                if (_next == null)
                {
                    break; // loop ended cause its the last element anyway
                }

                // non prefix affix need an white-space after them
                if (p is IndividualPersonNameAffix && (p as IndividualPersonNameAffix).IsPrefixed)
                {
                    // A prefixed affix joins the following part directly, with no separator.
                    continue;
                }

                // Adjacent surname parts are hyphenated, which rebuilds double-barrelled names
                // that Split broke apart.
                if (p is IndividualPersonSurname && _next is IndividualPersonSurname)
                {
                    Result.Append('-');
                    continue;
                }

                Result.Append(' ');
            }

            return Result.ToString();
        }

        /// <summary>
        /// Throws ArgumentNullException for null and a plain Exception for blacklisted text; input
        /// made only of dashes and spaces gives a person with an empty Parts array.
        /// </summary>
        public static IndividualPerson Parse(string Name)
        {
            if (Name == null)
                throw new ArgumentNullException("Name");

            var _cleanName = Name.Trim(TrimChars);

            if (SkipNameCorrectionFor(_cleanName))
                throw new Exception("Blacklisted name");

            var _result = (IndividualPerson)null;

            if (_cleanName != string.Empty)
            {
                // Starting at -1 guarantees that the first successful parser always sets _result,
                // since any sum is at least 0.
                var _longestAffixCharLength = -1;

                foreach (var _nameAffixParser in _nameAffixParsers)
                {
                    IndividualPerson _possibleParseResult;

                    if (_nameAffixParser.TryParse(_cleanName, out _possibleParseResult))
                    {
                        // Sums the text length of the affix parts; a parser that captured "von
                        // der" (7) beats one that captured "de" (2).
                        var _charCountWithoutAffices = _possibleParseResult.Parts.Where(p => p is IndividualPersonNameAffix).Sum(p => p.ToString().Length);

                        if (_charCountWithoutAffices > _longestAffixCharLength)
                        {
                            _longestAffixCharLength = _charCountWithoutAffices;
                            _result = _possibleParseResult;
                        }
                    }
                }
            }

            // Reached when no parser matched or the trimmed name was empty; every dash- or
            // space-separated piece becomes a surname part.
            if (_result == null)
            {
                _result = new IndividualPerson
                {
                    Parts = IndividualPersonSurname.Split(_cleanName)
                };
            }

            return _result;
        }

        private static bool SkipNameCorrectionFor(string Name)
        {
            return _nameCorrectionBlacklist.IsMatch(Name) || _charsetErrorIndicators.IsMatch(Name);
        }

        /// <summary>
        /// Builds one case-insensitive regex by putting an alternation of all words, each in its
        /// own capture group, into the {0} slot of the subclass pattern. TryParse then reads the
        /// word groups back by position to learn which word matched.
        /// </summary>
        private abstract class SingleNameAffixParserBase
        {
            /// <summary>
            /// Unnamed groups are numbered before named ones. Group 1 is the alternation wrapper,
            /// so word i sits in group i + 2; the fuzzy word patterns have every parenthesis
            /// replaced and add no groups of their own.
            /// </summary>
            private static readonly int _wordMatchGroupIndexOffset = 2;
            private static readonly Regex _nonWordCharactersExceptWhitespace = new Regex("[\\W^\\s]");

            /// <summary>
            /// Set true only by the apostrophe parser and copied into each affix part, so ToString
            /// leaves out the following space.
            /// </summary>
            protected bool IsPrefixed;

            protected abstract string RegexPattern { get; }
            private string[] _words { get; set; }
            private Regex _regex { get; set; }
            private string _replace { get; set; }

            public SingleNameAffixParserBase(string[] Words)
            {
                this.IsPrefixed = false;
                // Descending order puts a word before any shorter word it starts with, e.g. "von
                // der" before "von", so the alternation tries the longer one first.
                this._words = Words.OrderByDescending(w => w).ToArray();

                var _wordAlternationGroups = new string[this._words.Length];

                for (var i = 0; i < this._words.Length; i++)
                {
                    _wordAlternationGroups[i] = string.Format("({0})", this.ConvertWordToFuzzyRegexPattern(this._words[i]));
                }

                var _wordAlternationRegexAlternation = string.Format("({0})", string.Join("|", _wordAlternationGroups));

                this._regex = new Regex(string.Format(this.RegexPattern, _wordAlternationRegexAlternation), RegexOptions.IgnoreCase);
            }

            /// <summary>
            /// After escaping, every non-word character, including escape backslashes, becomes \W*,
            /// and runs of \W* collapse to one. So "Dr. med." also matches "Dr med", "Dr.med" or,
            /// with IgnoreCase, "DR. MED.".
            /// </summary>
            private string ConvertWordToFuzzyRegexPattern(string Word)
            {
                var _result = Regex.Escape(Word);

                _result = _result.Replace("\\s", "\\s+");
                _result = _nonWordCharactersExceptWhitespace.Replace(_result, "\\W*");
                _result = new Regex("(\\\\W\\*)+").Replace(_result, "\\W*");

                return _result;
            }

            /// <summary>
            /// Only one alternation branch succeeds in a match, so the loop finds exactly that word
            /// and sets Result once.
            /// </summary>
            public bool TryParse(string Input, out IndividualPerson Result)
            {
                Result = null;

                var _matchedWordCharLength = -1;
                var _matchFound = false;
                var _regexMatch = _regex.Match(Input);

                if (_regexMatch.Success)
                {
                    #region find word alternation match

                    for (var i = 0; i < this._words.Length; i++)
                    {
                        var _word = this._words[i];
                        var _wordGroup = _regexMatch.Groups[i + _wordMatchGroupIndexOffset];
                        // Patterns without a postAffixPart group return an unsuccessful group of
                        // length 0 here, so only the apostrophe parser adds a length.
                        var _matchedWordLength = _word.Length + _regexMatch.Groups["postAffixPart"].Length;

                        if (_wordGroup.Success && _matchedWordLength > _matchedWordCharLength)
                        {
                            _matchedWordCharLength = _matchedWordLength;
                            _matchFound = true;

                            var _parts = new System.Collections.Generic.List<IndividualPersonNamePartBase>();

                            if (_regexMatch.Groups["namePartBeforeAffix"].Success)
                            {
                                // Leading patterns capture an empty namePartBeforeAffix, which
                                // Split turns into no parts.
                                _parts.AddRange(IndividualPersonSurname.Split(_regexMatch.Groups["namePartBeforeAffix"].Value));
                            }

                            if (_regexMatch.Groups["affix"].Success)
                            {
                                // The affix is written in the word list's spelling plus the
                                // matched apostrophe, not as typed, so "VON Berg" yields affix
                                // "von".
                                _parts.Add(new IndividualPersonNameAffix(string.Format("{0}{1}", _word, _regexMatch.Groups["postAffixPart"].Value), IsPrefixed));
                            }

                            if (_regexMatch.Groups["namePartAfterAffix"].Success)
                            {
                                _parts.AddRange(IndividualPersonSurname.Split(_regexMatch.Groups["namePartAfterAffix"].Value));
                            }

                            var _parseResult = new IndividualPerson
                            {
                                Parts = _parts.ToArray()
                            };

                            Result = _parseResult;
                        }
                    }

                    #endregion find word alternation match
                }

                return _matchFound;
            }
        }

        /// <summary>
        /// The affix must start the string and be followed by at least one non-word character; the
        /// rest, possibly empty, becomes surname parts, e.g. "von Berg" gives "von" plus a part
        /// from "Berg".
        /// </summary>
        private class LeadingSingleNameAffices : SingleNameAffixParserBase
        {
            protected override string RegexPattern
            {
                get { return "^(?<namePartBeforeAffix>)(?<affix>{0})\\W+(?<namePartAfterAffix>.*)$"; }
            }

            public LeadingSingleNameAffices(string[] Words) : base(Words)
            {
            }
        }

        /// <summary>
        /// Matches "D" or "O" directly followed by one of three apostrophe characters, e.g.
        /// "O'Brien" gives the prefixed affix "O'" and a part from "Brien".
        /// </summary>
        private class LeadingSingleNameAfficesWithAnApostrophe : SingleNameAffixParserBase
        {
            protected override string RegexPattern
            {
                get { return "^(?<namePartBeforeAffix>)(?<affix>{0})(?<postAffixPart>['´`])\\W*(?<namePartAfterAffix>.*)$"; }
            }

            public LeadingSingleNameAfficesWithAnApostrophe(string[] Words) : base(Words)
            {
                this.IsPrefixed = true;
            }
        }

        /// <summary>
        /// The lazy prefix takes the shortest text before a listed word that has non-word
        /// characters on both sides, e.g. "Berg geb. Stein" gives "Berg", the affix "geb." and
        /// "Stein".
        /// </summary>
        private class InBetweenSingleNameAffices : SingleNameAffixParserBase
        {
            protected override string RegexPattern
            {
                get { return "^(?<namePartBeforeAffix>.*?)\\W+(?<affix>{0})\\W+(?<namePartAfterAffix>.*)$"; }
            }

            public InBetweenSingleNameAffices(string[] Words) : base(Words)
            {
            }
        }

        /// <summary>
        /// The affix must end the string and follow at least one non-word character, e.g. "Berg
        /// jun." gives a part from "Berg" and the affix "jun.".
        /// </summary>
        private class TrailingSingleNameAffices : SingleNameAffixParserBase
        {
            protected override string RegexPattern
            {
                get { return "^(?<namePartBeforeAffix>.*?)\\W+(?<affix>{0})(?<namePartAfterAffix>)$"; }
            }

            public TrailingSingleNameAffices(string[] Words) : base(Words)
            {
            }
        }
    }

    /// <summary>
    /// Base for name pieces; ToString returns the stored text, which a subclass may normalise in
    /// its constructor.
    /// </summary>
    public abstract class IndividualPersonNamePartBase
    {
        protected string Value { get; set; }

        internal IndividualPersonNamePartBase(string Value)
        {
            this.Value = Value;
        }

        public override string ToString()
        {
            return Value;
        }
    }

    public class IndividualPersonNameAffix : IndividualPersonNamePartBase
    {
        public bool IsPrefixed { get; private set; }

        internal IndividualPersonNameAffix(string Value, bool IsPrefixed)
            : base(Value)
        {
            this.IsPrefixed = IsPrefixed;
        }
    }

    public class IndividualPersonSurname : IndividualPersonNamePartBase
    {
        /// <summary>
        /// Lower-cases the whole piece before calling ToUpperFirstLetter, so "MEYER" and "meyer"
        /// end up stored the same way.
        /// </summary>
        internal IndividualPersonSurname(string Value)
            : base(Value)
        {
            var _value = Value.ToLower().ToUpperFirstLetter();
            this.Value = _value;
        }

        /// <summary>
        /// Splits on the same dash and space characters that Parse trims and drops empty pieces, so
        /// "Berg-Stein" and "Berg  Stein" both give two parts, which ToString rejoins with a
        /// hyphen.
        /// </summary>
        internal static IndividualPersonSurname[] Split(string Part)
        {
            var Result = new System.Collections.Generic.List<IndividualPersonSurname>();

            var _splittedParts = Part.Split(IndividualPerson.TrimChars, StringSplitOptions.RemoveEmptyEntries);

            foreach (var _part in _splittedParts)
            {
                Result.Add(new IndividualPersonSurname(_part));
            }

            return Result.ToArray();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
