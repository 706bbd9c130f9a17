/*
 * Produces phonetic keys for fuzzy name search. Two German-oriented variants rewrite letter groups
 * into shared sounds, and SoundexDE also collapses repeats and drops non-alphanumerics. SoundExSQL
 * hands the value to SQLServerSoundEx. ISoundEx is an abstract base for such encoders and supplies
 * a consonant-to-digit table.
 */
using System;
using System.Text;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Utils.Helpers
{
    public class SearchHelper
    {
        /// <summary>
        /// Same rewrites as SoundexDE without the final collapse and filter, so "MÜLLER" gives
        /// "MYLLER" here and "MYLER" there; a null value throws at ToUpper.
        /// </summary>
        public static string SoundexDE2(string value)
        {
            // remplacement des lettres non significatives ainsi que ''
            var input = new StringBuilder(value.ToUpper());
            input.Replace("Ä", "E");
            input.Replace("Ö", "OE");
            input.Replace("Ü", "UE");
            input.Replace("ß", "S");
            input = new StringBuilder(input.ToString().RemoveDiacritics());
            // remplacement des sons identiques 
            input.Replace("EI", "AY");
            input.Replace("AI", "AY");
            input.Replace("EY", "AY");
            input.Replace("CZ", "C");
            input.Replace("DS", "C");
            input.Replace("SC", "C");
            input.Replace("SZ", "C");
            input.Replace("TZ", "C");
            input.Replace("PH", "V");
            input.Replace("PF", "V");
            input.Replace("QU", "KV");
            input.Replace("UE", "Y");
            input.Replace("EU", "OY");
            input.Replace("AE", "E");
            input.Replace("KS", "X");
            input.Replace("IE", "Y");
            input.Replace("AH", "A");
            input.Replace("EH", "E");
            input.Replace("IH", "I");
            input.Replace("UH", "E");
            input.Replace("K", "C");
            input.Replace("G", "C");
            input.Replace("Q", "C");
            input.Replace("I", "Y");
            input.Replace("W", "V");
            input.Replace("F", "V");
            input.Replace("T", "D");
            input.Replace("P", "B");
            input.Replace("Z", "S");
            return input.ToString();
        }

        /// <summary>
        /// A new encoder is created on each call.
        /// </summary>
        public static string SoundExSQL(string value)
        {
            SQLServerSoundEx sqlsev = new SQLServerSoundEx();
            return sqlsev.GenerateSoundEx(value);
        }

        #region ■ Soundex variant for German names

        /// <summary>
        ///  Soundex variant for German names
        ///  Algorithm based on the phonetic features of dialectic German which means
        /// 1. words sound as they are written and 
        /// 2. only a few multigraphs (character combinations) are pronounced
        /// so replaced first
        /// </summary>
        /// <param name="value">Word to be encoded</param>
        /// <returns>String - soundex code</returns>
        public static string SoundexDE(string value, bool removeNumbers = false)
        {
            // remplacement des lettres non significatives ainsi que ''
            string input = value.ToUpper();
            // Order matters: "Ü" becomes "UE" so the later "UE" rule turns it into "Y", and
            // two-letter groups go before single letters, so "PH" becomes "V" before "P" can
            // become "B", and "QU" becomes "KV", which the "K" rule then turns into "CV".
            input = input.Replace("Ä", "E");
            input = input.Replace("Ö", "OE");
            input = input.Replace("Ü", "UE");
            input = input.Replace("ß", "S");
            input = input.RemoveDiacritics();

            // remplacement des sons identiques 
            input = input.Replace("EI", "AY");
            input = input.Replace("AI", "AY");
            input = input.Replace("EY", "AY");
            input = input.Replace("CZ", "C");
            input = input.Replace("DS", "C");
            input = input.Replace("SC", "C");
            input = input.Replace("SZ", "C");
            input = input.Replace("TZ", "C");
            input = input.Replace("PH", "V");
            input = input.Replace("PF", "V");
            input = input.Replace("QU", "KV");
            input = input.Replace("UE", "Y");
            input = input.Replace("EU", "OY");
            input = input.Replace("AE", "E");
            input = input.Replace("KS", "X");
            input = input.Replace("IE", "Y");
            input = input.Replace("AH", "A");
            input = input.Replace("EH", "E");
            input = input.Replace("IH", "I");
            input = input.Replace("UH", "E");
            input = input.Replace("K", "C");
            input = input.Replace("G", "C");
            input = input.Replace("Q", "C");
            input = input.Replace("I", "Y");
            input = input.Replace("W", "V");
            input = input.Replace("F", "V");
            input = input.Replace("T", "D");
            input = input.Replace("P", "B");
            input = input.Replace("Z", "S");

            string output = "";

            foreach (char z in input)
            {
                if (output.Length > 0)
                    if (output[output.Length - 1] == z)
                        continue;

                if (char.IsLetterOrDigit(z))
                    output += z;      
            }

            return output;
        }

        #endregion
    }


    /// <summary>
    /// Abstract base for Soundex encoders; subclasses supply GenerateSoundEx and ValidateAlgorithm.
    /// </summary>
    public abstract class ISoundEx
    {
        public abstract string GenerateSoundEx(string s);

        /// <summary>
        /// Translates the specified character to a SoundEx character.
        /// </summary>
        /// <param name="c">The specified character</param>        
        protected virtual string EncodeChar(char c)
        {
            // Case-insensitive, so 'P' and 'p' both give "1"; vowels, H, W, Y, digits and anything
            // else give an empty string and leave no trace when the codes are concatenated.
            switch (char.ToLower(c))
            {
                case 'b':
                case 'f':
                case 'p':
                case 'v':
                    return "1";

                case 'c':
                case 'g':
                case 'j':
                case 'k':
                case 'q':
                case 's':
                case 'x':
                case 'z':
                    return "2";

                case 'd':
                case 't':
                    return "3";

                case 'l':
                    return "4";

                case 'm':
                case 'n':
                    return "5";

                case 'r':
                    return "6";

                default:
                    return string.Empty;
            }
        }

        public abstract void ValidateAlgorithm();
    }
}
