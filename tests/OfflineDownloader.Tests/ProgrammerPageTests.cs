/*
 * Exercises the programmer page end to end. Each test builds a FormDriver, which clears the static
 * Programmer state, then fills Programmer.Files with Store, opens the HID entry, clicks buttons
 * and reads labels, text boxes and the recorded message boxes. A few tests bypass the device and
 * feed frames to DeviceDataReceived directly, or move the receive ring's pointers, to check
 * framing and wrap-around. The tests run one at a time because they share that static state and
 * the single message loop.
 */
using System.Text;
using System.Windows.Forms;
using UsbHid;
using Xunit;

namespace OfflineDownloader.Tests
{
    /// <summary>Connection, the programmer's information and files, deleting, debug settings and the menu
    /// against the stand-in programmer, and what they rest on: the receive ring,
    /// frame checks and the error reply.</summary>
    public class ProgrammerPageTests
    {
        /// <summary>
        /// Adds a file to Programmer.Files with a 256-byte header holding the chip code at byte 1
        /// and the ASCII name from byte 34; its data is dataLength zero bytes. The information test
        /// expects chip 64 to be listed as STM32F4XX and 16 as STM32F1XX.
        /// </summary>
        private static void Store(string name, byte chip, int dataLength)
        {
            byte[] header = new byte[256];
            header[1] = chip;
            Encoding.ASCII.GetBytes(name).CopyTo(header, 34);
            Programmer.Files.Add(new Programmer.StoredFile { Header = header, Data = new byte[dataLength] });
        }

        /// <summary>
        /// Requests the programmer information and waits up to the default 5 seconds for the file
        /// count label to leave "--"; a timeout fails the assert. The extra 50 ms pump lets the
        /// message loop finish updating the other labels and the file list before they are read.
        /// </summary>
        private static void ReadInfo(FormDriver ui)
        {
            ui.Click("btn_getFileInfo");
            Assert.True(ui.Until(() => ui.Text("lb_flieNumbers") != "--"));
            ui.Pump(50);
        }

