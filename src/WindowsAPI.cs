/*
 * Wraps Windows calls: startup entries as values in the current user's Run registry key, the
 * desktop wallpaper written as a bitmap and applied through SystemParametersInfo, and the user32
 * window lookups. Each method opens and disposes its own registry key, so no state is kept between
 * calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Bing4Free
{
    /// <summary>
    /// The Windows calls: startup items in the Run key, the desktop wallpaper, and finding and
    /// raising a window.
    /// </summary>
    public static class WindowsAPI
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private const int SPI_SETDESKWALLPAPER = 20;

        private const int SPIF_UPDATEINIFILE = 0x01;

        private const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        public static bool IsAutoStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                // Startup counts as on only when the key exists and holds a value named Bing4Free;
                // the command stored in it is not checked.
                return key != null && key.GetValue("Bing4Free") != null;
            }
        }

        public static void AddStartupItem(string name, string command)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.SetValue(name, command);
            }
        }

        public static void RemoveStartupItem(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
            {
                if (key != null)
                {
                    // Passing false makes deleting a value that is absent a no-op rather than an
                    // error.
                    key.DeleteValue(name, false);
                }
            }
        }

        public static void SetDesktopBackground(Image image, DesktopBackgroundStyle style)
        {
            // The desktop takes the wallpaper as a bitmap file.
            Directory.CreateDirectory(Bing4FreeSettings.AppDataFolder);
            string path = Path.Combine(Bing4FreeSettings.AppDataFolder, "wallpaper.bmp");
            image.Save(path, ImageFormat.Bmp);

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                // Stretched writes WallpaperStyle "2", and the other two styles write "0"; only
                // Tiled sets TileWallpaper to "1", so Tiled gives "0" and "1".
                key.SetValue("WallpaperStyle", style == DesktopBackgroundStyle.Stretched ? "2" : "0");
                key.SetValue("TileWallpaper", style == DesktopBackgroundStyle.Tiled ? "1" : "0");
            }

            // The two flags store the new wallpaper in the user profile and broadcast the change
            // so that running windows pick it up.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }
    }
}
