/*
 * Checks the main window itself: its designed size, tabs and lists at start, the language taken
 * from saved settings or the checkbox, the About window, keep-on-top, and that a bound setting is
 * written when the window closes. Each test builds its own FormDriver, which resets
 * Settings.Default before the form is created.
 */
using System.Drawing;
using System.Windows.Forms;
using OfflineDownloader.Properties;
using Xunit;

namespace OfflineDownloader.Tests
{
    /// <summary>Start, About, language and keep-on-top, settings kept.</summary>
    public class WindowTests
    {
        [Fact]
        public void StartOpensTheDesignedWindowWithItsTabsAndPortList()
        {
            using (FormDriver ui = new FormDriver())
            {
                Assert.Equal(new Size(784, 561), ui.Form.ClientSize);
                Assert.Equal(3, ui.Get<TabControl>("tabControl1").TabPages.Count);
                Assert.Equal("获取下载器内部信息", ui.Text("btn_getFileInfo"));
                // The HID entry is the last item of the port list, after any COM ports, which is
                // what OpenHid relies on.
                Assert.Equal("HID下载器0", ui.Get<ComboBox>("cmb_SerialPortIndex").Items[ui.Get<ComboBox>("cmb_SerialPortIndex").Items.Count - 1]);
                // cmb_deleteNO offers 100 file numbers.
                Assert.Equal(100, ui.Get<ComboBox>("cmb_deleteNO").Items.Count);
            }
        }

        [Fact]
        public void SavedEnglishShowsEnglishCaptionsAtStart()
        {
            // english: true stores APP_CFG16 before the form is built, so the captions are English
            // from the start.
            using (FormDriver ui = new FormDriver(english: true))
            {
                Assert.Equal("ProgrammerInfo", ui.Text("btn_getFileInfo"));
                Assert.Equal("open port", ui.Text("btn_SerialPortOpen"));
                Assert.Equal("file setting", ui.Text("tabPage2"));
            }
        }

        [Fact]
        public void AboutOpensOnceThenItsMenuItemIsDisabled()
        {
            using (FormDriver ui = new FormDriver())
            {
                ToolStripMenuItem about = ui.Get<ToolStripMenuItem>("tsm_AboutUs");
                // The second click must not open another window: exactly one About window is found
                // in Application.OpenForms, and the menu item ends up disabled.
                about.PerformClick();
                about.PerformClick();
                int windows = 0;
                foreach (Form open in Application.OpenForms)
                {
                    if (open is AboutUS_OfflineDownloader)
                    {
                        windows++;
                        Assert.Contains("V4.0.6", open.Controls[0].Text);
                    }
                }
                Assert.Equal(1, windows);
                Assert.False(about.Enabled);
            }
        }

        [Fact]
        public void LanguageSwitchRewritesCaptionsAndKeepsThePortState()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.OpenHid();
                // Switching language rewrites the captions for the current port state. Switching
                // while the port is open shows close port; after closing, switching again shows
                // the closed captions.
                ui.Get<CheckBox>("chb_language").Checked = true;
                Assert.Equal("close port", ui.Text("btn_SerialPortOpen"));
                Assert.Equal("serialport status :opened", ui.Text("lablel_SerialPortStatus"));
                Assert.Equal("Start Download", ui.Text("btn_setup"));
                ui.Get<CheckBox>("chb_language").Checked = false;
                Assert.Equal("关闭串口", ui.Text("btn_SerialPortOpen"));
                ui.Click("btn_SerialPortOpen");
                ui.Get<CheckBox>("chb_language").Checked = true;
                Assert.Equal("open port", ui.Text("btn_SerialPortOpen"));
                Assert.Equal("serialport status :closed", ui.Text("lablel_SerialPortStatus"));
            }
        }

        [Fact]
        public void KeepOnTopTogglesTopMostAndItsCaption()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Each click flips TopMost and swaps the caption between its two texts.
                ui.Click("btnPin");
                Assert.True(ui.Form.TopMost);
                Assert.Equal("取消前端显示", ui.Text("btnPin"));
                ui.Click("btnPin");
                Assert.False(ui.Form.TopMost);
                Assert.Equal("前端显示", ui.Text("btnPin"));
            }
        }

        [Fact]
        public void AChangedBoundValueIsSavedOnClosing()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The second tab is shown and the loop is pumped before editing, so the bound box
                // is on screen when its text changes.
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.Pump(50);
                ui.Get<TextBox>("txb_ProgramTimes").Text = "4321";
                // Closing the window saves the changed bound value.
                ui.Form.Close();
            }
            // A fresh Settings instance reads what was stored, and Reset afterwards stops the
            // value from carrying into later runs.
            Settings saved = new Settings();
            Assert.Equal("4321", saved.TextAPPConfig);
            Settings.Default.Reset();
        }
    }
}
