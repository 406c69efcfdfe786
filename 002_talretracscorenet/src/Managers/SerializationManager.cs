/*
 * Converts objects to and from XML text with XmlSerializer, and reads or writes that text as whole
 * files. The disk methods wrap SerializeObject and DeSerializeObject with File calls. The list
 * pair treats a file as one serialized List<T>, and SerializeObjectsAndWriteToDisk rewrites that
 * whole file to append an item. Missing files or empty text yield a new instance from
 * Activator.CreateInstance, so T needs a public parameterless constructor.
 */
using System.Xml;
using System.Xml.Serialization;

namespace talretra.cs.core.net.Managers
{
    public class SerializationManager
    {
        /// <summary>
        /// Null in gives null out. The serializer uses the runtime type rather than T, so a derived
        /// object keeps its derived members.
        /// </summary>
        public string SerializeObject<T>(T serializableObject)
        {
            if (serializableObject == null) { return null; }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());

                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    // Rewinding lets Load read the bytes Serialize just wrote; left at the end of
                    // the stream, Load would find no XML.
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    stream.Dispose();
                    return xmlDocument.OuterXml;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Null or empty text gives a new T. Other text is parsed by XmlDocument first, so
        /// malformed XML fails there. It is then read by a serializer for typeof(T), whose root
        /// element must match T.
        /// </summary>
        public T DeSerializeObject<T>(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return Activator.CreateInstance<T>();
            }

            T objectOut = Activator.CreateInstance<T>();

            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(data);

                using (StringReader stringReader = new StringReader(document.OuterXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));

                    using (XmlReader reader = XmlReader.Create(stringReader))
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Dispose();
                    }
                    stringReader.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                throw;
            }

            return objectOut;
        }

        public T DeSerializeObjectFromDisk<T>(string fileName)
        {
            T objectOut = Activator.CreateInstance<T>();
            var fullFileName = fileName;

            if (File.Exists(fullFileName))
            {
                var str = File.ReadAllText(fullFileName);
                objectOut = DeSerializeObject<T>(str);
            }
            return objectOut;
        }


        /// <summary>
        /// Expects the List&lt;T&gt; XML written by SerializeObjectsAndWriteToDisk; a missing file
        /// gives an empty list.
        /// </summary>
        public List<T> DeSerializeObjectsFromDisk<T>(string fileName)
        {
            List<T> outList = new List<T> { };
            var fullFileName = fileName;

            if (File.Exists(fullFileName))
            {
                var str = File.ReadAllText(fullFileName);
                outList = DeSerializeObject<List<T>>(str);

            }
            return outList;
        }

        /// <summary>
        /// Overwrites the file; a null object serializes to null and leaves an empty file.
        /// </summary>
        public void SerializeObjectAndWriteToDisk<T>(T objectToWrite, string fileName)
        {
            var fullFileName = fileName;
            var str = SerializeObject<T>(objectToWrite);
            File.WriteAllText(fullFileName, str);
        }

        /// <summary>
        /// Example: a file of two items is read, grows to three and is rewritten whole. An empty
        /// existing file reads as an empty list, so it ends with one item, as in the no-file
        /// branch.
        /// </summary>
        public void SerializeObjectsAndWriteToDisk<T>(T objectToWrite, string fileName)
        {
            var fullFileName = fileName;
            string str = string.Empty;

            if (File.Exists(fullFileName))
            {
                str = File.ReadAllText(fullFileName);
                var objectsOut = DeSerializeObject<List<T>>(str);
                objectsOut.Add(objectToWrite);

                var xdoc = SerializeObject<List<T>>(objectsOut);
                File.WriteAllText(fullFileName, xdoc);

                return;
            }

            var objects = new List<T>();
            objects.Add(objectToWrite);
            var xObjectsDoc = SerializeObject<List<T>>(objects);
            File.WriteAllText(fullFileName, xObjectsDoc);
        }
    }
}
