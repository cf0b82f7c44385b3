using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace pspVideo9
{
    /// <summary>
    /// The quality profiles, by name, kept in profiles.xml of the program folder.
    /// </summary>
    // The XML*Attribute keywords must only be applied to fields.
    [XmlRoot("profiles")]
    public class ProfileList
    {
        [XmlElement("profile")]
        public Profile[] profiles;

        private string folder;
        private Hashtable table = new Hashtable();
        // 0 idle, 1 a new profile, 2 editing an existing one.
        private int editMode;

        public ProfileList()
        {
        }

        public ProfileList(string folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// Reads profiles.xml from the folder; null when there is none or it can't be read.
        /// </summary>
        public static ProfileList Load(string folder)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProfileList));
                ProfileList list;
                using (XmlReader reader = XmlReader.Create(folder + "\\profiles.xml", new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    list = (ProfileList)serializer.Deserialize(reader);
                }
                list.folder = folder;
                foreach (Profile profile in list.profiles ?? new Profile[0])
                {
                    list.table[profile.getName()] = profile;
                }
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Hashtable GetProfiles()
        {
            return table;
        }

        public Profile GetProfile(object name)
        {
            return (Profile)table[name];
        }

        public void AddProfile(Profile profile)
        {
            table[profile.getName()] = profile;
            SaveProfiles();
        }

        public void RemoveProfile(object name)
        {
            table.Remove(name);
        }

        /// <summary>
        /// Writes every profile to profiles.xml.
        /// </summary>
        public void SaveProfiles()
        {
            profiles = new Profile[table.Count];
            table.Values.CopyTo(profiles, 0);
            XmlSerializer serializer = new XmlSerializer(typeof(ProfileList));
            using (TextWriter writer = new StreamWriter(folder + "\\profiles.xml"))
            {
                serializer.Serialize(writer, this);
            }
        }

        public void SetEditMode(int mode)
        {
            editMode = mode;
        }

        public int GetEditMode()
        {
            return editMode;
        }
    }
}
