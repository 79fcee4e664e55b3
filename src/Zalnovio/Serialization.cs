using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Zalnovio
{
    /// <summary>
    /// Encodes and serializes a specified object, or decodes a specified XML document.
    /// </summary>
    [ComVisible(false)]
    public class Serialization
    {
        /// <summary>
        /// Holds the message of the last exception caught by SerializeToXmlFile or
        /// DeSerializeXmlFromFile. It is static and shared by every caller, and a later success
        /// does not clear it.
        /// </summary>
        public static string Lasterror = "";

        /// <summary>
        /// Encodes (Serializes) the specified object into a XML string.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Xml string</returns>

        public static string SerializeToXmlString<T>(T obj)
        {
            try
            {
                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                System.Xml.Serialization.XmlSerializerNamespaces xsn = new System.Xml.Serialization.XmlSerializerNamespaces();
                // to remove default membernames xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance xmlns:xsd="http://www.w3.org/2001/XMLSchema"
                xsn.Add("", "");
                serializer.Serialize(stringWriter, obj, xsn);
                string strXml = stringWriter.ToString();
                stringWriter.Close();
                return strXml;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so string serialization errors reach the
                // caller. The file methods store the error in Lasterror instead.
                throw;
            }
        }

        /// <summary>
        /// Decodes (DeSerializes) the Xml document contained by the specified string.
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static T DeSerializeXmlFromString<T>(string xmlString)
        {
            try
            {
                System.IO.StringReader stringReader = new System.IO.StringReader(xmlString);
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                // Throws InvalidOperationException if the XML does not match T. An empty or null
                // string also fails, because no reader can be built from it.
                T obj = (T)serializer.Deserialize(stringReader);
                stringReader.Close();
                return obj;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Encodes (Serializes) the object and writes it to a specified file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="obj"></param>
        public static void SerializeToXmlFile<T>(string filePath, T obj)
        {
            StreamWriter sw = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                //Write the Xml to the file
                sw = new StreamWriter(filePath);
                // No namespace list is passed here, so the file output keeps the xsi and xsd
                // declarations that the string version drops.
                serializer.Serialize(sw, obj);
            }
            catch (Exception e)
            {
                // The failure is recorded here and not thrown, so callers must read Lasterror to
                // learn that the write failed. A partly written file may remain.
                Lasterror = e.Message;
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Reads the specified XML file and decodes (DeSerializes) the contents into the specified object.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static T DeSerializeXmlFromFile<T>(string filePath)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                using (StreamReader sr = new StreamReader(filePath))
                {
                    // The reader is disposed when the using block ends, even though the return
                    // comes from inside it.
                    T obj = (T)serializer.Deserialize(sr);
                    return obj;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            // On any error, including a missing file, this returns null for reference types and
            // the zero value for value types. The cause is left in Lasterror.
            return default(T);
        }

        /// <summary>
        /// Writes Exception to Lasterror.
        /// </summary>
        /// <param name="exception"></param>
        public static void LogError(Exception exception)
        {
            Lasterror = "**** Exception: " + exception.Message;

            // Only the outer message and the innermost message are kept. Messages from the middle
            // of the chain are dropped.
            Exception e = exception.InnerException;
            if (e != null)
            {
                while (e.InnerException != null)
                {
                    e = e.InnerException;
                }

                if (e != null)
                    Lasterror += string.Format("\n  *** InnerExeption: {0}", e.Message);
            }
        }
    }

}
