/*
 * Sends JSON by HTTP POST and serializes or deserializes objects with Newtonsoft.Json. It also
 * builds a flat JSON object from name/value pairs.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace Jaldazo.Utils.Helpers
{
    public static class WebHelper
    {
        public static string WebRequestinJson(string url, string postData)
        {
            var result = string.Empty;

            if (!(WebRequest.Create(url) is HttpWebRequest request))
                throw new Exception("No HttpWebRequest");

            request.Method = "POST";
            // Turning off Expect100Continue sends the body right away instead of waiting for a
            // 100-Continue reply; the timeout is in milliseconds, so 20 seconds.
            request.ServicePoint.Expect100Continue = false;
            request.Timeout = 20000;
            request.ContentType = "application/json";
            // Disposing the writer closes the request stream, and this must happen before
            // GetResponse is called.
            using (var sw = new StreamWriter(request.GetRequestStream()))
            {
                sw.Write(postData);
            }

            // GetResponse throws a WebException for error status codes, so only successful bodies
            // are returned.
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var r = new StreamReader(response.GetResponseStream()))
                {
                    result = r.ReadToEnd();
                    return result;
                }
            }
        }

        public static string ToJSON(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string ToJSON(this object obj, int recursionDepth)
        {
            var settings = new JsonSerializerSettings()
            {
                MaxDepth = recursionDepth
            };
            // The deserialized result is discarded; the read-back throws when nesting exceeds
            // recursionDepth, so the method either returns the full JSON or throws.
            var json = JsonConvert.SerializeObject(obj, settings);
            // MaxDepth is applied when reading, so the output is read back to enforce it.
            JsonConvert.DeserializeObject(json, settings);
            return json;
        }

        public static T FromJson<T>(object obj)
        {
            // obj is turned into text with ToString(), so a string or a JSON token can be passed;
            // a null obj throws.
            return JsonConvert.DeserializeObject<T>(obj.ToString());
        }

        public static string GetJsonParameterString(params JParameter[] values)
        {
            string result = "";
            foreach (var pair in values)
            {
                var jsonKey = ToJSON(pair.Name);
                var jsonValue = ToJSON(pair.Value);
                // Each name and value is serialized on its own, so ("a",1),("b","x") gives
                // {"a":1,"b":"x"}, no pairs give {}, and repeated names are all written.
                result = result + $"{jsonKey}:{jsonValue},";
            }

            if (result.Length > 0)
                result = result.Remove(result.Length - 1);

            return "{" + result + "}";
        }

        public class JParameter
        {
            public string Name;
            public object Value;
            public JParameter(string name, object value)
            {
                Name = name;
                Value = value;
            }
        }
    }
}
