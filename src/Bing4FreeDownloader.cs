using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace Bing4Free
{
    /// <summary>
    /// Saves the pictures of the day that the folder does not hold yet. Runs on the thread that
    /// MainForm.downloadWallpaper starts.
    /// </summary>
    public static class Bing4FreeDownloader
    {
        public static void DownloadWallpaper()
        {
            MainForm form = MainForm.Instance;
            string server = Bing4FreeSettings.settings.Server;
            string status;

            try
            {
                WebClient client = new WebClient();
                if (form.ProxyEnabled)
                {
                    WebProxy proxy = new WebProxy(form.ProxyServer, form.ProxyPort);
                    if (form.Username.Length > 0)
                    {
                        proxy.Credentials = new NetworkCredential(form.Username, form.Password);
                    }

                    client.Proxy = proxy;
                }

                XmlDocument feed = new XmlDocument();
                feed.LoadXml(client.DownloadString(server + "/HPImageArchive.aspx?format=xml&idx=0&n=8&mkt=en-US"));
                XmlNodeList images = feed.SelectNodes("/images/image");

                // The feed lists the newest pictures first. They are saved oldest first, so that the
                // list, which is ordered by the files' write times, shows the newest first.
                int saved = 0;
                for (int i = images.Count - 1; i >= 0; i--)
                {
                    // "/th?id=OHR.MountainLake_EN-US1234567890" is saved as "MountainLake.jpg".
                    string urlBase = images[i].SelectSingleNode("urlBase").InnerText;
                    string name = urlBase.Substring(urlBase.IndexOf("OHR.") + 4).Split('_')[0];
                    string path = Path.Combine(Bing4FreeSettings.settings.PicturesFolder, name + ".jpg");
                    if (!File.Exists(path))
                    {
                        form.BeginInvoke(new MethodInvoker(delegate { form.StatusLabel.Text = "Downloading " + name + " ..."; }));
                        client.DownloadFile(server + urlBase + "_1920x1080.jpg", path);
                        saved++;
                    }
                }

                status = (saved > 0) ? saved + " new wallpaper(s) saved" : "No new wallpaper";
            }
            catch (Exception e)
            {
                status = "Update failed: " + e.Message;
            }

            // Back on the UI thread the form is unlocked and the list emptied. The thumbnails then
            // load again on this thread, and the status is queued after them so that it stays.
            form.BeginInvoke(new MethodInvoker(delegate
            {
                form.IsBeginDownload = false;
                form.settingsTab.Enabled = true;
                form.WallpaperThumbnailListView.Items.Clear();
            }));
            form.LoadThumbnail();
            form.BeginInvoke(new MethodInvoker(delegate { form.StatusLabel.Text = status; }));
        }
    }
}
