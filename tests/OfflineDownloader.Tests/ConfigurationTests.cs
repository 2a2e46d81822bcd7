/*
 * Drives the main form through FormDriver to check how dropped .hex and .bin files load as Flash
 * and STM8 images, how the chip choice and input boxes react, and which inputs the setup button
 * refuses. It also checks which header and data bytes a configuration leaves in Programmer.Files.
 * The helpers build Intel HEX records and files, a form ready to configure, and rolling-code
 * settings. Configure clicks setup and returns the header of the one file that click adds.
 * Programmer keeps its lists in static fields, so counts are read before each click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UsbHid;
using Xunit;

namespace OfflineDownloader.Tests
{
    /// <summary>Loading the Flash and STM8 images, chip and input helpers, the configuration's checks,
    /// the header and its transfer to the stand-in programmer.</summary>
    public class ConfigurationTests
    {
        /// <summary>
        /// Builds one Intel HEX line: length, 16-bit big-endian address, type, data and a checksum
        /// that makes all bytes sum to 0 modulo 256. Record(1, 0) gives bytes 00 00 00 01, sum 1
        /// and checksum 0x100 - 1 = 0xFF, so ":00000001FF".
        /// </summary>
        private static string Record(int type, int address, params byte[] data)
        {
            List<byte> bytes = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            bytes.AddRange(data);
            // The byte cast keeps the low 8 bits, so sums above 255 work: a sum of 0x234 gives
            // 0xCC, and 0x34 + 0xCC = 0x100.
            bytes.Add((byte)(0x100 - bytes.Sum(b => b)));
            // BitConverter writes uppercase hex pairs joined by dashes, and removing the dashes
            // leaves the record's digits.
            return ":" + BitConverter.ToString(bytes.ToArray()).Replace("-", "");
        }

        private static string HexFile(string name, params string[] records)
        {
            // The empty file only supplies a path; the records then overwrite it, one per line.
            string path = FormDriver.TempFile(name, new byte[0]);
            File.WriteAllLines(path, records);
            return path;
        }

        private static byte[] Counting(int length)
        {
            // Values wrap after 255; for 70 bytes they are 0 to 69 and sum to 2415.
            return Enumerable.Range(0, length).Select(i => (byte)i).ToArray();
        }

        /// <summary>The file-setting tab with a 70-byte Flash image, count 100, address 08000000, HID open.</summary>
        private static FormDriver ReadyToConfigure()
        {
            FormDriver ui = new FormDriver();
            ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
            // Processes pending messages for the tab change before the image is dropped.
            ui.Pump(50);
            // The form pads these 70 bytes to 72, which later tests see as the size and the
            // progress maximum.
            ui.Drop("Txb_FlashFilePath_DragDrop", FormDriver.TempFile("image.bin", Counting(70)));
            ui.Get<TextBox>("txb_ProgramTimes").Text = "100";
            ui.Get<TextBox>("txb_FlashStartAddress").Text = "08000000";
            ui.OpenHid();
            return ui;
        }

        private static void SetRolling(FormDriver ui, bool on, string address)
        {
            ui.Get<CheckBox>("chb_WriteRollingdata").Checked = on;
            // Start 1000 and step 2 appear in the header as E8 03 00 00 and 02 00 00 00.
            ui.Get<TextBox>("txb_rollingDataStartValue").Text = "1000";
            ui.Get<TextBox>("txb_rollingCodeAddressInMCU").Text = address;
            ui.Get<TextBox>("txb_rollingCodeStepValue").Text = "2";
            ui.Get<ComboBox>("cmb_StepMode").SelectedIndex = 0;
        }

        private static byte[] Configure(FormDriver ui)
        {
            // Reading the count first lets the new header be found at index stored, even when
            // earlier configurations left files in the static list.
            int stored = Programmer.Files.Count;
            ui.Click("btn_setup");
            Assert.Equal("提示！|文件配置成功！", ui.NextBox());
            // One click must add exactly one file; the two-step test stores two files and so does
            // not use this helper.
            Assert.Equal(stored + 1, Programmer.Files.Count);
            return Programmer.Files[stored].Header;
        }

        [Fact]
        public void FlashHexIsPlacedByItsAddressesWithTheGapKept()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The 16 bytes of this first drop must not survive the second drop.
                ui.Drop("Txb_FlashFilePath_DragDrop", HexFile("earlier.hex", Record(4, 0, 0x08, 0x00), Record(0, 0x0000, Counting(16))));
                // The type 4 record sets the upper address 0x0800, so the data starts at
                // 0x08000000. The gap at offsets 4 to 7 stays 0, and the 13 bytes are padded with
                // 0xFF to 16.
                ui.Drop("Txb_FlashFilePath_DragDrop", HexFile("flash.hex",
                    Record(4, 0, 0x08, 0x00), Record(0, 0x0000, 1, 2, 3, 4), Record(0, 0x0008, 5, 6, 7, 8, 9), Record(1, 0)));
                Assert.Equal(".hex文件", ui.Text("lb_FlieType"));
                Assert.Equal("0x8000000", ui.Text("txb_FlashStartAddress"));
                Assert.Equal("16 Bytes", ui.Text("lb_FlieFlashSize"));
                // The label holds a plain byte sum: 45 + 3 × 0xFF = 810 = 0x32A.
                Assert.Equal("0x" + (1 + 2 + 3 + 4 + 5 + 6 + 7 + 8 + 9 + 3 * 0xFF).ToString("X"), ui.Text("lb_FileCRC16Value"));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0, 5, 6, 7, 8, 9, 0xFF, 0xFF, 0xFF }, ui.Get<List<byte>>("binFileData"));
            }
        }

        [Fact]
        public void FlashBinIsPaddedToFourBytesAndTheSumCoversThePadding()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Drop("Txb_FlashFilePath_DragDrop", FormDriver.TempFile("plain.bin", Counting(70)));
                Assert.Equal(".bin文件", ui.Text("lb_FlieType"));
                // The 70 bytes become 72 with two 0xFF bytes, and the sum 2415 + 510 = 2925 =
                // 0xB6D includes them.
                Assert.Equal("72 Bytes", ui.Text("lb_FlieFlashSize"));
                Assert.Equal("0x" + (Counting(70).Sum(b => b) + 2 * 0xFF).ToString("X"), ui.Text("lb_FileCRC16Value"));
            }
        }

        [Fact]
        public void Stm8HexGapIsFilledWithFFAndSaidSo()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The first record ends before 0x8004 and the second starts at 0x8006, so 0x8004
                // and 0x8005 become 0xFF, unlike the zero-filled gap of the Flash image.
                ui.Drop("Txb_FlashFilePath_STM8_DragDrop", HexFile("eeprom.hex",
                    Record(0, 0x8000, 1, 2, 3, 4), Record(0, 0x8006, 5, 6), Record(1, 0)));
                Assert.Equal("提示|发现不连续的地址(0x8006)，请点击继续！", ui.NextBox());
                Assert.Equal("8000", ui.Text("txb_FlashStartAddress_STM8"));
                Assert.Equal("8 Bytes", ui.Text("lb_FlieFlashSize_STM8"));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF, 0xFF, 5, 6 }, ui.Get<List<byte>>("binFileData_STM8"));
                ui.Drop("Txb_FlashFilePath_STM8_DragDrop", HexFile("descending.hex",
                    Record(0, 0x8004, 5, 6, 7, 8), Record(0, 0x8000, 1, 2, 3, 4), Record(1, 0)));
                // Descending addresses are also reported, and the data stays in file order rather
                // than address order.
                Assert.Equal("提示|发现不连续的地址(0x8000)，请点击继续！", ui.NextBox());
                Assert.Equal(new byte[] { 5, 6, 7, 8, 1, 2, 3, 4 }, ui.Get<List<byte>>("binFileData_STM8"));
            }
        }

        [Fact]
        public void DroppedStm8ImagesAreNamedAfterTheirFileAndPadded()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The array is read once, yet later checks see each drop's name, so the form
                // writes into this same array: 8 characters at index 9, without the extension.
                char[] name = ((FileInfomation.FileInfo_Class)ui.Get<object>("Filex")).FileName;
                ui.Drop("Txb_FlashFilePath_STM8_DragDrop", FormDriver.TempFile("option_a.bin", Counting(5)));
                // The 5 bytes are padded to 8, and the form says so.
                Assert.Equal("提示|非4字节对齐，文件尾部已经添加", ui.NextBox());
                Assert.Equal("8 Bytes", ui.Text("lb_FlieFlashSize_STM8"));
                Assert.Equal("option_a", new string(name, 9, 8));
                ui.Drop("Txb_FlashFilePath_STM8_DragDrop", HexFile("option_b.hex", Record(0, 0x8000, 1, 2, 3, 4), Record(1, 0)));
                Assert.Equal("option_b", new string(name, 9, 8));
            }
        }

        [Fact]
        public void ConfigureStoresTheImageOnTheProgrammerAndListsIt()
        {
            using (FormDriver ui = ReadyToConfigure())
            {
                ProgressBar progress = ui.Get<ProgressBar>("pb_CFGProgress");
                Configure(ui);
                // 72 is the padded image size, and the bar ends full.
                Assert.Equal(72, progress.Maximum);
                Assert.Equal(72, progress.Value);
                ui.Click("btn_getFileInfo");
                // Replies are posted to the SynchronizationContext instead of being raised inside
                // SendMessage, so the list appears only after messages are pumped; Until waits for
                // it.
                Assert.True(ui.Until(() => ui.Text("txb_fileInfo").Contains("1: (STM32F4XX)image")));
            }
        }

        [Fact]
        public void HeaderFieldsAreLittleEndianAndTheImageGoesIn32ByteFrames()
        {
            using (FormDriver ui = ReadyToConfigure())
            {
                ui.Get<TextBox>("txb_ProgramTimes").Text = "300";
                SetRolling(ui, true, "08001000");
                byte[] header = Configure(ui);
                // Byte 1 is 64 for a Flash file, and bytes 5 to 8 hold the start address
                // 0x08000000 little-endian.
                Assert.Equal(new byte[] { 64, 0, 0, 0, 0, 0, 0, 8 }, header.Skip(1).Take(8));
                Assert.Equal(new byte[] { 72, 0, 0, 0 }, header.Skip(13).Take(4));
                // The count 300 = 0x12C is stored as 2C 01 00 00.
                Assert.Equal(new byte[] { 0x2C, 1, 0, 0 }, header.Skip(20).Take(4));
                // Bytes 24 and 25 hold the 2925 sum, low byte first.
                Assert.Equal(Counting(70).Sum(b => b) + 2 * 0xFF, header[24] + (header[25] << 8));
                Assert.Equal((byte)'i', header[34]);
                // From byte 102 come the flag 0x55, then the rolling address 0x08001000, start
                // 1000 and step 2, each as 4 bytes little-endian.
                Assert.Equal(new byte[] { 0x55, 0, 0x10, 0, 8, 0xE8, 3, 0, 0, 2, 0, 0, 0 }, header.Skip(102).Take(13));
                byte[] data = Programmer.Files[0].Data;
                // Each data request carries 32 bytes, so 72 bytes go in three frames: 96 bytes, of
                // which the last 26 are 0xFF.
                Assert.Equal(96, data.Length);
                Assert.Equal(Counting(70), data.Take(70));
                Assert.All(data.Skip(70), b => Assert.Equal(0xFF, b));

                SetRolling(ui, false, "08001000");
                header = Configure(ui);
                // With rolling off, bytes 102 to 115 are all 0xFF.
                Assert.All(header.Skip(102).Take(14), b => Assert.Equal(0xFF, b));

                ui.Get<TextBox>("txb_ProgramTimes").Text = "";
                ui.Get<CheckBox>("chb_notLimitedTimers").Checked = true;
                SetRolling(ui, true, "08001000");
                ui.Get<ComboBox>("cmb_StepMode").SelectedIndex = 1;
                header = Configure(ui);
                // An unlimited count fills the count bytes with 0xFF, and step-mode index 1 lands
                // in byte 115.
                Assert.All(header.Skip(20).Take(4), b => Assert.Equal(0xFF, b));
                Assert.Equal(1, header[115]);
            }
        }

        [Fact]
        public void Stm8OptionBytesGoInTheHeaderAndOnlyThoseOfThisConfiguration()
        {
            using (FormDriver ui = ReadyToConfigure())
            {
                ui.Get<ComboBox>("cmb_ChipSel").SelectedItem = "STM8";
                ui.Get<TextBox>("txb_FlashStartAddress").Text = "8000";
                ui.Get<TextBox>("txb_op2").Text = "11 22 33";
                // Bytes 69 and 70 match the AA 00 shown in txb_stm8Op after choosing STM8; the
                // bytes of txb_op2 follow, filled out with zeros.
                Assert.Equal(new byte[] { 0xAA, 0, 0x11, 0x22, 0x33, 0 }, Configure(ui).Skip(69).Take(6));
                ui.Get<TextBox>("txb_op2").Text = "44";
                // The 22 and 33 from the previous configuration are gone, so the header is rebuilt
                // on each click.
                Assert.Equal(new byte[] { 0xAA, 0, 0x44, 0, 0, 0 }, Configure(ui).Skip(69).Take(6));
            }
        }

        [Fact]
        public void TwoStepModeStoresTheFlashFileThenTheStm8FileAndReportsOnce()
        {
            using (FormDriver ui = ReadyToConfigure())
            {
                // With this count, one click stores a Flash file and then an STM8 file.
                ui.Get<TextBox>("txb_ProgramTimes").Text = "19901016";
                ui.Click("btn_setup");
                Assert.Equal("提示！|文件配置成功！", ui.NextBox());
                Assert.Equal(2, Programmer.Files.Count);
                // Byte 1 is 64 for the Flash file and 96 for the STM8 file, and byte 3 of the STM8
                // header is the chip's index in cmb_stm8.
                Assert.Equal(64, Programmer.Files[0].Header[1]);
                Assert.Equal(96, Programmer.Files[1].Header[1]);
                Assert.Equal(ui.Get<ComboBox>("cmb_stm8").Items.IndexOf("STM8S103F3"), Programmer.Files[1].Header[3]);
                // Pumping afterwards shows that no second success box appears, and that the chip
                // choice returns to STM32F4xx.
                ui.Pump(200);
                Assert.Equal(new[] { "提示！|文件配置成功！" }, ui.Boxes);
                Assert.Equal("STM32F4xx", ui.Text("cmb_ChipSel"));
            }
        }

        [Fact]
        public void ConfigureRefusesWrongInputsAndSendsNothing()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.OpenHid();
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.Get<TextBox>("txb_ProgramTimes").Text = "100";
                // LastCommand stays 0 only while no valid request has reached Programmer, so every
                // refused click must send nothing.
                Action<string> refused = expected =>
                {
                    ui.Click("btn_setup");
                    Assert.Equal(expected, ui.NextBox());
                    Assert.Equal(0, Programmer.LastCommand);
                };
                // The checks run in this order: file, count, address alignment and range, rolling
                // overlap and alignment, then option bytes. Each step corrects the error before it
                // so the next one shows.
                refused("错误！|请选择文件！");
                ui.Drop("Txb_FlashFilePath_DragDrop", FormDriver.TempFile("image.bin", Counting(70)));
                ui.Get<TextBox>("txb_ProgramTimes").Text = "";
                refused("错误！|请填写正确的编程次数");
                ui.Get<TextBox>("txb_ProgramTimes").Text = "100";
                ui.Get<TextBox>("txb_FlashStartAddress").Text = "08000002";
                refused("错误！|STM32系列地址需要4字节对齐，请检查地址是不是错误！");
                ui.Get<TextBox>("txb_FlashStartAddress").Text = "07FFFFFC";
                refused("错误！|STM32系列地址不能小于0x08000000，请检查地址！");
                ui.Get<TextBox>("txb_FlashStartAddress").Text = "08000000";
                // 0x08000040 lies inside the 72-byte image at 0x08000000, so the rolling code
                // would overlap the program.
                SetRolling(ui, true, "08000040");
                refused("警告！|根据计算，滚码的地址，覆盖了程序区，请检查！");
                SetRolling(ui, true, "08001002");
                refused("警告！|滚码的地址必须满足4字节对齐！请重新更改地址！");
                SetRolling(ui, false, "");
                ui.Get<ComboBox>("cmb_ChipSel").SelectedItem = "STM8";
                ui.Get<TextBox>("txb_op2").Text = "ZZ";
                // "ZZ" is not hex, so the option bytes cannot be parsed.
                refused("err|OptionByteErr,Reconfig it");
            }
        }

        [Fact]
        public void ChipChoiceLoadsStm8OptionBytesAndWarnsForF7()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ComboBox chip = ui.Get<ComboBox>("cmb_ChipSel");
                chip.SelectedItem = "STM8";
                Assert.True(ui.Get<ComboBox>("cmb_stm8").Enabled);
                Assert.Equal("AA 00", ui.Text("txb_stm8Op"));
                Assert.Equal("00 00 00 00 00 00 00 00 00 00 00 00 00 00 C7 00", ui.Text("txb_op2"));
                ui.Get<TextBox>("txb_op2").Text = "11";
                // The button restores the default option bytes over the edited text.
                ui.Click("btn_stm8Op");
                Assert.Equal("00 00 00 00 00 00 00 00 00 00 00 00 00 00 C7 00", ui.Text("txb_op2"));
                ui.Click("chb_writeProtect");
                // Write protect sets the second byte to FF and ticks chb_WriteOptionByte; read
                // protect then changes the first byte from AA to 00.
                Assert.Equal("AA FF", ui.Text("txb_stm8Op"));
                Assert.True(ui.Get<CheckBox>("chb_WriteOptionByte").Checked);
                ui.Click("chb_readProtect");
                Assert.Equal("00 FF", ui.Text("txb_stm8Op"));
                chip.SelectedItem = "STM32F7xx";
                Assert.Equal("警告!|仅支持STM32F730xx系列(全片擦除，无滚码)", ui.NextBox());
            }
        }

        [Fact]
        public void InputHelpersEnableBoxesAndFilterKeys()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.Get<CheckBox>("chb_notLimitedTimers").Checked = true;
                // The count box is disabled while the unlimited box is ticked, and groupBox5
                // follows the rolling checkbox.
                Assert.False(ui.Get<TextBox>("txb_ProgramTimes").Enabled);
                ui.Get<CheckBox>("chb_notLimitedTimers").Checked = false;
                Assert.True(ui.Get<TextBox>("txb_ProgramTimes").Enabled);
                ui.Get<CheckBox>("chb_WriteRollingdata").Checked = true;
                Assert.True(ui.Get<GroupBox>("groupBox5").Enabled);
                ui.Get<CheckBox>("chb_WriteRollingdata").Checked = false;
                Assert.False(ui.Get<GroupBox>("groupBox5").Enabled);
                // Type returns whether the key got through. The count box takes digits, the
                // address box takes 'f' but not 'g', and the unlock code takes 'B' but refuses
                // 'x'.
                Assert.True(ui.Type("txb_ProgramTimes", '7'));
                Assert.False(ui.Type("txb_ProgramTimes", 'A'));
                Assert.True(ui.Type("txb_rollingCodeAddressInMCU", 'f'));
                Assert.False(ui.Type("txb_rollingCodeAddressInMCU", 'g'));
                Assert.True(ui.Type("txb_UnlockCode", 'B'));
                Assert.False(ui.Type("txb_UnlockCode", 'x'));
            }
        }
    }
}
