using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace pspVideo9
{
    /// <summary>
    /// A list of keyed texts read from an XML file: the language files (key to caption) and
    /// scripts.xml (input extension to AviSynth template).
    /// </summary>
    // The XML*Attribute keywords must only be applied to fields.
    [XmlRoot("list")]
    public class TwoDList
    {
        [XmlElement("entry")]
        public TwoDEntry[] entries = new TwoDEntry[0];

        public TwoDList()
        {
        }

        /// <summary>
        /// An empty list, for a file in the folder that could not be read.
        /// </summary>
        public TwoDList(string folder)
        {
        }

        /// <summary>
        /// Reads the file from the folder; null when it can't be read.
        /// </summary>
        public static TwoDList Load(string folder, string file)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TwoDList));
                using (XmlReader reader = XmlReader.Create(folder + "\\" + file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    return (TwoDList)serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The entry with the key, or null.
        /// </summary>
        public TwoDEntry Find(string key)
        {
            foreach (TwoDEntry entry in entries)
            {
                if (entry.getName() == key)
                {
                    return entry;
                }
            }
            return null;
        }
    }

    public class TwoDEntry : SingleField
    {
        [XmlAttribute("name")]
        public string name;

        [XmlAttribute("text")]
        public string text;

        public override string getName()
        {
            return name;
        }

        public string GetText()
        {
            return text;
        }
    }
}
