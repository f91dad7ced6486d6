using System.IO;
using System.Xml.Serialization;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// Reads and writes settings objects as XML files.
    /// </summary>
    public static class ObjectSerializer
    {
        /// <summary>
        /// Reads an object of the prototype's type; null when the file is missing or unreadable.
        /// </summary>
        public static object ReadXML(object prototype, string path)
        {
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    return new XmlSerializer(prototype.GetType()).Deserialize(sr);
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public static void WriteXML(object obj, string path)
        {
            using (StreamWriter sw = new StreamWriter(path))
            {
                new XmlSerializer(obj.GetType()).Serialize(sw, obj);
            }
        }
    }
}
