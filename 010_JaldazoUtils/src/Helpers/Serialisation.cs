/*
 * Converts objects to and from bytes, Base64 text and XML. BinaryFormatter backs the deep clone
 * and the byte-array and Base64 methods, and XmlSerializer backs the XML file and string methods.
 * The Base64 pair wraps the byte-array pair and the XML file readers feed the string reader, so
 * each writer round-trips only with its matching reader.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Jaldazo.Utils.Helpers
{
    public class Serialisation
    {
        /// <summary>
        /// BinaryFormatter needs every type in the graph to be marked serializable, otherwise
        /// Serialize throws; the result is a fresh graph rebuilt from the bytes.
        /// </summary>
        public static object DeepClone(object obj)
        {
            if (obj == null) return null;

            //Serialize/Deserialize <=> deep copy
            object clone = null;
            using (MemoryStream objStream = new MemoryStream())
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(objStream, obj);
                // Serialize leaves the position at the end, where Deserialize would find no data.
                objStream.Position = 0;
                clone = bformatter.Deserialize(objStream);
            }

            return clone;
        }

        public static byte[] SerializeObject(object o)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                var bformatter = new BinaryFormatter();
                bformatter.Serialize(outStream, o);
                return outStream.ToArray();
            }
        }

        public static object DeserializeObject(byte[] bytes)
        {
            var bformatter = new BinaryFormatter();
            return bformatter.Deserialize(new MemoryStream(bytes));
        }

        public static string ToBase64String(object o)
        {
            byte[] bytes = SerializeObject(o);
            // Base64FormattingOptions.None keeps the output on one line with no inserted breaks.
            return Convert.ToBase64String(bytes, 0, bytes.Length, Base64FormattingOptions.None);
        }

        public static object FromBase64String(string value)
        {
            return DeserializeObject(Convert.FromBase64String(value));
        }

        public static void SerializeToXmlFile<T>(T obj, string fileName)
        {
            using (var fs = new FileStream(fileName, FileMode.Create))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(fs, obj);
            }
        }


        public static string SerializeToXmlString(object obj, int indentation = 0)
        {
            // The runtime type of obj is used, so a derived instance serializes with its own
            // members; a null obj throws here.
            var serializer = new XmlSerializer(obj.GetType());
            var outStream = new MemoryStream();
            // The parameterless UTF8Encoding emits no byte-order mark.
            var utf8 = new UTF8Encoding();
            var tw = new XmlTextWriter(outStream, utf8);
            tw.Indentation = indentation;
            // Indentation alone only sets the indent width; without Formatting.Indented the XML
            // stays on one line, which is what 0 produces.
            if (indentation > 0)
                tw.Formatting = Formatting.Indented;
            serializer.Serialize(tw, obj);
            byte[] buff = outStream.ToArray();
            return utf8.GetString(buff);
        }

        public static string SerializeToXmlStringNoNamespace<T>(T value)
        {
            XmlSerializerNamespaces nameSpace;
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xsi and xsd declarations to the root element.
            nameSpace = new XmlSerializerNamespaces(new[] {new XmlQualifiedName("", "")});
            XmlSerializer serializer;
            serializer = new XmlSerializer(value.GetType());
            XmlWriterSettings settings;
            settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            settings.Encoding = new UTF8Encoding();
            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(xmlWriter, value, nameSpace);
                    return textWriter.ToString();
                }
            }
        }

        public static string SerializeToXmlISOString(object obj, int indentation = 0)
        {
            var serializer = new XmlSerializer(obj.GetType());
            var outStream = new MemoryStream();
            // The same Latin-1 encoding writes the bytes and decodes them back into the returned
            // string.
            var encoder = Encoding.GetEncoding("ISO-8859-1");
            var tw = new XmlTextWriter(outStream, encoder);
            tw.Indentation = indentation;

            serializer.Serialize(tw, obj);
            byte[] buff = outStream.ToArray();
            return encoder.GetString(buff);
        }

        public static T DeserializeFromXmlFile<T>(string fileName)
        {
            // File.ReadAllText honours a byte-order mark and otherwise reads UTF-8; once in a
            // string, the encoding named in the XML declaration plays no part.
            string xml = File.ReadAllText(fileName);

            return DeserializeFromXml<T>(xml);
        }

        public static T DeserializeFromXml<T>(string xml)
        {
            T result;
            var ser = new XmlSerializer(typeof(T));
            using (var tr = new StringReader(xml))
            {
                result = (T)ser.Deserialize(tr);
            }
            return result;
        }

        /// <summary>
        /// The reader is not disposed here; the caller keeps ownership.
        /// </summary>
        public static T DeserializeFromXml<T>(StringReader tr)
        {
            T result;
            var ser = new XmlSerializer(typeof(T));
            result = (T) ser.Deserialize(tr);
            return result;
        }

        public static T DeserializeFromXmlFileUTF8<T>(string path)
        {
            // With detectEncodingFromByteOrderMarks set, a byte-order mark in the file overrides
            // the UTF-8 default.
            using (StreamReader sr = new StreamReader(path, Encoding.UTF8, true))
            {
                return (T) (new XmlSerializer(typeof(T))).Deserialize(sr);
            }
        }
    }
}
