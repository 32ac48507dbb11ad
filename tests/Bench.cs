using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Bing4Free.Tests
{
    /// <summary>
    /// Builds MainForm as Program does, on settings and pictures that a test lays out, and reaches
    /// its parts by their names. The test command gives the tests a HOME of their own.
    /// </summary>
    public static class Bench
    {
        // Makes a new folder with these pictures, written oldest first a minute apart, so the last
        // name is the newest.
        public static string NewFolder(params string[] pictures)
        {
            string folder = Path.Combine(Path.GetTempPath(), "bing4free-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            for (int i = 0; i < pictures.Length; i++)
            {
                string path = Path.Combine(folder, pictures[i] + ".jpg");
                using (Bitmap bitmap = new Bitmap(64 + i, 36))
                {
                    bitmap.Save(path, ImageFormat.Jpeg);
                }

                File.SetLastWriteTime(path, DateTime.Now.AddMinutes(i - pictures.Length));
            }

            return folder;
        }

        public static Bing4FreeSettings SaveSettings(string picturesFolder)
        {
            Bing4FreeSettings.settings = new Bing4FreeSettings();
            Bing4FreeSettings.settings.PicturesFolder = picturesFolder;
            Bing4FreeSettings.settings.Save();
            return Bing4FreeSettings.settings;
        }

        // Opens the form and waits until its first thumbnail load has ended.
        public static MainForm Start(params string[] args)
        {
            MainForm form = new MainForm(args);
            form.Show();
            WaitFor(() => form.WallpaperThumbnailListView.Enabled);
            return form;
        }

        public static void Close(MainForm form)
        {
            form.NotifyIcon.Dispose();
            form.Dispose();
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 20, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Application.DoEvents();
        }

        public static T Part<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        // Raises a control's or component's own event, as a click or a tick does.
        public static void Raise(object part, string method, EventArgs e)
        {
            part.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(part, new object[] { e });
        }

        public static string[] Names(MainForm form)
        {
            string[] names = new string[form.WallpaperThumbnailListView.Items.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = form.WallpaperThumbnailListView.Items[i].Text;
            }

            return names;
        }

        // Starts stubs/picture_server.py on a free port of this machine and gives the port.
        public static Process StartPictureServer(string folder, out int port, params string[] credentials)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Bench).Assembly.Location), "../../../../stubs/picture_server.py"));
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port + " \"" + folder + "\" " + string.Join(" ", credentials)) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }

            return server;
        }
    }
}
