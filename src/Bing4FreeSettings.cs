/*
 * Holds the program's settings in one shared instance and keeps them as an XML file under the
 * user's application data folder, read and written with XmlSerializer. The static field stays null
 * until Load runs or code assigns it. Save writes the public fields of the instance it is called
 * on.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Bing4Free
{
    /// <summary>
    /// The saved settings, kept as XML in Bing4Free\settings.xml of the user's application data
    /// folder. Intervals are millisecond strings and "0" means disabled.
    /// </summary>
    public class Bing4FreeSettings
    {
        /// <summary>
        /// The instance the rest of the program reads; Load replaces it on every call.
        /// </summary>
        public static Bing4FreeSettings settings;

        public static readonly string AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bing4Free");

        private static readonly string settingsFile = Path.Combine(AppDataFolder, "settings.xml");

        public string PicturesFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Bing4Free");

        public string UpdateInterval = "0";

        public string SwitchInterval = "0";

        public string MaxItem = "25";

        public string WallpaperStyle = "0";

        public string LastImageShown = string.Empty;

        public bool ProxyEnabled = false;

        public string ProxyServer = string.Empty;

        public int Port = 0;

        public string Username = string.Empty;

        public string Password = string.Empty;

        // The picture server that the downloader asks for the pictures of the day.
        public string Server = "https://www.bing.com";

        /// <summary>
        /// With no file yet, every field keeps its declared default, such as intervals of "0" and a
        /// MaxItem of "25".
        /// </summary>
        public static void Load()
        {
            if (File.Exists(settingsFile))
            {
                using (FileStream stream = File.OpenRead(settingsFile))
                {
                    settings = (Bing4FreeSettings)new XmlSerializer(typeof(Bing4FreeSettings)).Deserialize(stream);
                }
            }
            else
            {
                settings = new Bing4FreeSettings();
            }
        }

        public void Save()
        {
            // The folder is created first because File.Create fails when its directory is missing;
            // each save replaces the whole file.
            Directory.CreateDirectory(AppDataFolder);
            using (FileStream stream = File.Create(settingsFile))
            {
                new XmlSerializer(typeof(Bing4FreeSettings)).Serialize(stream, this);
            }
        }
    }
}
