using System.Collections.Generic;

namespace Jaldazo.XamarinApp.Services
{
    /// <summary>
    /// The texts of one language by key, as read from its .trans.json file. Read through the
    /// indexer, an unknown key throws.
    /// </summary>
    public class TranslationDictionary : Dictionary<string, string>
    {
        public TranslationDictionary(IDictionary<string, string> texts)
            : base(texts ?? new Dictionary<string, string>())
        {
        }
    }
}
