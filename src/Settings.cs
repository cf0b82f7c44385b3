/*
 * Holds the application's user settings as public fields that XmlSerializer stores as attributes
 * of a single settings element, and saves or loads them as settings.xml inside a given folder.
 * Callers read and change fields through get and set methods or SetValues, then call SaveToFolder
 * to persist them. LoadFromFolder returns a new instance rather than updating an existing one.
 * Most values, including times, widths and window state, are kept as plain strings and are not
 * interpreted here.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace pspVideo9
{
    // The XML*Attribute keywords must only be applied to fields.
    [XmlRoot("settings")]
    public class Settings
    {
       /// <summary>
       /// Attribute names form the file format; an attribute missing from the file leaves its field
       /// at false or null after loading.
       /// </summary>
       [XmlAttribute("firsttime")]
       public bool firsttime;

       [XmlAttribute("outputdir")]
       public string outputdir;

       [XmlAttribute("copyfolder")]
       public string copyfolder;

       [XmlAttribute("defaultprofile")]
       public string defaultprofile;

       [XmlAttribute("videonumber")]
       public string videonumber;

       [XmlAttribute("pspdir")]
       public string pspdir;

       [XmlAttribute("autoc")]
       public bool autoc;

       [XmlAttribute("autoctime")]
       public string autoctime;

       [XmlAttribute("autoq")]
       public bool autoq;

       [XmlAttribute("autoqtime")]
       public string autoqtime;

       [XmlAttribute("autoqdir")]
       public string autoqdir;

       [XmlAttribute("videoradir")]
       public string videoradir;

       [XmlAttribute("windowstate")]
       public string windowstate;

       [XmlAttribute("colwidth")]
       public string colwidth;

       [XmlAttribute("lang")]
       public string lang;

       /// <summary>
       /// XmlSerializer creates the object through this constructor before filling fields from
       /// attributes.
       /// </summary>
       public Settings()
       {
       }

       /// <summary>
       /// Takes copyfolder last although it is declared second, so positional callers must follow
       /// this parameter order.
       /// </summary>
       public Settings(bool firsttime,
                      string outputdir,
                      string defaultprofile,
                      string videonumber,
                      string pspdir,
                      bool autoc,
                      string autoctime,
                      bool autoq,
                      string autoqtime,
                      string autoqdir,
                      string videoradir,
                      string windowstate,
                      string colwidth,
                      string lang,
                      string copyfolder)
       {
           this.firsttime = firsttime;
           this.outputdir = outputdir;
           this.defaultprofile = defaultprofile;
           this.videonumber = videonumber;
           this.pspdir = pspdir;
           this.autoc = autoc;
           this.autoctime = autoctime;
           this.autoq = autoq;
           this.autoqtime = autoqtime;
           this.autoqdir = autoqdir;
           this.videoradir = videoradir;
           this.windowstate = windowstate;
           this.colwidth = colwidth;
           this.lang = lang;
           this.copyfolder = copyfolder;
       }

        public bool GetFirstTime()
        {
            return firsttime;
        }

        public string GetOutputDir()
        {
            return outputdir;
        }

        public string GetDefaultProfile()
        {
            return defaultprofile;
        }

        public string GetVideoNumber()
        {
            return videonumber;
        }

        public string GetPspDir()
        {
            return pspdir;
        }

        public bool GetAutoC()
        {
            return autoc;
        }

        public string GetAutoCTime()
        {
            return autoctime;
        }

        public bool GetAutoQ()
        {
            return autoq;
        }

        public string GetAutoQTime()
        {
            return autoqtime;
        }

        public string GetAutoQDir()
        {
            return autoqdir;
        }

        public string GetVideoRadir()
        {
            return videoradir;
        }

        public string GetWindowState()
        {
            return windowstate;
        }

        public string GetColWidth()
        {
            return colwidth;
        }

        public string GetLang()
        {
            return lang;
        }

        public string GetCopyFolder()
        {
            return copyfolder;
        }

        public void SetFirstTime(bool value)
        {
            firsttime = value;
        }

        public void SetOutputDir(string value)
        {
            outputdir = value;
        }

        public void SetDefaultProfile(string value)
        {
            defaultprofile = value;
        }

        public void SetVideoNumber(string value)
        {
            videonumber = value;
        }

        public void SetPspDir(string value)
        {
            pspdir = value;
        }

        public void SetAutoC(bool value)
        {
            autoc = value;
        }

        public void SetAutoCTime(string value)
        {
            autoctime = value;
        }

        public void SetAutoQ(bool value)
        {
            autoq = value;
        }

        public void SetAutoQTime(string value)
        {
            autoqtime = value;
        }

        public void SetAutoQDir(string value)
        {
            autoqdir = value;
        }

        public void SetLang(string value)
        {
            lang = value;
        }

        public void SetCopyFolder(string value)
        {
            copyfolder = value;
        }

        /// <summary>
        /// Replaces every setting except firsttime, which only SetFirstTime or the constructor set.
        /// Among the set methods, this is the only one for videoradir, windowstate and colwidth.
        /// </summary>
        public void SetValues(string outputDir, string defaultProfile, string videoNumber, string pspDir, bool autoC, string autoCTime, bool autoQ, string autoQTime, string autoQDir, string videoRaDir, string windowState, string colWidth, string language, string copyFolder)
        {
            outputdir = outputDir;
            defaultprofile = defaultProfile;
            videonumber = videoNumber;
            pspdir = pspDir;
            autoc = autoC;
            autoctime = autoCTime;
            autoq = autoQ;
            autoqtime = autoQTime;
            autoqdir = autoQDir;
            videoradir = videoRaDir;
            windowstate = windowState;
            colwidth = colWidth;
            lang = language;
            copyfolder = copyFolder;
        }

        /// <summary>
        /// Overwrites settings.xml in the given folder; the writer is closed even if serialization
        /// throws.
        /// </summary>
        public static void SaveToFolder(string directory, Settings settings)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // The path is the directory plus "\settings.xml", e.g. "C:\app" gives
            // "C:\app\settings.xml".
            TextWriter writer = new StreamWriter(directory + "\\settings.xml");
            try
            {
                serializer.Serialize(writer, settings);
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Throws rather than returning a default when the file is missing, unreadable or does not
        /// match the settings element.
        /// </summary>
        public static Settings LoadFromFolder(string directory)
        {
            Settings settings = null;
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // The StreamReader is created outside the try, so a missing file throws
            // FileNotFoundException straight to the caller with nothing to close.
            TextReader reader = new StreamReader(directory + "\\settings.xml");
            // DTDs are refused and no resolver is set, so the file cannot pull in other documents
            // or expand entity declarations.
            XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
            try
            {
                settings = (Settings)serializer.Deserialize(xmlReader);
            }
            finally
            {
                // Closing the underlying text reader releases the file even when deserialization
                // throws.
                reader.Close();
            }
            return settings;
        }
    }
}
