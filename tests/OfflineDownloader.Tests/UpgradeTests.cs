/*
 * Tests the firmware upgrade. Each test builds a file with Firmware, drops its path through the
 * drag-drop handler, opens the HID entry and clicks start. It then checks the stage lines in
 * txb_Information, the bytes collected in Programmer.UpgradeData, the bootloader flag and the
 * message boxes. Two tests read the form's header frame or feed replies straight to
 * DeviceDataReceived.
 */
using System.Linq;
using System.Windows.Forms;
using UsbHid;
using Xunit;

namespace OfflineDownloader.Tests
{
    /// <summary>Upgrading the programmer's firmware through its bootloader.</summary>
    public class UpgradeTests
    {
        /// <summary>Marker 22 33 23 32, header bytes to 31, then 32-byte blocks and any extra bytes.</summary>
        private static byte[] Firmware(int blocks, int extra = 0)
        {
            // Each byte is its index times 7, truncated to a byte, so the blocks differ from one
            // another; the first four bytes are then overwritten with the marker. Firmware(5) is
            // 32 + 160 = 192 bytes.
            byte[] file = Enumerable.Range(0, 32 + 32 * blocks + extra).Select(i => (byte)(i * 7)).ToArray();
            new byte[] { 0x22, 0x33, 0x23, 0x32 }.CopyTo(file, 0);
            return file;
        }

        [Fact]
        public void UpgradeConnectsSendsEveryBlockAndReportsSuccess()
        {
            using (FormDriver ui = new FormDriver())
            {
                byte[] file = Firmware(5);
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("firmware.bin", file));
                ui.OpenHid();
                ui.Click("btn_StartUpgrade");
                Assert.True(ui.Until(() => ui.Text("txb_Information").Contains("6:软件升级成功")));
                // Only the bytes after the 32-byte header reach the programmer, 160 here, while
                // the progress bar counts the whole 192-byte file.
                Assert.Equal(file.Skip(32), Programmer.UpgradeData);
                Assert.False(Programmer.InBootloader);
                ProgressBar progress = ui.Get<ProgressBar>("pb_Upgrade");
                Assert.Equal(file.Length, progress.Maximum);
                Assert.Equal(file.Length, progress.Value);

                // Firmware(2, 10) is 106 bytes, 74 of them after the header. The last block is
                // filled with 0xFF up to 96 bytes, three blocks of 32, hence the 22 padding bytes.
                file = Firmware(2, 10);
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("part.bin", file));
                // The information box is cleared so the wait below cannot match the line left by
                // the first run.
                ui.Get<TextBox>("txb_Information").Text = "";
                ui.Click("btn_StartUpgrade");
                Assert.True(ui.Until(() => ui.Text("txb_Information").Contains("6:软件升级成功")));
                Assert.Equal(file.Skip(32).Concat(Enumerable.Repeat((byte)0xFF, 22)), Programmer.UpgradeData);
            }
        }

        [Fact]
        public void AFileWithoutTheMarkerOrNoFileIsRefused()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.OpenHid();
                // An empty path, a file with its fourth marker byte changed, and a path whose file
                // is deleted after dropping are each refused with their own box.
                ui.Get<TextBox>("txb_BinFilePath").Text = "";
                ui.Click("btn_StartUpgrade");
                Assert.Equal("提示！|请选择需要更新的目标文件 ", ui.NextBox());
                byte[] file = Firmware(1);
                file[3] = 0x33;
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("foreign.bin", file));
                ui.Click("btn_StartUpgrade");
                Assert.Equal("提示！|使用的文件非官方升级升级，请选择正规渠道的升级文件！", ui.NextBox());
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("gone.bin", Firmware(1)));
                System.IO.File.Delete(ui.Text("txb_BinFilePath"));
                ui.Click("btn_StartUpgrade");
                Assert.Equal("错误|文件访问错误，请检查是否设置读保护以及文件是否被占用！", ui.NextBox());
                // The 1.2-second pump gives any pending timer time to fire; afterwards LastCommand
                // is still 0 and the bootloader flag is off.
                ui.Pump(1200);
                Assert.Equal(0, Programmer.LastCommand);
                Assert.False(Programmer.InBootloader);
            }
        }

        [Fact]
        public void TheBootloaderHeaderFrameHasItsSumAt35AndTrailerAt36()
        {
            using (FormDriver ui = new FormDriver())
            {
                byte[] file = Firmware(1);
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("firmware.bin", file));
                ui.OpenHid();
                ui.Click("btn_StartUpgrade");
                // The wait ends once stage 2 is reported, and only then is the frame read from the
                // form's field.
                Assert.True(ui.Until(() => ui.Text("txb_Information").Contains("2:")));
                byte[] frame = ui.Get<byte[]>("Bootloader_UpgradeCommand");
                Assert.Equal(37, frame.Length);
                // The frame is 37 bytes: 55 AA 00, then file bytes 4 to 18 just after the marker,
                // the 8-bit sum of bytes 0 to 34 at byte 35, and 0x88 at byte 36.
                Assert.Equal(new byte[] { 0x55, 0xAA, 0 }, frame.Take(3));
                Assert.Equal(file.Skip(4).Take(15), frame.Skip(3).Take(15));
                Assert.Equal((byte)frame.Take(35).Sum(b => b), frame[35]);
                Assert.Equal(0x88, frame[36]);
            }
        }

        [Fact]
        public void TheUpgradeParserResynchronisesAfterNoise()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Drop("Txb_BinFilePath_DragDrop", FormDriver.TempFile("firmware.bin", Firmware(1)));
                ui.OpenHid();
                ui.Click("btn_StartUpgrade");
                // Stopping tmr_DelayMethod keeps the timer from acting while the injected bytes
                // are handled.
                ui.Get<System.Windows.Forms.Timer>("tmr_DelayMethod").Enabled = false;
                // These five bytes begin like a reply and hold 0x88, but they are not a full
                // frame; the parser must drop them and still find the 37-byte reply with payload 2
                // that follows.
                ui.Call("DeviceDataReceived", new byte[] { 0xAA, 0x55, 0x01, 0x88, 0x13 });
                ui.Call("DeviceDataReceived", FormDriver.Reply(37, 2));
                // The reflection call runs synchronously, so the text is checked without pumping
                // the loop.
                Assert.Contains("6:软件升级成功", ui.Text("txb_Information"));
            }
        }
    }
}
