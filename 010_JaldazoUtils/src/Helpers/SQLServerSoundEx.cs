using System;
using System.Text;

namespace Jaldazo.Utils.Helpers
{
    /// <summary>
    /// The four-char code of SQL Server's SOUNDEX: the first letter, then the codes of the next
    /// consonants. Letters with the same code next to each other, also when H or W stands between
    /// them, count once; a vowel or Y between them splits them. The code ends at the first char that
    /// is not a letter and is padded with zeros.
    /// </summary>
    public class SQLServerSoundEx : ISoundEx
    {
        public override string GenerateSoundEx(string s)
        {
            if (s == null)
            {
                return null;
            }

            s = s.TrimStart();
            if (s.Length == 0 || !char.IsLetter(s[0]))
            {
                return string.Empty;
            }

            var result = new StringBuilder(4);
            result.Append(char.ToUpperInvariant(s[0]));
            var lastCode = EncodeChar(s[0]);

            for (var i = 1; i < s.Length && result.Length < 4 && char.IsLetter(s[i]); i++)
            {
                var c = char.ToLowerInvariant(s[i]);
                if (c == 'h' || c == 'w')
                {
                    continue;
                }

                var code = EncodeChar(c);
                if (code.Length > 0 && code != lastCode)
                {
                    result.Append(code);
                }

                lastCode = code;
            }

            return result.ToString().PadRight(4, '0');
        }

        /// <summary>
        /// Throws when a known SQL Server code is not reproduced.
        /// </summary>
        public override void ValidateAlgorithm()
        {
            var samples = new[] { "Robert", "R163", "Ashcraft", "A261", "Tymczak", "T522", "Pfister", "P236" };
            for (var i = 0; i < samples.Length; i += 2)
            {
                var code = GenerateSoundEx(samples[i]);
                if (code != samples[i + 1])
                {
                    throw new InvalidOperationException(string.Format("SOUNDEX of {0} is {1}, not {2}", samples[i], code, samples[i + 1]));
                }
            }
        }
    }
}