        [Fact]
        public void OpenAndCloseTheHidProgrammer()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.OpenHid();
                // With the port open the port list is locked and the status label changes; a
                // second click on the same button closes the port again.
                Assert.False(ui.Get<ComboBox>("cmb_SerialPortIndex").Enabled);
                Assert.Equal("串口状态：已打开", ui.Text("lablel_SerialPortStatus"));
                ui.Click("btn_SerialPortOpen");
                Assert.True(ui.Get<ComboBox>("cmb_SerialPortIndex").Enabled);
                Assert.Equal("打开串口", ui.Text("btn_SerialPortOpen"));
                // Opening and closing raise no message box at all.
                Assert.Empty(ui.Boxes);
            }
        }

        [Fact]
        public void AnEntryThatCannotOpenShowsTheMessageAndChangesNothing()
        {
            using (FormDriver ui = new FormDriver())
            {
                ComboBox ports = ui.Get<ComboBox>("cmb_SerialPortIndex");
                // Items.Add returns the new index, so the COM250 entry, which cannot be opened,
                // becomes the selection.
                ports.SelectedIndex = ports.Items.Add("COM250");
                ui.Click("btn_SerialPortOpen");
                Assert.Equal("提示！|通信口连接失败，请检查通信口", ui.NextBox());
                // A failed open leaves the list enabled and the button caption unchanged.
                Assert.True(ports.Enabled);
                Assert.Equal("打开串口", ui.Text("btn_SerialPortOpen"));
            }
        }

        [Fact]
        public void InformationShowsTheStateAndEveryStoredFile()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The files are stored before the port opens; the count shown reflects whatever
                // Programmer.Files holds when the request is made, as the missing-file test also
                // shows by storing after opening.
                Store("blink", 64, 100);
                Store("motor", 16, 28);
                ui.OpenHid();
                ReadInfo(ui);
                Assert.Equal("2", ui.Text("lb_flieNumbers"));
                // Each stored file takes its 256-byte header plus its data out of 16 MiB: 16777216
                // - (256 + 100) - (256 + 28) = 16776576 bytes.
                Assert.Equal((16 * 1024 * 1024 - 256 - 100 - 256 - 28) + " Bytes", ui.Text("lb_remainingSize"));
                Assert.Equal("V 4.0.6_r", ui.Text("lb_APPVersion"));
                Assert.Equal("ALL", ui.Text("lb_Function"));
                // Only the length of the random code is checked, 16 characters.
                Assert.Equal(16, ui.Text("txb_radomCodeFromMCU").Length);
                Assert.Contains("1: (STM32F4XX)blink", ui.Text("txb_fileInfo"));
                Assert.Contains("2: (STM32F1XX)motor", ui.Text("txb_fileInfo"));
            }
        }

        [Fact]
        public void WithNoPortOpenInformationShowsTheConnectionMessage()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("btn_getFileInfo");
                Assert.Equal("提示！|通信口连接失败，请检查通信口", ui.NextBox());
            }
        }

        [Fact]
        public void DeleteOneDeleteAllAndOptimise()
        {
            using (FormDriver ui = new FormDriver())
            {
                Store("first", 64, 4);
                Store("second", 64, 4);
                Store("third", 64, 4);
                ui.OpenHid();
                ui.Get<ComboBox>("cmb_deleteNO").SelectedItem = "2";
                ui.Click("btn_deleteOne");
                Assert.Equal("提示！|操作成功！", ui.NextBox());
                ReadInfo(ui);
                Assert.Equal("2", ui.Text("lb_flieNumbers"));
                // Deleting number 2 of three shifts the later file down, so third is now listed as
                // number 2.
                Assert.Contains("2: (STM32F4XX)third", ui.Text("txb_fileInfo"));
                // Optimising and deleting all each answer with the same success box; afterwards no
                // file remains.
                ui.Click("btn_optimizeSPIFlash");
                Assert.Equal("提示！|操作成功！", ui.NextBox());
                ui.Click("btn_deleteAll");
                Assert.Equal("提示！|操作成功！", ui.NextBox());
                ReadInfo(ui);
                Assert.Equal("0", ui.Text("lb_flieNumbers"));
            }
        }

        [Fact]
        public void DeletingAMissingFileShowsTheErrorAndThePageStaysAlive()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.OpenHid();
                ui.Get<ComboBox>("cmb_deleteNO").SelectedItem = "5";
                ui.Click("btn_deleteOne");
                // Deleting file 5 when none is stored yields an error box carrying code 1.
                Assert.Equal("错误！|未定义错误代码：1", ui.NextBox());
                // Storing a file after the error shows that the page still answers; Assert.Single
                // confirms that the later information request raised no further box.
                Store("later", 64, 4);
                ReadInfo(ui);
                Assert.Equal("1", ui.Text("lb_flieNumbers"));
                Assert.Single(ui.Boxes);
            }
        }

        [Fact]
        public void DebugSettingsOpenCloseSwdUnlockAndReset()
        {
            using (FormDriver ui = new FormDriver())
            {
                // btn_setup sits on the second tab; once these two values are entered and
                // confirmed there, the debug group on the first tab becomes visible.
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.Get<TextBox>("txb_ProgramTimes").Text = "20613016";
                ui.Get<TextBox>("txb_FlashStartAddress").Text = "20619194";
                ui.Click("btn_setup");
                ui.Get<TabControl>("tabControl1").SelectedIndex = 0;
                Assert.True(ui.Get<GroupBox>("gb_debugSetting").Visible);
                ui.OpenHid();
                ui.Click("btn_OpenSWD");
                Assert.Equal("提示！|操作成功！", ui.NextBox());
                ui.Click("btn_closeSWD");
                Assert.Equal("提示！|操作成功！", ui.NextBox());
                // An unlock request with this code and function type is refused with the code from
                // Programmer.UnlockRefused, and reading the information afterwards shows the
                // function label still at ALL.
                ui.Get<TextBox>("txb_UnlockCode").Text = "0A 1B 2C";
                ui.Get<ComboBox>("cmb_unlockFunType").SelectedItem = "SWIN功能";
                ui.Click("btn_UnlockNewFun");
                Assert.Equal("错误！|未定义错误代码：" + Programmer.UnlockRefused, ui.NextBox());
                ReadInfo(ui);
                Assert.Equal("ALL", ui.Text("lb_Function"));
                // Reset shows no box, so the test checks the command the programmer last received
                // instead: 4.
                ui.Click("btn_reset");
                Assert.Equal(4, Programmer.LastCommand);
            }
        }

        [Fact]
        public void MenuResetSendsTheResetCommandOrAsksForAPort()
        {
            using (FormDriver ui = new FormDriver())
            {
                ToolStripMenuItem reset = ui.Get<ToolStripMenuItem>("tsm_ResetSTM32");
                // PerformClick runs the menu handler directly; with no open port it shows the
                // connection box instead of sending anything.
                reset.PerformClick();
                Assert.Equal("提示！|通信口连接失败，请检查通信口", ui.NextBox());
                ui.OpenHid();
                reset.PerformClick();
                Assert.Equal(4, Programmer.LastCommand);
            }
        }

        [Fact]
        public void AReplySplitOverTheEndOfTheRingIsHandled()
        {
            using (FormDriver ui = new FormDriver())
            {
                // CR is the form's receive ring. Setting pWrite and pRead both to 1000 leaves it
                // empty, but the next reply is then written from position 1000. The test uses this
                // to have the frame cross the ring's end before it is parsed.
                object ring = ui.Get<object>("CR");
                ring.GetType().GetField("pWrite").SetValue(ring, (ushort)1000);
                ring.GetType().GetField("pRead").SetValue(ring, (ushort)1000);
                Store("wrapped", 64, 4);
                ui.OpenHid();
                ReadInfo(ui);
                Assert.Equal("1", ui.Text("lb_flieNumbers"));
                Assert.Contains("1: (STM32F4XX)wrapped", ui.Text("txb_fileInfo"));
            }
        }

        [Fact]
        public void AFrameWithABadSumOrHeaderIsSkippedAndTheNextIsHandled()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Reply(40, 2, 1) puts AA 55 02 01 at the front. Their 8-bit sum, 0xAA + 0x55 + 2
                // + 1 = 0x102 kept as 0x02, goes at byte 38, and 0x88 at byte 39. Incrementing
                // byte 38 spoils only the sum; changing byte 1 spoils the header.
                byte[] badSum = FormDriver.Reply(40, 2, 1);
                badSum[38]++;
                byte[] badHeader = FormDriver.Reply(40, 2, 1);
                badHeader[1] = 0x56;
                // A byte[] does not convert to object[], so params wraps each frame as the single
                // argument of DeviceDataReceived.
                ui.Call("DeviceDataReceived", badSum);
                ui.Call("DeviceDataReceived", badHeader);
                // Neither broken frame may produce a box, yet the intact copy sent next must still
                // be recognised, so a rejected frame must not block the one that follows.
                ui.Pump(100);
                Assert.Empty(ui.Boxes);
                ui.Call("DeviceDataReceived", FormDriver.Reply(40, 2, 1));
                Assert.Equal("提示！|操作成功！", ui.NextBox());
            }
        }
    }
}
