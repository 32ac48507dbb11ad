/*
 * Runs the downloader end to end against a local picture server script, through a proxy, and
 * against a closed port. The tests then check the saved files, the thumbnail list and that the
 * form is unlocked. Each test puts the server into the shared settings before the form starts,
 * because the downloader reads it from there.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bing4Free.Tests
{
    public class DownloaderTests
    {
        // Clicks Update now and waits until the download has ended and its status shows.
        private static void UpdateNow(MainForm form, string status)
        {
            LinkLabel update = Bench.Part<LinkLabel>(form, "UpdateNowLinkLabel");
            Bench.Raise(update, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(update.Links[0]));
            // The final status is a safe point to stop waiting, because the downloader queues it
            // after the unlock and the thumbnail reload.
            Bench.WaitFor(() => form.StatusLabel.Text.StartsWith(status));
        }

        private static MainForm StartWith(string server, string folder)
        {
            // SaveSettings returns the shared instance, so Server changes in memory here; the
            // second Save writes it to the file as well.
            Bench.SaveSettings(folder).Server = server;
            Bing4FreeSettings.settings.Save();
            return Bench.Start();
        }

        [Fact]
        public void UpdateSavesTheServersNewPicturesOnce()
        {
            string pictures = Bench.NewFolder("MountainLake", "DesertDune");
            int port;
            Process server = Bench.StartPictureServer(pictures, out port);
            string folder = Bench.NewFolder("OldHarbor");
            MainForm form = StartWith("http://127.0.0.1:" + port, folder);
            try
            {
                // Neither server picture is in the folder yet, so both are downloaded and the
                // count is 2.
                UpdateNow(form, "2 new wallpaper(s) saved");
                Assert.Equal(File.ReadAllBytes(Path.Combine(pictures, "MountainLake.jpg")), File.ReadAllBytes(Path.Combine(folder, "MountainLake.jpg")));
                Assert.True(File.Exists(Path.Combine(folder, "DesertDune.jpg")));
                // The list is sorted newest first, with names split before their capitals. The two
                // fresh downloads come ahead of OldHarbor, which was written a minute earlier.
                Assert.Equal(new[] { "Desert Dune", "Mountain Lake", "Old Harbor" }, Bench.Names(form));
                Assert.False(form.IsBeginDownload);
                Assert.True(form.settingsTab.Enabled);

                // Every file now exists, so nothing is fetched, and the folder and the list stay
                // at three.
                UpdateNow(form, "No new wallpaper");
                Assert.Equal(3, Directory.GetFiles(folder, "*.jpg").Length);
                Assert.Equal(3, form.WallpaperThumbnailListView.Items.Count);
            }
            finally
            {
                Bench.Close(form);
                server.Kill();
            }
        }

        [Fact]
        public void DownloadGoesThroughTheProxyWithItsCredentials()
        {
            string pictures = Bench.NewFolder("MountainLake");
            int port;
            Process server = Bench.StartPictureServer(pictures, out port, "user", "secret");
            string folder = Bench.NewFolder("OldHarbor");
            // The reserved .invalid host cannot be resolved, so the download succeeds only through
            // the proxy set below.
            MainForm form = StartWith("http://pictures.invalid", folder);
            try
            {
                // The downloader reads the proxy from the form's fields, saved or not.
                form.UseProxyCheckBox.Checked = true;
                Bench.Part<TextBox>(form, "ProxyServerTextBox").Text = "127.0.0.1";
                Bench.Part<NumericUpDown>(form, "PortNumericUpDown").Value = port;
                Bench.Part<TextBox>(form, "UsernameTextBox").Text = "user";
                Bench.Part<TextBox>(form, "PasswordTextBox").Text = "secret";
                UpdateNow(form, "1 new wallpaper(s) saved");
                Assert.True(File.Exists(Path.Combine(folder, "MountainLake.jpg")));
            }
            finally
            {
                Bench.Close(form);
                server.Kill();
            }
        }

        [Fact]
        public void UnreachableServerShowsAnErrorAndUnlocksTheForm()
        {
            // Nothing listens on port 1 of this machine.
            MainForm form = StartWith("http://127.0.0.1:1", Bench.NewFolder("OldHarbor"));
            try
            {
                // The connection error becomes the status, and the same unlock step still runs.
                UpdateNow(form, "Update failed");
                Assert.False(form.IsBeginDownload);
                Assert.True(form.settingsTab.Enabled);
                Assert.True(form.WallpaperThumbnailListView.Enabled);
            }
            finally
            {
                Bench.Close(form);
            }
        }
    }
}
