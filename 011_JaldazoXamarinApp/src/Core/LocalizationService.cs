/*
 * Turns localization JSON into text objects. CreateTypedTextContainer deserializes into a typed
 * class, ignoring unknown members and swallowing errors, and never returns null.
 * CreateLocalizedDictionary flattens nested objects into dotted keys.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jaldazo.XamarinApp.Core
{
    public static class LocalizationService
    {
        public static T CreateTypedTextContainer<T>(string textsJSON) where T : class, new()
        {
            // Each error is marked handled, so a bad value only leaves that member at its default
            // instead of aborting the whole object.
            var result = JsonConvert.DeserializeObject<T>(textsJSON, new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Ignore,
                Error = HandleDeserializationError
            });

            // Text that deserializes to null, such as the JSON literal null, still yields an empty
            // instance.
            if (result == null)
            {
                result = new T();
            }

            return result;
        }

        public static Dictionary<string, string> CreateLocalizedDictionary(string textsJSON)
        {
            // JObject.Parse throws if the text is not a JSON object, and that exception is not
            // caught here.
            var jTexts = JObject.Parse(textsJSON);

            var result = new Dictionary<string, string>();

            FillDictionaryFromJObject(result, jTexts, null);

            return result;
        }

        private static void FillDictionaryFromJObject(IDictionary<string, string> result, JObject jTexts, string prefix)
        {
            foreach(var property in jTexts.Properties())
            {
                // {"cart":{"title":"Cart"}} yields the key "cart.title" with the value "Cart". If
                // two paths produce the same key, the later one overwrites the earlier.
                string key = (prefix ?? string.Empty) + property.Name;

                if(property.Value is JObject childObject)
                {
                    string childPrefix = key + ".";
                    FillDictionaryFromJObject(result, childObject, childPrefix);
                }
                else
                {
                    try
                    {
                        // A value that cannot become a string, such as an array, throws here. The
                        // error is reported to App Center and the key is left out.
                        var textValue = property.Value.ToObject(typeof(string));

                        result[key] = (string)textValue;
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex);
                    }
                }
            }
        }

        private static void HandleDeserializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs errorArgs)
        {
            var currentError = errorArgs.ErrorContext.Error.Message;
            // Marking the error handled lets deserialization continue past the failing member.
            errorArgs.ErrorContext.Handled = true;
        }
    }
}
