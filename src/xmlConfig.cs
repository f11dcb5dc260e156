/*
 * Holds the importer settings as public fields and writes or reads them as XML with XmlSerializer.
 * save writes the instance passed in rather than this one, and load returns a new instance, so the
 * object they are called on only serves as an access point.
 */
using System.IO;
using System.Xml.Serialization;

namespace MimeBex.JtlXmlImporter
{
    public class xmlConfig
    {
        public string sqlDataSource;
        public string sqlInitialCatalog;
        public string sqlUserID;
        public string sqlPassword;
        public string xmlPath;
        public int Intervall;
        public string License;

        public void save(xmlConfig conf, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(xmlConfig));
            // StreamWriter replaces any existing file at path.
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, conf);
            }
        }

        public xmlConfig load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(xmlConfig));
            using (StreamReader reader = new StreamReader(path))
            {
                // A missing file throws from the StreamReader constructor before deserialising
                // starts.
                return (xmlConfig)serializer.Deserialize(reader);
            }
        }
    }
}
