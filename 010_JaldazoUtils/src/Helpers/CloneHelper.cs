/*
 * Deep-copies an object by serializing it to JSON with Json.NET and reading it back as a new
 * instance of T.
 */
using Newtonsoft.Json;

namespace Jaldazo.Utils.Helpers
{
    public static class CloneHelper
    {
        public static T Clone<T>(T item)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));
        }
    }
}
