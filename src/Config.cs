/*
 * Holds the program's settings as public fields and loads them lazily, once, from an XML file in
 * the user's application-data folder, using defaults when that file is absent. Every caller of get
 * shares the one instance, so a change to a field is seen at once by all readers, and Save writes
 * the whole object back.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Soltevia
{
    /// <summary>
    /// The program's settings, kept in SOLTEVIA/Config.xml in the user's application-data folder.
    /// </summary>
    public class Config
    {
        private static Config instance;

        public bool TestMode = false;
        /* Degrees clockwise: 0, 90, 180 or 270 */
        public int Rotation = 0;
        public string SnapshotFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        public string VideoFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
        /* kbit/s */
        public int Bitrate = 400;
        /* Seconds; 0 means no limit */
        public int VideoLimit = 30;
        /* 1 always on, 0 always off, -1 switchable by F6 */
        public int Timestamp = -1;

        private static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SOLTEVIA", "Config.xml");
            }
        }

        /// <summary>
        /// A file that exists but does not deserialize makes this throw and leaves instance null,
        /// so the next call tries to load it again.
        /// </summary>
        public static Config get()
        {
            if (instance == null)
            {
                if (File.Exists(FilePath))
                {
                    using (var stream = File.OpenRead(FilePath))
                    {
                        instance = (Config)new XmlSerializer(typeof(Config)).Deserialize(stream);
                    }
                }
                else
                {
                    instance = new Config();
                }
            }
            return instance;
        }

        public void Save()
        {
            // Creates the SOLTEVIA folder on the first save; File.Create then replaces any earlier
            // file whole.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(Config)).Serialize(stream, this);
            }
        }
    }
}
