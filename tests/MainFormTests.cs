/*
 * Drives the form through its start, its settings controls, closing and the tray icon, using
 * pictures and settings that Bench lays out in temporary folders. Each test saves settings before
 * starting the form and disposes the form and its tray icon in a finally block. One test reloads
 * the saved file after closing to check what the form wrote.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bing4Free.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithSavedSettingsAndShowsNewestPicturesFirst()
        {
            // Twelve pictures a minute apart, AlpineMeadow oldest at -12 minutes and MountainLake
            // newest at -1.
            string folder = Bench.NewFolder("AlpineMeadow", "BayBridge", "CoralReef", "DesertDune", "EmeraldBay", "ForestPath",
                "GlacierPeak", "HarborLights", "IslandSunset", "JungleRiver", "KelpForest", "MountainLake");
            File.WriteAllText(Path.Combine(folder, "Notes.txt"), "not a picture");
            // The fifth newest cannot be decoded: it is left out, and the pictures after it keep their names.
            File.WriteAllText(Path.Combine(folder, "HarborLights.jpg"), "not a picture");
            // Rewriting the file set its time to now, so it is put back at -5, between GlacierPeak
            // and IslandSunset.
            File.SetLastWriteTime(Path.Combine(folder, "HarborLights.jpg"), System.DateTime.Now.AddMinutes(-5));
            Bing4FreeSettings saved = Bench.SaveSettings(folder);
            saved.MaxItem = "10";
            saved.UpdateInterval = "3600000";
            saved.SwitchInterval = "60000";
            saved.WallpaperStyle = "2";
            saved.Save();

            MainForm form = Bench.Start();
            try
            {
                string[] names = Bench.Names(form);
                // The ten newest run from MountainLake back to CoralReef. HarborLights cannot be
                // decoded and is dropped, leaving nine and moving GlacierPeak up to index 4.
                // Notes.txt takes no place; as the newest file it would otherwise cut the list to
                // eight.
                Assert.Equal(9, names.Length);
                Assert.Equal("Mountain Lake", names[0]);
                Assert.Equal("Glacier Peak", names[4]);
                Assert.Equal("Coral Reef", names[8]);
                // The tooltip ties the item to GlacierPeak.jpg, not just to its position, after
                // the dropped picture.
                Assert.StartsWith("GlacierPeak.jpg", form.WallpaperThumbnailListView.Items[4].ToolTipText);
                // The saved strings map to choices: an update interval of 3600000 ms is index 5, a
                // MaxItem of "10" is index 0 and style "2" is index 2.
                Assert.Equal(5, Bench.Part<ComboBox>(form, "UpdateIntervalComboBox").SelectedIndex);
                Assert.Equal(0, Bench.Part<ComboBox>(form, "LatestImageComboBox").SelectedIndex);
                Assert.Equal(2, Bench.Part<ComboBox>(form, "DesktopBackgroundStyleComboBox").SelectedIndex);
                Assert.Equal(3600000, Bench.Part<Timer>(form, "UpdateTimer").Interval);
                // A nonzero switch interval enables the timer with that value, 60000 ms.
                Assert.True(Bench.Part<Timer>(form, "SwitchTimer").Enabled);
                Assert.Equal(60000, Bench.Part<Timer>(form, "SwitchTimer").Interval);
            }
            finally
            {
                Bench.Close(form);
            }
        }

        [Fact]
        public void ChangingTheCountWhileThePicturesLoadShowsTheNewCountOnce()
        {
            Bench.SaveSettings(Bench.NewFolder("AlpineMeadow", "BayBridge", "CoralReef", "DesertDune", "EmeraldBay", "ForestPath",
                "GlacierPeak", "HarborLights", "IslandSunset", "JungleRiver", "KelpForest", "MountainLake"));
            MainForm form = new MainForm(new string[0]);
            form.Show();
            try
            {
                // The first load, of up to 25, has only just started.
                Bench.Part<ComboBox>(form, "LatestImageComboBox").SelectedIndex = 0;
                Bench.WaitFor(() => form.WallpaperThumbnailListView.Enabled && form.WallpaperThumbnailListView.Items.Count == 10);
                // The extra wait lets anything still queued from the first load arrive before the
                // count is checked.
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                string[] names = Bench.Names(form);
                Assert.Equal(10, names.Length);
                Assert.Equal("Mountain Lake", names[0]);
                Assert.Equal("Coral Reef", names[9]);
                Assert.StartsWith("CoralReef.jpg", form.WallpaperThumbnailListView.Items[9].ToolTipText);
            }
            finally
            {
                Bench.Close(form);
            }
        }

        [Fact]
        public void ChoicesInTheFormAreSavedForTheNextStart()
        {
            Bench.SaveSettings(Bench.NewFolder("MountainLake"));
            MainForm form = Bench.Start();
            try
            {
                Bench.Part<ComboBox>(form, "UpdateIntervalComboBox").SelectedIndex = 1;
                Bench.Part<ComboBox>(form, "SwitchIntervalComboBox").SelectedIndex = 2;
                // As the timers show, update index 1 is 60000 ms and switch index 2 is 300000 ms;
                // count index 2 is saved as "50".
                Bench.Part<ComboBox>(form, "LatestImageComboBox").SelectedIndex = 2;
                Bench.Part<ComboBox>(form, "DesktopBackgroundStyleComboBox").SelectedIndex = 1;
                // Changing the count reloads the list, so the test waits until the list is enabled
                // again.
                Bench.WaitFor(() => form.WallpaperThumbnailListView.Enabled);
                Assert.Equal(60000, Bench.Part<Timer>(form, "UpdateTimer").Interval);
                Assert.Equal(300000, Bench.Part<Timer>(form, "SwitchTimer").Interval);

                form.UseProxyCheckBox.Checked = true;
                // The spaces around the name are trimmed when saved, as the reloaded value shows.
                Bench.Part<TextBox>(form, "ProxyServerTextBox").Text = " proxy.example ";
                Bench.Part<NumericUpDown>(form, "PortNumericUpDown").Value = 8080;
                Bench.Part<TextBox>(form, "UsernameTextBox").Text = "user";
                Bench.Part<TextBox>(form, "PasswordTextBox").Text = "secret";
                LinkLabel save = Bench.Part<LinkLabel>(form, "SaveProxyLinkLabel");
                Bench.Raise(save, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(save.Links[0]));

                // Index 0 turns updates off: the timer is disabled and "0" is saved.
                Bench.Part<ComboBox>(form, "UpdateIntervalComboBox").SelectedIndex = 0;
                Assert.False(Bench.Part<Timer>(form, "UpdateTimer").Enabled);
            }
            finally
            {
                Bench.Close(form);
            }

            // The reloaded file holds the last choice of each control, including the update
            // interval that was switched off.
            Bing4FreeSettings.Load();
            Bing4FreeSettings saved = Bing4FreeSettings.settings;
            Assert.Equal(new[] { "0", "300000", "50", "1" }, new[] { saved.UpdateInterval, saved.SwitchInterval, saved.MaxItem, saved.WallpaperStyle });
            Assert.True(saved.ProxyEnabled);
            Assert.Equal("proxy.example", saved.ProxyServer);
            Assert.Equal(8080, saved.Port);
            Assert.Equal("user", saved.Username);
            Assert.Equal("secret", saved.Password);
        }

        [Fact]
        public void ClosingIsRefusedWhileADownloadRunsOrWhenAnsweredNo()
        {
            Bench.SaveSettings(Bench.NewFolder("MountainLake"));
            MainForm form = Bench.Start();
            try
            {
                // Marking a download as running makes the form refuse to close.
                form.IsBeginDownload = true;
                form.Close();
                Application.DoEvents();
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);

                // Answered No, the exit question keeps the form and its tray icon.
                form.IsBeginDownload = false;
                // The exit question is modal, so Close does not return until it is answered. This
                // timer ticks inside the question's message loop, finds the open form that is not
                // the main one and answers No.
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            answer.Stop();
                            open.DialogResult = DialogResult.No;
                            break;
                        }
                    }
                };
                answer.Start();
                form.Close();
                Application.DoEvents();
                Assert.False(form.IsDisposed);
                Assert.NotNull(form.NotifyIcon.Icon);
            }
            finally
            {
                Bench.Close(form);
            }
        }

        [Fact]
        public void StartsHiddenWithMinimizeAndTheTrayIconBringsItBack()
        {
            Bench.SaveSettings(Bench.NewFolder("MountainLake"));
            MainForm form = Bench.Start("minimize");
            try
            {
                Assert.False(form.Visible);
                MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                // The handler is private, so it is called by reflection with a left double-click.
                typeof(MainForm).GetMethod("NotifyIcon_MouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { form.NotifyIcon, doubleClick });
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
            finally
            {
                Bench.Close(form);
            }
        }
    }
}
