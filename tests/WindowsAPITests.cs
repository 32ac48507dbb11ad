/*
 * Checks the form's Windows side: the selected picture set as wallpaper, the switch timer's cycle
 * and the startup entry. Each test uses three pictures written a minute apart, with AlpineMeadow
 * oldest. The wallpaper file and the registry are read after the form is closed.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Bing4Free.Tests
{
    public class WindowsAPITests
    {
        private static MainForm StartWithThree(out string folder)
        {
            folder = Bench.NewFolder("AlpineMeadow", "BayBridge", "CoralReef");
            Bench.SaveSettings(folder);
            return Bench.Start();
        }

        [Fact]
        public void MenuSetsTheSelectedPictureAsWallpaperInTheChosenStyle()
        {
            string folder;
            MainForm form = StartWithThree(out folder);
            try
            {
                // Style index 2 is Tiled, so the registry is expected to hold WallpaperStyle "0"
                // and TileWallpaper "1".
                Bench.Part<ComboBox>(form, "DesktopBackgroundStyleComboBox").SelectedIndex = 2;
                // The list is newest first, so index 1 is BayBridge.
                form.WallpaperThumbnailListView.Items[1].Selected = true;
                Bench.Raise(Bench.Part<ContextMenuStrip>(form, "WallpaperThumbnailContextMenu"), "OnClick", System.EventArgs.Empty);
            }
            finally
            {
                Bench.Close(form);
            }

            // BayBridge, the middle one, was written 65 pixels wide.
            using (Bitmap wallpaper = new Bitmap(Path.Combine(Bing4FreeSettings.AppDataFolder, "wallpaper.bmp")))
            {
                // NewFolder widens each bitmap by its position, 64 + 1 = 65 for BayBridge, so the
                // width identifies the picture that was applied.
                Assert.Equal(new Size(65, 36), wallpaper.Size);
            }

            using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                Assert.Equal("0", desktop.GetValue("WallpaperStyle"));
                Assert.Equal("1", desktop.GetValue("TileWallpaper"));
            }

            Bing4FreeSettings.Load();
            Assert.Equal(Path.Combine(folder, "BayBridge.jpg"), Bing4FreeSettings.settings.LastImageShown);
        }

        [Fact]
        public void SwitchTimerGoesFromNewestToOldestAndBack()
        {
            string folder;
            MainForm form = StartWithThree(out folder);
            try
            {
                Timer switchTimer = Bench.Part<Timer>(form, "SwitchTimer");
                string shown = string.Empty;
                for (int i = 0; i < 4; i++)
                {
                    // Each tick's picture is read from LastImageShown; four ticks on three
                    // pictures show the cycle wrapping after the oldest.
                    Bench.Raise(switchTimer, "OnTick", System.EventArgs.Empty);
                    shown += Path.GetFileNameWithoutExtension(Bing4FreeSettings.settings.LastImageShown) + " ";
                }

                Assert.Equal("CoralReef BayBridge AlpineMeadow CoralReef ", shown);
            }
            finally
            {
                Bench.Close(form);
            }
        }

        [Fact]
        public void AutomaticStartupBoxWritesAndRemovesTheRunValue()
        {
            string folder;
            MainForm form = StartWithThree(out folder);
            Bench.Part<CheckBox>(form, "AutoStartupCheckBox").Checked = true;
            Bench.Close(form);

            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                // The value is read after the form is closed; its command ends with the minimize
                // argument, which starts the program hidden.
                Assert.EndsWith(" minimize", (string)run.GetValue("Bing4Free"));
            }

            form = Bench.Start();
            try
            {
                CheckBox autoStartup = Bench.Part<CheckBox>(form, "AutoStartupCheckBox");
                // The restarted form shows the box checked, and unchecking it removes the value
                // that IsAutoStartup looks for.
                Assert.True(autoStartup.Checked);
                autoStartup.Checked = false;
                Assert.False(WindowsAPI.IsAutoStartup());
            }
            finally
            {
                Bench.Close(form);
            }
        }
    }
}
