/*
 * Loads firmware images for an offline downloader form and manages its connection, which is either
 * a serial port or a USB HID device. btn_OpenFlashFile_Click reads an Intel-HEX or raw .bin file
 * into binFileData. It pads the data to a multiple of 4 with 0xFF and records the size, start
 * address, checksum and name in the shared Filex. btn_OpenFlashFile_STM8_Click does the same for a
 * second image in binFileData_STM8, writing its name into the later part of the same
 * Filex.FileName. Bytes received from HID go into ring buffer CR or CR_upgrade, chosen by
 * useForNormalOrUpgradeMode, and then to the matching processing routine.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;

using System.Management;
using System.Security.Cryptography;
using System.Collections.Generic;
using ComRecvStruct;
using FileInfomation;
using UsbHid;

namespace CRC16
{
	public partial class OfflineDownloader : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shared description of both loaded images. The main image writes FileName[0..33], and the
        /// STM8 image later overwrites FileName[7..33], so load order decides the final name.
        /// </summary>
        private FileInfo_Class Filex = new FileInfo_Class();
        /// <summary>
        /// 40-byte command frame. The constructor fixes bytes 0-1 to 0x55 0xAA and byte 39 to 0x88;
        /// the bytes between stay zero here.
        /// </summary>
        private byte[] dataConfigCommand = new byte[40];
        /// <summary>
        /// The APP and bootloader frames are 40 and 37 bytes, the same lengths as the CR and
        /// CR_upgrade ring buffers below.
        /// </summary>
        private byte[] APP_UpgradeCommand = new byte[40];
        private byte[] Bootloader_UpgradeCommand = new byte[37];
        /// <summary>
        /// Main image bytes after loading and 0xFF padding. Once btn_OpenFlashFile_Click returns
        /// normally, its Count is a multiple of 4, and a canceled dialog leaves it empty.
        /// </summary>
        private List<byte> binFileData = new List<byte>();
        /// <summary>
        /// Second image, filled and padded the same way by btn_OpenFlashFile_STM8_Click.
        /// </summary>
        private List<byte> binFileData_STM8 = new List<byte>();
        private List<byte> binFileData_FLASH_EEPROM = new List<byte>();
        private List<byte> EndFlashFileData = new List<byte>();
        /// <summary>
        /// binFileDataPoint and binFileDataPoint_STM8 are reset to 0 whenever their image is
        /// reloaded.
        /// </summary>
        private int binFileDataPoint = 0;
        private int binFileDataPoint_STM8 = 0;
        private int binFileDataPoint_FLASH_EEPROM = 0;
        /// <summary>
        /// Size of the main HEX image as highest end address minus lowest start address, before
        /// padding. The .bin path does not set it.
        /// </summary>
        private uint bindataLen = 0;
        /// <summary>
        /// .hex数据按绝对地址存放, 长度须覆盖所有芯片的Flash结束地址(BlueNRG 到 0x10080000)
        /// </summary>
        private byte[] enoughDataFile = new byte[0x10080000];
        private byte[] STM8_OP = new byte[20];
        private string str_OpenFilePath = "";
        private string str_OpenFilePath_STM8 = "";
        private string str_OpenBinPath = "";
        /// <summary>
        /// When true, the next open click skips the file dialog and uses the path already in
        /// str_OpenFilePath; the click clears the flag.
        /// </summary>
        private bool isDragFlashFile = false;
        /// <summary>
        /// isDragEEPROMFile plays the same role for btn_OpenFlashFile_STM8_Click and
        /// str_OpenFilePath_STM8.
        /// </summary>
        private bool isDragEEPROMFile = false;
        /// <summary>
        /// Set to 2 or 0 by btn_setup_Click just before cfgFile runs.
        /// </summary>
        private byte forCfg2Num = 0;
        /// <summary>
        /// 0: 正常通信(CR, ComProcess)  1: 下载器升级(CR_upgrade, ComProcess_upgrade)
        /// </summary>
        private byte useForNormalOrUpgradeMode = 0;
        /// <summary>
        /// Receive ring buffers of 40 and 37 bytes. DeviceDataReceived writes into one of them at
        /// pWrite and wraps at MaxLength.
        /// </summary>
        private ComRecv_Class CR = new ComRecv_Class(40);
        private ComRecv_Class CR_upgrade = new ComRecv_Class(37);
        /// <summary>
        /// Initial HID object for device index 0, so the close branch has an object to call
        /// Disconnect on. Opening a HID entry replaces it with one for the selected index.
        /// </summary>
        private UsbHidDevice Device = new UsbHidDevice(6440, 1, 0);
        /// <summary>
        /// Number of HID entries appended to the port list on the last refresh. It turns a list
        /// index into a HID device index.
        /// </summary>
        private int CRJ_numberOfDevicesFound = 0;

        public OfflineDownloader()
        {
            InitializeComponent();
            dataConfigCommand[0] = 0x55;
            dataConfigCommand[1] = 0xAA;
            dataConfigCommand[39] = 0x88;
        }

        private void OfflineDownloader_Load(object sender, System.EventArgs e)
        {
            // 设计器在挂上事件之前就已载入保存的设置, 这里补做一次
            languageChange();
            // The handlers are called directly with null sender and args, to apply the loaded
            // check states to their dependent controls.
            chb_notLimitedTimers_CheckedChanged(null, null);
            checkBox43_CheckedChanged(null, null);
            // Fills the delete-number list with 1 to 100, so SelectedIndex 0 shows "1".
            for (int i = 1; i <= 100; i++)
            {
                cmb_deleteNO.Items.Add(i.ToString());
            }
            cmb_deleteNO.SelectedIndex = 0;
            // The port refresh is left to the timer's first tick instead of running inside Load.
            tmr_StrartRefreshCom.Enabled = true;
        }

        private void tmr_StrartRefreshCom_Tick(object sender, System.EventArgs e)
        {
            // The timer is disabled first so the refresh runs only once. Passing
            // btn_SerialPortRefresh as sender lets that button's Tag choose the branch in
            // btn_SerialPortOpen_Click.
            tmr_StrartRefreshCom.Enabled = false;
            btn_SerialPortOpen_Click(btn_SerialPortRefresh, null);
        }

        /// <summary>
        /// "Fresh": 串口在前, HID下载器在后(名称不以'C'开头).  "Open/Close": 打开或关闭所选的通信口
        /// </summary>
        private void btn_SerialPortOpen_Click(object sender, System.EventArgs e)
        {
            if (((Button)sender).Tag.ToString() == "Fresh")
            {
                // Refresh does nothing while connected, because DeviceOnConnected disables the
                // list.
                if (cmb_SerialPortIndex.Enabled)
                {
                    cmb_SerialPortIndex.Items.Clear();
                    // Serial names go first and HID entries are appended after them; the HID index
                    // calculation in the open branch depends on this order.
                    cmb_SerialPortIndex.Items.AddRange(SerialPort.GetPortNames());
                    CRJ_numberOfDevicesFound = UsbHidDevice.CountDevices(6440, 1);
                    for (int i = 0; i < CRJ_numberOfDevicesFound; i++)
                    {
                        cmb_SerialPortIndex.Items.Add("HID下载器" + i);
                    }
                    if (cmb_SerialPortIndex.Items.Count > 0)
                    {
                        // With no ports and no HID devices the list stays empty and nothing is
                        // selected.
                        cmb_SerialPortIndex.SelectedIndex = 0;
                    }
                }
            }
            else if (cmb_SerialPortIndex.Enabled)
            {
                // An enabled list means no connection is open, so this branch opens the selected
                // entry.
                try
                {
                    // Entries starting with 'C' are treated as serial ports. An empty selection
                    // makes Text[0] throw, and the catch reports that as a connection failure.
                    if (cmb_SerialPortIndex.Text[0] == 'C')
                    {
                        serialPort1.PortName = cmb_SerialPortIndex.Text;
                        serialPort1.Open();
                        // A serial open raises no connect event, so the connected UI state is
                        // applied directly.
                        DeviceOnConnected();
                    }
                    else
                    {
                        // The HID index is the list index minus the number of serial entries.
                        // Example: 3 serial ports and 2 HID devices give 5 items, and selecting
                        // index 3 gives 3 - (5 - 2) = 0, the first HID device.
                        Device = new UsbHidDevice(6440, 1, cmb_SerialPortIndex.SelectedIndex - (cmb_SerialPortIndex.Items.Count - CRJ_numberOfDevicesFound));
                        // Handlers are attached to the new device object each time a HID entry is
                        // opened.
                        Device.DataReceived += new UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);
                        Device.OnConnected += new UsbHidDevice.ConnectedDelegate(DeviceOnConnected);
                        Device.OnDisConnected += new UsbHidDevice.DisConnectedDelegate(DeviceOnDisConnected);
                        if (!Device.Connect())
                        {
                            // A failed Connect becomes an exception so it ends in the same failure
                            // message as a serial open error.
                            throw new System.IO.IOException();
                        }
                    }
                }
                catch
                {
                    disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
                }
            }
            else
            {
                // A disabled list means a connection is open. Both transports are closed without
                // checking which one was opened, then the UI returns to the disconnected state.
                serialPort1.Close();
                Device.Disconnect();
                DeviceOnDisConnected();
            }
        }

        /// <summary>
        /// HID收到的数据, 与 serialPort1_DataReceived 相同地写入环形缓冲区后处理
        /// </summary>
        private void DeviceDataReceived(byte[] data)
        {
            // The ring is picked by mode so the bytes land in the buffer that the chosen
            // processing routine reads.
            ComRecv_Class ring = (useForNormalOrUpgradeMode == 0) ? CR : CR_upgrade;
            foreach (byte b in data)
            {
                ring.ComRecvBuf[ring.pWrite] = b;
                // The write index wraps at MaxLength: for CR (40), pWrite 39 becomes 0.
                ring.pWrite = (ushort)((ring.pWrite + 1) % ring.MaxLength);
            }
            // Processing runs once per received report, after all of its bytes are stored.
            if (useForNormalOrUpgradeMode == 0)
                ComProcess();
            else
                ComProcess_upgrade();
        }

        // The captions come from languageChange, which reads the open/closed state back from the
        // button's caption.
        private void DeviceOnConnected()
        {
            // Locking the port list also switches btn_SerialPortOpen_Click to its close branch.
            cmb_SerialPortIndex.Enabled = false;
            btn_SerialPortOpen.Text = "关闭串口";
            languageChange();
        }

        private void DeviceOnDisConnected()
        {
            cmb_SerialPortIndex.Enabled = true;
            btn_SerialPortOpen.Text = "打开串口";
            languageChange();
        }

        /// <summary>
        /// The rolling-code inputs are enabled only while rolling code is written.
        /// </summary>
        private void checkBox43_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBox5.Enabled = chb_WriteRollingdata.Checked;
        }

        private void btn_OpenFlashFile_Click(object sender, System.EventArgs e)
        {
            // The list and read position are reset before the dialog, so a canceled dialog leaves
            // no main image loaded.
            binFileData.Clear();
            binFileDataPoint = 0;

            if (isDragFlashFile == true)
            {
                isDragFlashFile = false;
            }
            else if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txb_FlashFilePath.Text = openFileDialog1.FileName;//显示文件路径
                str_OpenFilePath = openFileDialog1.FileName;
            }
            else
            {
                MessageBox.Show("file open fail,please check", "error");
                return;
            }
            // The extension is compared in lower case. Any extension other than .hex or .bin loads
            // nothing, leaving an empty list and a checksum over zero bytes.
            string fileExtension = System.IO.Path.GetExtension(new FileInfo(str_OpenFilePath).FullName).ToLower();

            
            if(fileExtension == ".hex")
            {
                lb_FlieType.Text = ".hex文件";
                string filename = System.IO.Path.GetFileNameWithoutExtension(str_OpenFilePath);
                Byte[] bytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(filename);
                // Copies up to 34 gb2312 bytes of the name into Filex.FileName, one byte per char,
                // and zero-fills the rest. Longer names are cut at 34 bytes.
                for (Byte i = 0; i < 34; i++)
                {
                    if (i < bytes.Length)
                    {
                        Filex.FileName[i] = (char)bytes[i];
                    }
                    else
                        Filex.FileName[i] = (char)0;
                }
                

                System.IO.FileStream fp_HEX;
                try
                {
                    fp_HEX = new System.IO.FileStream(str_OpenFilePath, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    MessageBox.Show("文件访问错误，请检查是否设置读保护以及文件是否被占用！", "错误");
                    return;
                }

                var fp_HEX2 = new System.IO.StreamReader(fp_HEX);
                string strline = "";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // add_start begins at the largest uint and add_end at 0, so the first data record
                // sets both.
                uint add_start = 0xFFFFFFFF; //找到最起始的一个地址
                uint add_end = 0;
                uint add_start_temp = 0;
                uint add_end_temp = 0;
                // add_temp holds the upper address part from the last type 4 or type 2 record. It
                // is added to each data record's 16-bit offset.
                uint add_temp = 0;
                // Cleared first, so gaps between records read as zero and never as bytes of a file
                // loaded earlier.
                Array.Clear(enoughDataFile, 0, enoughDataFile.Length);
                // Reading stops at end of file or at the first line that does not start with ':'.
                while ((strline = fp_HEX2.ReadLine()) != null && strline.StartsWith(":"))
                {
                    // Record fields by position: byte count at 1-2, offset at 3-6, type digit at
                    // 8, data from 9. Only the second hex digit of the type is checked.
                    switch (strline.Substring(8, 1))
                    {
                        case "0":
                            // Example: after a type 4 record giving 0x0800, a data record with
                            // count 0x10 and offset 0x0100 fills 0x08000100 up to, but not
                            // including, 0x08000110.
                            add_start_temp = add_temp + Convert.ToUInt32(strline.Substring(3, 4), 16);
                            add_end_temp = add_start_temp + Convert.ToUInt32(strline.Substring(1, 2), 16);
                            if (add_start_temp < add_start)
                            {
                                add_start = add_start_temp;
                            }
                            if (add_end_temp > add_end)
                            {
                                add_end = add_end_temp;
                            }
                            // Each data byte is stored at its absolute address, so records may
                            // come in any order, and an overlapping record overwrites earlier
                            // bytes.
                            for (int i = (int)add_start_temp, j = 0; i < add_end_temp; i++, j++)
                            {
                                enoughDataFile[i] = Convert.ToByte(strline.Substring(9 + j * 2, 2), 16);
                            }
                            break;
                        // End-of-file and start-address records are ignored here. The loop ends
                        // only at end of stream or at a line without ':'.
                        case "1":
                            break;
                        case "4":
                            // Extended linear address: the data field, minus the last two checksum
                            // characters, is the upper 16 bits. Example: :020000040800F2 gives
                            // 0x08000000.
                            add_temp = (uint)Convert.ToUInt16(strline.Substring(9, strline.Length - 11), 16) << 16;
                            break;
                        case "2":
                            // Extended segment address: the value is shifted by 4, so 0x1000 gives
                            // 0x10000.
                            add_temp = (uint)Convert.ToUInt16(strline.Substring(9, strline.Length - 11), 16) << 4;
                            break;
                        case "3":
                            break;
                        case "5":
                            break;
                        default:		//未知代码
                            break;
                    }
                }
                fp_HEX2.Close();

                UInt16 bin_crc = 0;
                binFileData.Clear();
                // Gaps between records are not filled here. They keep the zero that enoughDataFile
                // was cleared to, and the size always runs from the lowest start to the highest end.
                bindataLen = add_end - add_start;
                // Copies the span from the lowest start to the highest end. If no data record was
                // seen, add_start stays above add_end and nothing is copied.
                for (uint i = add_start; i < add_end; i++)
                {
                    binFileData.Add(enoughDataFile[i]);
                }
                byte[] dataBytes = new byte[binFileData.Count];
                for (int k = 0; k < binFileData.Count; k++)
                {
                    dataBytes[k] = binFileData[k]; //软件升级数据校验和计算
                }
                // This first checksum covers the unpadded bytes; it is replaced after padding.
                bin_crc = GetSumOf16Bit(dataBytes, binFileData.Count);
                txb_FlashStartAddress.Text = "0x" + add_start.ToString("X");
                lb_FlieFlashSize.Text = "0x" + bindataLen.ToString("X");
                lb_FileCRC16Value.Text = "0x" + bin_crc.ToString("X");

                // Filex gets the unpadded size here, and the padding step adds to it.
                Filex.ProgramSize = bindataLen;
                Filex.ProgramStartAddress = add_start;
                Filex.SumValueOfProgram = bin_crc;
            }
            else if(fileExtension == ".bin")
            {
                // The whole file becomes the image with start address 0; bindataLen and the start
                // address box are left as they were.
                var fs2 = new FileStream(str_OpenFilePath, FileMode.Open, FileAccess.Read);
                BinaryReader fr2 = new BinaryReader(fs2);
                byte[] btBinTmp2 = new byte[fs2.Length];
                fr2.Read(btBinTmp2, 0, (int)fs2.Length);
                fr2.Close();
                EndFlashFileData.Clear();
                lb_FlieType.Text = ".bin文件";
                lb_FlieFlashSize.Text = btBinTmp2.Length + "Bytes";
                UInt16 bin_crc = GetSumOf16Bit(btBinTmp2, btBinTmp2.Length);
                Filex.SumValueOfProgram = bin_crc;
                lb_FileCRC16Value.Text = "0x" + bin_crc.ToString("X").PadLeft(2, '0');
                
                for (uint i = 0; i < btBinTmp2.Length; i++)
                {
                    binFileData.Add(btBinTmp2[i]);
                }
                Filex.ProgramSize = (uint)btBinTmp2.Length;
                Filex.ProgramStartAddress = 0;
                string filename = System.IO.Path.GetFileNameWithoutExtension(str_OpenFilePath);
                Byte[] bytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(filename);
                for (Byte i = 0; i < 34; i++)
                {
                    if (i < bytes.Length)
                        Filex.FileName[i] = (char)bytes[i];
                    else
                        Filex.FileName[i] = (char)0;
                }
            }
            //************补4字节对齐
            switch (binFileData.Count % 4)
            {
                // Pads with 0xFF to a multiple of 4 and adds the same count to ProgramSize.
                // Example: 10 bytes leave remainder 2, so two 0xFF are added, giving 12.
                case 1:
                    binFileData.Add(0xFF);
                    binFileData.Add(0xFF);
                    binFileData.Add(0xFF);
                    Filex.ProgramSize += 3;
                    break;
                case 2:
                    binFileData.Add(0xFF);
                    binFileData.Add(0xFF);
                    Filex.ProgramSize += 2;
                    break;
                case 3:
                    binFileData.Add(0xFF);
                    Filex.ProgramSize += 1;
                    break;
                case 0:
                    break;
                default:
                    break;
            }

            // The size label and checksum are recomputed over the padded bytes, overwriting the
            // values set in the branches, so Filex.SumValueOfProgram includes the padding.
            lb_FlieFlashSize.Text = binFileData.Count + " Bytes";
            byte[] paddedData = new byte[binFileData.Count];
            for (int i = 0; i < binFileData.Count; i++)
            {
                paddedData[i] = binFileData[i];
            }
            UInt16 padded_crc = GetSumOf16Bit(paddedData, binFileData.Count);
            Filex.SumValueOfProgram = padded_crc;

            lb_FileCRC16Value.Text = "0x" + padded_crc.ToString("X").PadLeft(2, '0');
        }


        //***************上位机在线升级HID*******************//
        private void btn_OpenFlashFile_STM8_Click(object sender, System.EventArgs e)
        {  
            // Same reset as for the main image, applied to the second image list.
            binFileData_STM8.Clear();
            binFileDataPoint_STM8 = 0;

            // A set drag flag skips the dialog and uses str_OpenFilePath_STM8 as already stored.
            if (isDragEEPROMFile == true)
            {
                isDragEEPROMFile = false;
            }
            else if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                txb_FlashFilePath_STM8.Text = openFileDialog2.FileName;
                str_OpenFilePath_STM8 = openFileDialog2.FileName;
            }
            else
            {
                MessageBox.Show("file open fail,please check", "error");
                return;
            }
            string fileExtension = System.IO.Path.GetExtension(new FileInfo(str_OpenFilePath_STM8).FullName).ToLower();


            if (fileExtension == ".hex")
            {
                System.IO.FileStream fp_HEX;
                try
                {
                    fp_HEX = new System.IO.FileStream(str_OpenFilePath_STM8, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    MessageBox.Show("文件访问错误，请检查是否设置读保护以及文件是否被占用！", "错误");
                    return;
                }
                var fp_HEX2 = new System.IO.StreamReader(fp_HEX);
                string strline = "";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The data hex text, record offsets and record sizes are collected as strings
                // while parsing.
                string add_data = "";
                string add_data_addr = "";
                string add_data_size = "";
                // recordByte_flag is 0 before the first record, 1 after a leading type 4 record,
                // and 2 once a data record's offset has been added to add_start.
                byte recordByte_flag = 0;
                uint add_start = 0;
                uint add_end = 0;
                uint add_high = 0;
                uint add_record = 0;
                uint lost_data_addr_current = 0;


                while ((strline = fp_HEX2.ReadLine()) != null)
                {
                    if (strline.StartsWith(":"))
                    {
                        // The first record sets the start address: a type 4 record gives its upper
                        // 16 bits and the next record adds its offset, while any other first
                        // record gives its offset alone. Example: :020000040000FA and then a
                        // record at offset 0x8000 give 0x8000.
                        if (recordByte_flag == 0)
                        {
                            recordByte_flag++;
                            if (strline.Substring(8, 1) == "4")  //开始校验extend这一行数据
                            {
                                add_start = (uint)Convert.ToUInt16(strline.Substring(9, strline.Length - 11), 16) << 16;
                            }
                            else
                            {
                                add_start += Convert.ToUInt32(strline.Substring(3, 4), 16);
                                lost_data_addr_current = add_start;
                                txb_FlashStartAddress_STM8.Text = (add_start.ToString("X"));
                                recordByte_flag++;
                            }
                        }
                        else if (recordByte_flag == 1)
                        {
                            recordByte_flag++;
                            add_start += Convert.ToUInt32(strline.Substring(3, 4), 16);
                            txb_FlashStartAddress_STM8.Text = (add_start.ToString("X"));
                            lost_data_addr_current = add_start;
                        }
                        // Every type 4 record, including the first, sets add_high for the data
                        // records that follow.
                        if (strline.Substring(8, 1) == "4") //校验extend这一行数据，需要进行地址拼接
                        {
                            add_high = (uint)Convert.ToUInt16(strline.Substring(9, strline.Length - 11), 16) << 16;
                        }
                        // The standard end-of-file record ends parsing, and any lines after it are
                        // ignored.
                        if (strline.Substring(1, 8) == "00000001")
                        {
                            break;
                        }
                        // Type 0 and type 1 records are both appended; their offset and byte count
                        // decide continuity.
                        if (strline.Substring(8, 1) == "0" || strline.Substring(8, 1) == "1")
                        {
                            add_record = add_high + Convert.ToUInt32(strline.Substring(3, 4), 16);//校验是否出现不连续地址的情况
                            // lost_data_addr_current is the address just after the last appended
                            // byte, so a matching record continues the image directly.
                            if (add_record == lost_data_addr_current)
                            {
                                sb.Append(strline.Substring(9, strline.Length - 11));
                                add_data_addr += strline.Substring(3, 4);
                                add_data_size += strline.Substring(1, 2);
                                lost_data_addr_current = add_record + Convert.ToUInt32(strline.Substring(1, 2), 16);
                            }
                            else    //用0xFF对地址间断进行填充
                            {

                                // Only a gap ahead of the current position is filled; a record
                                // whose address lies below it is appended as it is.
                                uint lost_num = add_record > lost_data_addr_current ? add_record-lost_data_addr_current : 0;

                                // Example: a current position of 0x8010 and a record at 0x8020 add
                                // 16 "FF" pairs, so the record's bytes land at their own offset in
                                // the image.
                                while (lost_num != 0)
                                {
                                    lost_num--;
                                    sb.Append("FF");
                                }
                                // The prompt appears for every mismatch, including records below
                                // the current position, and waits for the user before continuing.
                                if (chb_language.Checked == false)
                                    MessageBox.Show("发现不连续的地址(0x" + add_record.ToString("x") + ")，请点击继续！", "提示");
                                else
                                    MessageBox.Show("Found a discontinuous address(0x" + add_record.ToString("x") + ")，Please click to continue！", "prompt");
                                sb.Append(strline.Substring(9, strline.Length - 11));
                                add_data_addr += strline.Substring(3, 4);
                                add_data_size += strline.Substring(1, 2);
                                lost_data_addr_current = add_record + Convert.ToUInt32(strline.Substring(1, 2), 16);
                            }
                        }
                    }
                }
                // Converts the hex text two characters at a time into bytes. The result is in file
                // order with gaps filled, starting at add_start.
                add_data = sb.ToString();
                int count = 0;
                int length = add_data.Length;
                byte[] bytes = new byte[length / 2];
                for (int index = 0; index < length; index += 2)
                {
                    bytes[count] = (byte)short.Parse(add_data.Substring(index, 2),
                        System.Globalization.NumberStyles.HexNumber);
                    count++;
                }
                for (uint i = 0; i < bytes.Length; i++)
                {
                    binFileData_STM8.Add(bytes[i]);
                }
                Filex.ProgramSize_STM8 = (uint)bytes.Length;
                Filex.ProgramStartAddress_STM8 = add_start;
                string filename = System.IO.Path.GetFileNameWithoutExtension(str_OpenFilePath_STM8);
                Byte[] bytes1 = System.Text.Encoding.GetEncoding("gb2312").GetBytes(filename);
                // The second image's name goes into FileName[9..33], up to 25 gb2312 bytes, after
                // spaces at 7 and 8. Positions 0 to 6 keep what the main image load wrote.
                Filex.FileName[7] = ' ';
                Filex.FileName[8] = ' ';
                for (Byte i = 9; i < 34; i++)
                {
                    if (i < bytes1.Length+9)
                        Filex.FileName[i] = (char)bytes1[i-9];
                    else
                        Filex.FileName[i] = (char)0;
                }

                lb_FlieType_STM8.Text = ".hex文件";
                lb_FlieFlashSize_STM8.Text = bytes.Length + "Bytes";
                // This checksum covers the unpadded bytes and is replaced after padding.
                UInt16 bin_crc = GetSumOf16Bit(bytes, bytes.Length);

                Filex.SumValueOfProgram_STM8 = bin_crc;
                lb_FileCRC16Value_STM8.Text = "0x" + bin_crc.ToString("X").PadLeft(2, '0');


                count = 0;
                length = add_data_addr.Length;
                // Splits the collected offsets into 16-bit values and the sizes into bytes, one
                // entry per appended record.
                var recordAddresses = new short[length / 4];
                for (int index = 0; index < length; index += 4)
                {
                    recordAddresses[count] = short.Parse(add_data_addr.Substring(index, 4), System.Globalization.NumberStyles.HexNumber);
                    count++;
                }
                count = 0;
                length = add_data_size.Length;
                var recordSizes = new byte[length / 2];
                for (int index = 0; index < length; index += 2)
                {
                    recordSizes[count] = (byte)short.Parse(add_data_size.Substring(index, 2), System.Globalization.NumberStyles.HexNumber);
                    count++;
                }
                fp_HEX2.Close();
                fp_HEX.Close();
            }
            else if (fileExtension == ".bin")
            {
                // The raw file becomes the second image with start address 0, as in the main
                // loader.
                var fs2 = new FileStream(str_OpenFilePath_STM8, FileMode.Open, FileAccess.Read);
                BinaryReader fr2 = new BinaryReader(fs2);
                byte[] btBinTmp2 = new byte[fs2.Length];
                fr2.Read(btBinTmp2, 0, (int)fs2.Length);
                fr2.Close();
                EndFlashFileData.Clear();
                lb_FlieType_STM8.Text = ".bin文件";
                lb_FlieFlashSize_STM8.Text = btBinTmp2.Length + "Bytes";
                UInt16 bin_crc = GetSumOf16Bit(btBinTmp2, btBinTmp2.Length);
                Filex.SumValueOfProgram_STM8 = bin_crc;
                lb_FileCRC16Value_STM8.Text = "0x" + bin_crc.ToString("X").PadLeft(2, '0');
                
                for (uint i = 0; i < btBinTmp2.Length; i++)
                {
                    binFileData_STM8.Add(btBinTmp2[i]);
                }
                Filex.ProgramSize_STM8 = (uint)btBinTmp2.Length;
                Filex.ProgramStartAddress_STM8 = 0;
                string filename = System.IO.Path.GetFileNameWithoutExtension(str_OpenFilePath_STM8);
                Byte[] bytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(filename);
                Filex.FileName[7] = ' ';
                Filex.FileName[8] = ' ';
                for (Byte i = 9; i < 34; i++)
                {
                    if (i < bytes.Length+9)
                        Filex.FileName[i] = (char)bytes[i-9];
                    else
                        Filex.FileName[i] = (char)0;
                }
            }
            // Same 0xFF padding to a multiple of 4 as the main image, except that each padded case
            // first shows a notice.
            switch (binFileData_STM8.Count % 4)
            {
                case 1:
                    MessageBox.Show("非4字节对齐，文件尾部已经添加", "提示");
                    binFileData_STM8.Add(0xFF);
                    binFileData_STM8.Add(0xFF);
                    binFileData_STM8.Add(0xFF);
                    Filex.ProgramSize_STM8 += 3;
                    break;
                case 2:
                    MessageBox.Show("非4字节对齐，文件尾部已经添加", "提示");
                    binFileData_STM8.Add(0xFF);
                    binFileData_STM8.Add(0xFF);
                    Filex.ProgramSize_STM8 += 2;
                    break;
                case 3:
                    MessageBox.Show("非4字节对齐，文件尾部已经添加", "提示");
                    binFileData_STM8.Add(0xFF);
                    Filex.ProgramSize_STM8 += 1;
                    break;
                case 0:
                    break;
                default:
                    break;
            }

            lb_FlieFlashSize_STM8.Text = binFileData_STM8.Count + " Bytes";
            byte[] paddedData = new byte[binFileData_STM8.Count];
            for (int i = 0; i < binFileData_STM8.Count; i++)
            {
                paddedData[i] = binFileData_STM8[i];
            }
            UInt16 padded_crc = GetSumOf16Bit(paddedData, binFileData_STM8.Count);
            Filex.SumValueOfProgram_STM8 = padded_crc;

            lb_FileCRC16Value_STM8.Text = "0x" + padded_crc.ToString("X").PadLeft(2, '0');
            // The progress bar is reset and sized to the padded byte count of the second image.
            pb_CFGProgress.Value = 0;
            pb_CFGProgress.Maximum = binFileData_STM8.Count;
        }



		private void checkBox47_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void label23_Click(object sender, System.EventArgs e)
		{

		}

		private void btnPin_Click(object sender, System.EventArgs e)
		{
			// The caption names what the next click will do, in the language chosen by
			// chb_language.
			if(this.TopMost == true)
			{
				if(chb_language.Checked == false)
					btnPin.Text = "前端显示";
				else
					btnPin.Text = "StickyOnTop";
				this.TopMost = false;
			}
			else
			{
				if(chb_language.Checked == false)
					btnPin.Text = "取消前端显示";
				else
					btnPin.Text = "UnStickyOnTop";
				this.TopMost = true;
			}
		}

		

		private void btn_setup_Click(object sender, System.EventArgs e)
		{
			uint num=0;
			try
			{
				// Parses the whole text as decimal; any parse failure leaves num at 0.
				num = Convert.ToUInt32(txb_ProgramTimes.Text.Substring(0,txb_ProgramTimes.Text.Length), 10);
			}
			catch
			{}
			// Only one fixed value selects mode 2 for cfgFile; every other value, including
			// invalid text, gives 0.
			if(num == 19901016)
			{
				forCfg2Num = 2;
			}
			else
			{
				forCfg2Num = 0;
			}
			// cfgFile runs after forCfg2Num is set, so it sees the value chosen here.
			cfgFile();
		}


	}
}
