/*
 * Handles the downloader window's language and dark-colour switching, STM8 option-byte defaults,
 * file selection by dialog or drag-and-drop, single control commands to the downloader, and a
 * firmware upgrade of the downloader itself. The upgrade starts in btn_StartUpgrade_Click, which
 * loads the whole file into binFileData and sends APP_UpgradeCommand. It then arms
 * tmr_DelayMethod, whose tick sends the first Bootloader_UpgradeCommand frame. From then on
 * ComProcess_upgrade reads each reply from the CR_upgrade ring buffer and answers it with the next
 * frame, until a tail frame is acknowledged. binFileDataPoint and the single reused
 * Bootloader_UpgradeCommand array carry the progress between these calls. Every upgrade frame goes
 * to serialPort1 if it is open, otherwise to the HID Device if it is connected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRC16
{
    partial class OfflineDownloader
    {
        /// <summary>
        /// Rewrites every visible caption in one language. A checked chb_language gives the English
        /// set and an unchecked one gives the Chinese set, matching the language choice in
        /// disPlayMessageBoxChOrEng.
        /// </summary>
        private void languageChange()
        {
            if (chb_language.Checked == true)
            {
                tsm_ResetSTM32.Text = "resetDownloader";
                tsm_AboutUs.Text = "about us";
                groupBox1.Text = "communication setting:";
                label162.Text = "USBPort:";
                btn_SerialPortRefresh.Text = "refresh Port";
                groupBox2.Text = "downloader Ifo:";
                btn_getFileInfo.Text = "ProgrammerInfo";
                label2.Text = "BootloaderVer:";
                label1.Text = "APP:";
                label3.Text = "Hardware:";
                label4.Text = "Free Space:";
                label5.Text = "Capacity:";
                label16.Text = "TotalFiles:";
                label7.Text = "randomCode:";
                label27.Text = "Function:";
                // The open/closed wording comes from the current caption of the port button, not
                // from serialPort1. In this branch only the Chinese "open" caption counts as
                // closed; any other caption gets the opened wording.
                if (this.btn_SerialPortOpen.Text == "打开串口") 
                {
                    this.btn_SerialPortOpen.Text = "open port";
                    this.lablel_SerialPortStatus.Text = "serialport status :closed";
                }
                else
                {               
                     this.btn_SerialPortOpen.Text = "close port";
                     this.lablel_SerialPortStatus.Text = "serialport status :opened";
                }
                // The pin button caption names the action the next click will take, so it is
                // chosen from the current TopMost state.
                if (this.TopMost)
                {
                    btnPin.Text = "UnStickyOnTop";
                }
                else
                {
                    btnPin.Text = "StickyOnTop";
                }
                btn_deleteOne.Text = "del No.";
                btn_deleteAll.Text = "del All";
                label15.Text = "Flie";
                btn_optimizeSPIFlash.Text = "optimizeFlash( maxTimeUpTo 6 min,please Wait )";
                
                tabPage1.Text = "communication And status";
                tabPage2.Text = "file setting";
                groupBox8.Text = "basic setting";
                label17.Text = "Processor:";
                // "\r\n" splits the caption over two lines inside the label.
                label18.Text = "times:\r\n(Deci)";
                chb_notLimitedTimers.Text = "Unlimited";
                chb_SWDLowSpeedEnable.Text = "SWDLowSpeed";
                tabPage3.Text = "FlashConfig";
                tabPage4.Text = "EEPROMConfig(STM8)";
                this.btn_OpenFlashFile.Text = "openFile";
                label10.Text = "Start Address:\r\n      (Hex)";
                label8.Text = "fileType(HEX/BIN/Remote):";
                label6.Text = "FlashSize:";
                label9.Text = "CRC16";
                this.btn_OpenFlashFile_STM8.Text = "openFile";
                label10_STM8.Text = "Start Address:\r\n      (Hex)";
                label8_STM8.Text = "fileType(HEX/BIN/Remote):";
                label6_STM8.Text = "FlashSize:";
                label9_STM8.Text = "CRC16";
                groupBox5.Text = "rollingCodeConfig:";
                label12.Text = "Start num:\r\n   (Deci)";
                label11.Text = "Flash Address:\r\n      (Hex)";
                label13.Text = "step\r\n(Deci)";
                label14.Text = "mode";
                groupBox6.Text = "optionByteConfig:";
                chb_readProtect.Text = "readProtect";
                chb_writeProtect.Text = "writeProtect";
                gb_way.Text = "workflow config";
                rd_EreaseAll.Text = "EraseChip";
                rd_EraseSector.Text = "EraseSectors";
                chb_WriteFlash.Text = "Write";
                chb_CheckFlash.Text = "check";
                chb_WriteRollingdata.Text = "rolling";
                chb_WriteOptionByte.Text = "optionByte";
                rd_ResetByCore.Text = "resetByCore";
                rd_ResetByResetValue.Text = "resetByResetPin"; 
                rd_ResetByNone.Text = "notReset";
                tabPage5.Text = "Downloader software upgrade";
                btn_setup.Text = "Start Download";
                chb_donotCFGFlash.Text = "Don't Config Flash";
                chb_donotCFGEEPROM.Text = "Don't Config EEPROM";
                lb_stmOp.Text = "OptionByte(STM8):";
                btn_stm8Op.Text = "default";
                
            }
            else
            {
               // Same controls as the English branch, in the same order, so a control added to one
               // branch also needs a caption in the other.
               tsm_ResetSTM32.Text = "软件复位下位机";
               tsm_AboutUs.Text = "关于我们";
               groupBox1.Text = "通信设置:";
               label162.Text = "串口号:";
               btn_SerialPortRefresh.Text = "刷新串口";
               groupBox2.Text = "下载状态信息:";
               btn_getFileInfo.Text = "获取下载器内部信息";
               label2.Text = "Bootloader版本号:";
               label1.Text = "APP版本号:";
               label3.Text = "Hardware版本号:";
               label4.Text = "剩余存储大小:";
               label5.Text = "最大连续存储容量:";
               label16.Text = "文件总数:";
               label7.Text = "本次随机码:";
               label27.Text = "软件功能:";

                // This branch accepts the closed caption in either language, so switching from
                // English with a closed port still reads as closed.
                if ((this.btn_SerialPortOpen.Text == "open port"|| this.btn_SerialPortOpen.Text == "打开串口")) 
                {
                    this.btn_SerialPortOpen.Text = "打开串口";
                    this.lablel_SerialPortStatus.Text = "串口状态：已关闭";
                }
                else
                {
                    this.btn_SerialPortOpen.Text = "关闭串口";
                    this.lablel_SerialPortStatus.Text = "串口状态：已打开";
                }
                if (this.TopMost)
                {
                    btnPin.Text = "取消前端显示";
                }
                else
                {
                    btnPin.Text = "前端显示";
                }
               btn_deleteOne.Text = "删除第";
               btn_deleteAll.Text = "全部删除";
               label15.Text = "个文件";
               btn_optimizeSPIFlash.Text = "优化存储文件(根据存储内容不同，最大时间可达6min)";
            
               tabPage1.Text = "通信与状态";
               tabPage2.Text = "工程配置";
               groupBox8.Text = "基本设置";
               label17.Text = "芯片选择:";
               label18.Text = "编程次数:\r\n(十进制)";
               chb_notLimitedTimers.Text = "不限次数";
               chb_SWDLowSpeedEnable.Text = "SWD低速模式(抗干扰)";
               tabPage3.Text = "Flash配置";
               tabPage4.Text = "EEPROM配置(STM8)";
               this.btn_OpenFlashFile.Text = "打开文件";
               label10.Text = "Flash起始地址:\r\n   (十六进制)";
               label8.Text = "文件类型(HEX/BIN/远程模式):";
               label6.Text = "文件大小:";
               label9.Text = "CRC16校验值";
               this.btn_OpenFlashFile_STM8.Text = "打开文件";
               label10_STM8.Text = "Flash起始地址:\r\n   (十六进制)";
               label8_STM8.Text = "文件类型(HEX/BIN/远程模式):";
               label6_STM8.Text = "文件大小:";
               label9_STM8.Text = "CRC16校验值";
               groupBox5.Text = "滚码配置:";
               label12.Text = "起始值:\r\n  (十进制)";
               label11.Text = "写入Flash地址值:\r\n  (十六进制)";
               label13.Text = "步进值\r\n(十进制)";
               label14.Text = "模式";
               groupBox6.Text = "选项字节配置:";
               chb_readProtect.Text = "读保护";
               chb_writeProtect.Text = "写保护";
               gb_way.Text = "流程配置";
               rd_EreaseAll.Text = "擦除全部";
               rd_EraseSector.Text = "擦除扇区";
               chb_WriteFlash.Text = "写Flash";
               chb_CheckFlash.Text = "检验Flash";
               chb_WriteRollingdata.Text = "写滚码";
               chb_WriteOptionByte.Text = "写选项字节";
               rd_ResetByCore.Text = "通过内核复位";
               rd_ResetByResetValue.Text = "Reset引脚复位";         
               rd_ResetByNone.Text = "无操作";
               tabPage5.Text = "下载器软件升级";
               btn_setup.Text = "开始配置";
               chb_donotCFGFlash.Text = "不配置Flash";
               chb_donotCFGEEPROM.Text = "不配置EEPROM";
               lb_stmOp.Text = "选项字节(STM8):";
               btn_stm8Op.Text = "恢复默认";
            }
        }
        /// <summary>
        /// Keeps the option-byte settings in step with the two protection check boxes. It forces
        /// chb_WriteOptionByte on when either box is checked, then flips one byte of the two-byte
        /// STM8 option text, depending on which box raised the event.
        /// </summary>
        private void chb_readProtect_AppearanceChanged(object sender, EventArgs e)
        {
            if (chb_readProtect.Checked || chb_writeProtect.Checked)
            {
                chb_WriteOptionByte.Checked = true;
            }
            else
            {
                // When both boxes are cleared, chb_WriteOptionByte is cleared only if the chip
                // combo text is shorter than 5 characters; otherwise it keeps its current state.
                if (cmb_stm8.Text.Length<5)//防止误点击修改CMB控件数据长度，导致程序复位
                {
                    chb_WriteOptionByte.Checked = false;
                }               
            }
            try
            {
                // The cast throws if the sender is not a CheckBox. The empty catch below then
                // swallows it, so the write-option adjustment above still stands but no option
                // text is flipped.
                CheckBox ch = (CheckBox)sender;
                if (ch == chb_readProtect)
                {
                    // Read protection flips only the first byte between AA and 00 and keeps the
                    // second. Example: "AA FF" becomes "00 FF", and a second click turns it back
                    // into "AA FF". Text other than these four exact strings, including "-", is
                    // left unchanged.
                    switch (txb_stm8Op.Text)
                    {
                        case "AA 00":
                            txb_stm8Op.Text = "00 00";                                           
                            break;
                        case "AA FF":                            
                            txb_stm8Op.Text = "00 FF";                            
                            break;
                        case "00 00":
                            txb_stm8Op.Text = "AA 00";                            
                            break;
                        case "00 FF":
                            txb_stm8Op.Text = "AA FF";                            
                            break;
                    }
                }
                if(ch == chb_writeProtect)
                {
                    // Write protection flips only the second byte between 00 and FF. Example: "00
                    // 00" becomes "00 FF".
                    switch (txb_stm8Op.Text)
                    {
                        case "AA 00":
                            txb_stm8Op.Text = "AA FF";
                            break;
                        case "AA FF":
                            txb_stm8Op.Text = "AA 00";
                            break;
                        case "00 00":
                            txb_stm8Op.Text = "00 FF";
                            break;
                        case "00 FF":
                            txb_stm8Op.Text = "00 00";
                            break;
                    } 
                }
            }
            catch 
            {               
            }
        }
        /// <summary>
        /// Picks the upgrade file. The path is stored both in the text box and in str_OpenBinPath,
        /// which btn_StartUpgrade_Click reads first.
        /// </summary>
        private void btn_OpenBinFile_Click(object sender, EventArgs e)
        {
            try
            {

                // The bar is cleared before the dialog, so a finished earlier upgrade no longer
                // shows as complete, even if the dialog is cancelled.
                pb_Upgrade.Value = 0;
                if (openFileDialog_forUpgrade.ShowDialog() == DialogResult.OK)
                    {
                        this.txb_BinFilePath.Text = openFileDialog_forUpgrade.FileName;
                        str_OpenBinPath = openFileDialog_forUpgrade.FileName;
                }

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }
        }
        /// <summary>
        /// strCh is shown when chb_language is unchecked, strEng when checked.
        /// </summary>
        private void disPlayMessageBoxChOrEng(string strCh, string strEng)
        {
            // A hidden TopMost form is used as the owner, so the box appears above other windows.
            // It is disposed once the modal box returns.
            Form ownerForm = new Form();
            ownerForm.TopMost = true;
            if (chb_language.Checked != true)
            {
                System.Windows.Forms.MessageBox.Show(ownerForm, strCh, "提示！", System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ownerForm, strEng, "warning", System.Windows.Forms.MessageBoxButtons.OK);
            }
            ownerForm.Dispose();
        }
        /// <summary>
        /// Starts the upgrade. It opens a transport if none is open, loads and checks the file,
        /// sends the app-level command, and then leaves the next step to tmr_DelayMethod.
        /// </summary>
        private void btn_StartUpgrade_Click(object sender, EventArgs e)
        {
            // Counts failed connection attempts. A value of 2 means both the serial port and the
            // HID device failed, while 1 still lets the upgrade go on over whichever transport
            // opened.
            byte errForConnect = 0;           
            // Both transports are tried only when neither is already open. An open serial port or
            // a connected HID device is reused as it is.
            if (serialPort1.IsOpen == false && Device.IsDeviceConnected == false)
            {
                try
                {
                    serialPort1.Open();
                }
                catch
                {
                    errForConnect++;
                }
                try
                {
                    // Maps the combo index onto the last CRJ_numberOfDevicesFound entries of the
                    // list. Example: 5 items, 2 devices found and SelectedIndex 4 give hidIndex 4
                    // - (5 - 2) = 1. Earlier entries give a negative index.
                    int hidIndex = cmb_SerialPortIndex.SelectedIndex - (cmb_SerialPortIndex.Items.Count - CRJ_numberOfDevicesFound);
                    Device = new UsbHid.UsbHidDevice(6440, 1, hidIndex);
                    // Handlers are attached to each new UsbHidDevice object, so replies and
                    // connect or disconnect events from this device reach the form.
                    Device.DataReceived += new UsbHid.UsbHidDevice.DataReceivedDelegate(DeviceDataReceived);// Setup the method to call when data is received from the Device method
                    Device.OnConnected += new UsbHid.UsbHidDevice.ConnectedDelegate(DeviceOnConnected);
                    Device.OnDisConnected += new UsbHid.UsbHidDevice.DisConnectedDelegate(DeviceOnDisConnected);
                    Device.Connect();                   
                }
                catch
                {
                    errForConnect++;
                }
            }
            if (errForConnect == 2)
            {
                this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
                return;
            }
            // The counter is reset to the start of the file before any frame is built.
            // useForNormalOrUpgradeMode is also set here, before any command is sent.
            useForNormalOrUpgradeMode = 1;
            binFileDataPoint = 0;
            APP_UpgradeCommand[0] = 0x55;
            APP_UpgradeCommand[1] = 0xaa;
            APP_UpgradeCommand[2] = 0x09;
            APP_UpgradeCommand[3] = 0x11;
            APP_UpgradeCommand[4] = 0x11;
            APP_UpgradeCommand[5] = 0x11;
            APP_UpgradeCommand[6] = 0x11;
            APP_UpgradeCommand[7] = 0x11;
            APP_UpgradeCommand[8] = 0x11;
            APP_UpgradeCommand[9] = 0x11;
            APP_UpgradeCommand[10] = 0x11;
            APP_UpgradeCommand[11] = 0x11;
            // GetSumForCommand is given Length - 2 as its count, and the result goes in slot 38,
            // just before the 0x88 end byte in slot 39. Slots 12 to 37 are not written here and
            // keep their current contents.
            APP_UpgradeCommand[38] = GetSumForCommand(APP_UpgradeCommand, APP_UpgradeCommand.Length - 2);
            APP_UpgradeCommand[39] = 0x88;
            // Only the fixed start bytes and the end byte are set now. Slot 2 (the frame type),
            // the data slots 3 to 34 and the checksum in slot 35 are filled for each frame later.
            Bootloader_UpgradeCommand[0] = 0x55;
            Bootloader_UpgradeCommand[1] = 0xaa;
            Bootloader_UpgradeCommand[36] = 0x88;

            // Clears the step log so that only this run's steps are shown.
            txb_Information.Text = null;
            // Falls back to a path typed into the text box when none came from the dialog or a
            // drop.
            if (str_OpenBinPath == "")
            {
                str_OpenBinPath = this.txb_BinFilePath.Text;
                if (str_OpenBinPath == "")
                {
                    this.disPlayMessageBoxChOrEng("请选择需要更新的目标文件 ", "Please select the target file that needs to be updated");
                    return;
                }
            }           
            // The whole file is loaded into binFileData up front, so the reply handler can index
            // it by binFileDataPoint without touching the file again.
            // A file that is gone or cannot be read is reported as the image loaders do.
            System.IO.FileStream fs;
            try
            {
                fs = new System.IO.FileStream(str_OpenBinPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch
            {
                MessageBox.Show("文件访问错误，请检查是否设置读保护以及文件是否被占用！", "错误");
                return;
            }
            // The whole file is read in one call. Closing the BinaryReader also closes the
            // FileStream underneath it.
            System.IO.BinaryReader r = new System.IO.BinaryReader(fs);            
            byte[] bytesTemp = new byte[fs.Length];
            r.Read(bytesTemp, 0, (int)fs.Length); // 读取二进制数据包
            r.Close();
            // The list is cleared first so that bytes from an earlier upgrade file cannot follow
            // the new ones.
            binFileData.Clear();
            for (uint i = 0; i < bytesTemp.Length; i++)
            {
                binFileData.Add(bytesTemp[i]);
            }
            pb_Upgrade.Value = 0;
            // The bar's maximum is the byte count, because the frame handlers set its Value to
            // binFileDataPoint.
            pb_Upgrade.Maximum = binFileData.Count;
            // The length test comes first and short-circuits, so a file shorter than 4 bytes is
            // rejected without indexing past its end. The remaining tests compare the first four
            // bytes with fixed values, and a mismatch stops the upgrade before anything is sent.
            if (bytesTemp.Length < 4 || bytesTemp[0] != 0x22 || bytesTemp[1] != 0x33 || bytesTemp[2] != 0x23 || bytesTemp[3] != 0x32)
            {
                this.disPlayMessageBoxChOrEng("使用的文件非官方升级升级，请选择正规渠道的升级文件！", "Use the file unofficial upgrade upgrade, please choose the regular channel upgrade file!");
                return;//.bin文件不符合要求
             }
            // The serial port takes priority. HID is used only while the port is closed, and with
            // neither open just the warning is shown.
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Write(APP_UpgradeCommand, 0, APP_UpgradeCommand.Length);
            }
            else if (Device.IsDeviceConnected == true)
            {
                // The command is copied to the start of a 63-byte buffer, and the unused tail
                // stays zero.
                byte[] hidBuffer = new byte[63];
                System.Array.Copy(APP_UpgradeCommand, 0, hidBuffer, 0, APP_UpgradeCommand.Length);
                UsbHid.USB.Classes.Messaging.CommandMessage message = new UsbHid.USB.Classes.Messaging.CommandMessage(0, hidBuffer);
                Device.SendMessage(message);//发送指定命令
            }
            else
            {
                this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
            }

            if (chb_language.Checked != true)
            {
                txb_Information.AppendText("1:升级命令发送成功，等待1S钟发送指令.....\r\n");
            }
            else 
            {
                txb_Information.AppendText("1:Upgrade command sent successfully, waiting for 1S clock to send instructions...\r\n");
            }
            // Nothing more is sent here. The first Bootloader frame goes out from
            // tmr_DelayMethod_Tick once the timer fires.
            tmr_DelayMethod.Enabled = true;
        }
        /// <summary>
        /// Second step of the upgrade: sends the type 0x00 header frame built from the file, and
        /// then waits for ComProcess_upgrade to see the reply.
        /// </summary>
        private void tmr_DelayMethod_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a one-shot delay, so the header frame is sent
            // only once.
            tmr_DelayMethod.Enabled = false;
            // The header frame carries file bytes 4 to 18 in slots 3 to 17; slots 18 to 34 are not
            // written here. ComProcess_upgrade later moves the counter on to 32 for the data
            // frames.
            binFileDataPoint = 4;
            Bootloader_UpgradeCommand[2] = 0x00;
            Bootloader_UpgradeCommand[3] = this.binFileData[4];
            Bootloader_UpgradeCommand[4] = this.binFileData[5];
            Bootloader_UpgradeCommand[5] = this.binFileData[6];
            Bootloader_UpgradeCommand[6] = this.binFileData[7];
            Bootloader_UpgradeCommand[7] = this.binFileData[8];
            Bootloader_UpgradeCommand[8] = this.binFileData[9];
            Bootloader_UpgradeCommand[9] = this.binFileData[10];
            Bootloader_UpgradeCommand[10] = this.binFileData[11];
            Bootloader_UpgradeCommand[11] = this.binFileData[12];
            Bootloader_UpgradeCommand[12] = this.binFileData[13];
            Bootloader_UpgradeCommand[13] = this.binFileData[14];
            Bootloader_UpgradeCommand[14] = this.binFileData[15];
            Bootloader_UpgradeCommand[15] = this.binFileData[16];
            Bootloader_UpgradeCommand[16] = this.binFileData[17];
            Bootloader_UpgradeCommand[17] = this.binFileData[18];
            // The checksum goes in slot 35, after the 32 data slots and before the 0x88 end byte
            // set in btn_StartUpgrade_Click.
            Bootloader_UpgradeCommand[35] = GetSumForCommand(Bootloader_UpgradeCommand, Bootloader_UpgradeCommand.Length - 2);
            if (serialPort1.IsOpen == true)
            {
                serialPort1.Write(Bootloader_UpgradeCommand, 0, Bootloader_UpgradeCommand.Length);
            }
            else if (Device.IsDeviceConnected == true)
            {
                byte[] hidBuffer = new byte[63];
                System.Array.Copy(Bootloader_UpgradeCommand, 0, hidBuffer, 0, Bootloader_UpgradeCommand.Length);
                UsbHid.USB.Classes.Messaging.CommandMessage message = new UsbHid.USB.Classes.Messaging.CommandMessage(0, hidBuffer);
                Device.SendMessage(message);//发送指定命令
            }
            else
            {
                this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
            }

            if (chb_language.Checked != true)
            {
                txb_Information.AppendText("2:时间到，发送Bootloader头指令，等待回复.....\r\n");
            }
            else 
            {
                txb_Information.AppendText("2:Time is up, send the Bootloader header instruction and wait for a reply...\r\n");
            }
        }
        /// <summary>
        /// Parses replies from the CR_upgrade ring buffer and drives the rest of the upgrade. Each
        /// valid reply of type 0x00 or 0x01 is answered with the next data frame, or with the tail
        /// frame once the file is used up, and a 0x02 reply is logged as success.
        /// </summary>
        private void ComProcess_upgrade()
        {
            // One reply frame is MinLen bytes long. Its checksum is in slot 35 and its end byte is
            // the last slot.
            byte[] CmdBuffer = new byte[CR_upgrade.MinLen];//处理具体内容

            // Counts the unread bytes in the ring, with MaxLength added so the subtraction cannot
            // go negative. Example: with MaxLength 100, pWrite 10 and pRead 90, the count is (10 -
            // 90 + 100) % 100 = 20. Parsing runs only while at least one whole frame is waiting.
            if (((CR_upgrade.pWrite - CR_upgrade.pRead + CR_upgrade.MaxLength) % CR_upgrade.MaxLength) >= CR_upgrade.MinLen)
            {
                do
                {
                    for (byte i = 0; i < CR_upgrade.MinLen; i++)
                    {
                        // The modulo wraps the copy around the end of the ring, so a frame split
                        // across the wrap is read in order.
                        CmdBuffer[i] = CR_upgrade.ComRecvBuf[(CR_upgrade.pRead + i) % CR_upgrade.MaxLength];
                    }
                    // Replies start with 0xaa 0x55, the reverse of the 0x55 0xaa that starts
                    // outgoing frames.
                    if (CmdBuffer[0] == 0xaa && CmdBuffer[1] == 0x55 && CmdBuffer[CR_upgrade.MinLen - 1] == 0x88) //判断命令是否正确
                    {
                        if (GetSumForCommand(CmdBuffer, CmdBuffer.Length - 2) == CmdBuffer[35])
                        {
                            // Slot 2 holds the reply type. Any other type value does nothing, but
                            // the frame is still consumed below.
                            switch (CmdBuffer[2])
                            {
                                case 0x00:
                                    if (chb_language.Checked != true)
                                    {
                                        txb_Information.AppendText("3:接收到下位机的头指令回复....\r\n");
                                    }
                                    else 
                                    {
                                        txb_Information.AppendText("3:Received the header command reply of the downloader...\r\n");
                                    }
                                    // Data always starts at file byte 32, whatever the header
                                    // frame covered.
                                    binFileDataPoint = 32;
                                    // From here on every frame is a data frame of type 0x01 until
                                    // the tail frame.
                                    Bootloader_UpgradeCommand[2] = 0x01;
                                    // Each data frame carries 32 file bytes in slots 3 to 34; the
                                    // last one is padded with 0xFF. Example: a 1056-byte file needs
                                    // (1056 - 32) / 32 = 32 data frames.
                                    for (byte i = 0; i < 32; i++)
                                    {
                                        Bootloader_UpgradeCommand[i + 3] = binFileDataPoint < binFileData.Count ? this.binFileData[binFileDataPoint++] : (byte)0xFF;
                                    }
                                    Bootloader_UpgradeCommand[35] = GetSumForCommand(Bootloader_UpgradeCommand, Bootloader_UpgradeCommand.Length - 2);
                                    if (serialPort1.IsOpen == true)
                                    {
                                        serialPort1.Write(Bootloader_UpgradeCommand, 0, Bootloader_UpgradeCommand.Length);
                                    }
                                    else if (Device.IsDeviceConnected == true)
                                    {
                                        byte[] hidBuffer = new byte[63];
                                        System.Array.Copy(Bootloader_UpgradeCommand, 0, hidBuffer, 0, Bootloader_UpgradeCommand.Length);
                                        UsbHid.USB.Classes.Messaging.CommandMessage message = new UsbHid.USB.Classes.Messaging.CommandMessage(0, hidBuffer);
                                        Device.SendMessage(message);//发送指定命令
                                    }
                                    else
                                    {
                                        this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
                                    }


                                    if (chb_language.Checked != true)
                                    {
                                        txb_Information.AppendText("4:交互数据指令中，请保持连接同时耐心等待.....\r\n");
                                    }
                                    else 
                                    {
                                        txb_Information.AppendText("4:In the interactive data command, please remain connected and wait patiently...\r\n");
                                    }
                                    // The bar follows the number of file bytes placed into frames
                                    // so far.
                                    pb_Upgrade.Value = binFileDataPoint;
                                    break;
                                case 0x01:
                                    // Data frames go on while bytes remain. Once the counter
                                    // reaches the file length, the next 0x01 reply triggers the
                                    // tail frame instead.
                                    if (binFileDataPoint < binFileData.Count)
                                    {
                                        for (byte i = 0; i < 32; i++)
                                        {
                                            Bootloader_UpgradeCommand[i + 3] = binFileDataPoint < binFileData.Count ? this.binFileData[binFileDataPoint++] : (byte)0xFF;
                                        }
                                        Bootloader_UpgradeCommand[35] = GetSumForCommand(Bootloader_UpgradeCommand, Bootloader_UpgradeCommand.Length - 2);
                                        if (serialPort1.IsOpen == true)
                                        {
                                            serialPort1.Write(Bootloader_UpgradeCommand, 0, Bootloader_UpgradeCommand.Length);
                                        }
                                        else if (Device.IsDeviceConnected == true)
                                        {
                                            byte[] hidBuffer = new byte[63];
                                            System.Array.Copy(Bootloader_UpgradeCommand, 0, hidBuffer, 0, Bootloader_UpgradeCommand.Length);
                                            UsbHid.USB.Classes.Messaging.CommandMessage message = new UsbHid.USB.Classes.Messaging.CommandMessage(0, hidBuffer);
                                            Device.SendMessage(message);//发送指定命令
                                        }
                                        else
                                        {
                                            this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
                                        }
                       
                                    }
                                    else
                                    {
                                        if (chb_language.Checked != true)
                                        {
                                            txb_Information.AppendText("5:交互数据指令完成，发送尾指令.....\r\n");
                                        }
                                        else 
                                        {
                                            txb_Information.AppendText("5:Interactive data instruction complete, send tail instruction...\r\n");
                                        }
                                        // The tail frame has type 0x02 and 32 zero data bytes. Its
                                        // acknowledgement is the 0x02 reply that ends the upgrade.
                                        Bootloader_UpgradeCommand[2] = 0x02;
                                        for (byte i = 0; i < 32; i++)
                                        {
                                            Bootloader_UpgradeCommand[i + 3] = 0;
                                        }
                                        Bootloader_UpgradeCommand[35] = GetSumForCommand(Bootloader_UpgradeCommand, Bootloader_UpgradeCommand.Length - 2);
                                        if (serialPort1.IsOpen == true)
                                        {
                                            serialPort1.Write(Bootloader_UpgradeCommand, 0, Bootloader_UpgradeCommand.Length);
                                        }
                                        else if (Device.IsDeviceConnected == true)
                                        {
                                            byte[] hidBuffer = new byte[63];
                                            System.Array.Copy(Bootloader_UpgradeCommand, 0, hidBuffer, 0, Bootloader_UpgradeCommand.Length);
                                            UsbHid.USB.Classes.Messaging.CommandMessage message = new UsbHid.USB.Classes.Messaging.CommandMessage(0, hidBuffer);
                                            Device.SendMessage(message);//发送指定命令
                                        }
                                        else
                                        {
                                            this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
                                        }
                                       
                                    }
                                    // Also runs after the tail frame is sent, when the counter
                                    // equals binFileData.Count and the bar shows full.
                                    pb_Upgrade.Value = binFileDataPoint;
                                    break;
                                case 0x02:
                                    if (chb_language.Checked != true)
                                    {
                                        txb_Information.AppendText("6:软件升级成功.....\r\n");
                                    }
                                    else 
                                    {
                                        txb_Information.AppendText("6:Software upgrade successful...\r\n");
                                    }
                                    break;
                            }
                            // A valid frame is consumed whole. The ushort cast and the modulo keep
                            // pRead inside the ring.
                            CR_upgrade.pRead = (ushort)(CR_upgrade.pRead + CR_upgrade.MinLen);
                            CR_upgrade.pRead = (ushort)((CR_upgrade.pRead) % (CR_upgrade.MaxLength));
                        }
                        else
                        {
                            // On a checksum mismatch only one byte is skipped, so parsing can find
                            // a frame that starts inside the rejected bytes. Example: one stray
                            // byte before a good reply is skipped and the good reply is matched on
                            // the next pass.
                            CR_upgrade.pRead = (ushort)(CR_upgrade.pRead + 1);
                            CR_upgrade.pRead = (ushort)((CR_upgrade.pRead) % (CR_upgrade.MaxLength));
                        }
                    }
                    else
                    {
                        // The same one-byte slide applies when the start bytes or the end byte do
                        // not match.
                        CR_upgrade.pRead = (ushort)(CR_upgrade.pRead + 1);
                        CR_upgrade.pRead = (ushort)((CR_upgrade.pRead) % (CR_upgrade.MaxLength));
                    }
                } while (((CR_upgrade.pWrite - CR_upgrade.pRead + CR_upgrade.MaxLength) % CR_upgrade.MaxLength) >= CR_upgrade.MinLen);
            }
        }
        /// <summary>
        /// Clears the Flash file fields and their info labels back to "-".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            txb_FlashFilePath.Text = "";
            txb_FlashStartAddress.Text = "";
            lb_FlieType.Text = "-";
            lb_FlieFlashSize.Text = "-";
            lb_FileCRC16Value.Text = "-";
        }
        /// <summary>
        /// Same reset as button2_Click, for the STM8 EEPROM file fields.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            txb_FlashFilePath_STM8.Text = "";
            txb_FlashStartAddress_STM8.Text = "";
            lb_FlieType_STM8.Text = "-";
            lb_FlieFlashSize_STM8.Text = "-";
            lb_FileCRC16Value_STM8.Text = "-";
        }
        /// <summary>
        /// Sends a single 40-byte control frame over the serial port only; HID is not used here.
        /// The button's Tag chooses the command byte in slot 3.
        /// </summary>
        private void controlDowloaderClick(object sender, EventArgs e)
        {
            Button btnSend = (Button)sender;
            // The frame has fixed start bytes 0x55 0xaa, 0x0b in slot 2, 0x01 in slot 4 and the
            // end byte 0x88 in slot 39; only slot 3 and the checksum change.
            byte[] sendControlCommand = new byte[40] { 0x55, 0xaa, 0x0b, 0x00, 0x01,
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x00, 0x00, 0x00, 0x00, 0x88 };
            // Several Tags share a code, for example Tags 3, 6 and 7 all send 0x04. A Tag outside
            // 0 to 9 keeps the initial 0x00, the same code that Tag 1 sends. A null Tag converts
            // to 0.
            switch (Convert.ToByte(btnSend.Tag))
            {
                case 0x00:
                    sendControlCommand[3] = 0x05;
                    break;
                case 0x01:
                    sendControlCommand[3] = 0x00;
                    break;
                case 0x02:
                case 0x08:
                    sendControlCommand[3] = 0x02;
                    break;
                case 0x03:
                case 0x06:
                case 0x07:
                    sendControlCommand[3] = 0x04;
                    break;
                case 0x04:
                case 0x09:
                    sendControlCommand[3] = 0x03;
                    break;
                case 0x05:
                     sendControlCommand[3] = 0x01;
                    break;
            }
            // The checksum is stored in slot 38, just before the end byte.
            sendControlCommand[38] = GetSumForCommand(sendControlCommand, sendControlCommand.Length - 2);
            // Writing to a closed port throws, and the catch turns this into a message in the
            // current language.
            try
            {
                serialPort1.Write(sendControlCommand, 0, sendControlCommand.Length);              
            }
            catch
            {
                if (chb_language.Checked != true)
                {
                    MessageBox.Show("串口没有打开！请找到对应串口并且打开", "错误");
                }
                else
                {
                    MessageBox.Show("check USB port", "err");
                }                
            }
        }
        /// <summary>
        /// Restores the default option bytes for the chip selected in cmb_stm8.
        /// </summary>
        private void Btn_stm8Op_Click(object sender, EventArgs e)
        {
            stm8OptionByteCfg(cmb_stm8.SelectedIndex);
        }
        private void Chb_readProtect_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Choosing a chip applies that chip's defaults at once.
        /// </summary>
        private void Cmb_stm8_SelectedIndexChanged(object sender, EventArgs e)
        {
            stm8OptionByteCfg(((ComboBox)sender).SelectedIndex);
        }
        /// <summary>
        /// Fills the STM8 option text boxes with defaults for a combo index. Every index from 0 to
        /// 122 has a case, and each one checks read protection and clears write protection. Cases
        /// differ only in whether txb_stm8Op starts with AA or 00 and in how many bytes txb_op2
        /// holds.
        /// </summary>
        private void stm8OptionByteCfg(int index)
        {
            switch (index)
            {
                // Reached for no selection (-1) or any index above 122, and shows "-" in both
                // boxes.
                default:
                    txb_stm8Op.Text = "-";
                    txb_op2.Text = "-";
                    break;
                #region bl1
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                    // The protection boxes are set before txb_stm8Op, so the final option text is
                    // the value assigned here.
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 C7 00";
                    break;
                #endregion
                #region bl128
                case 20:
                case 21:
                case 22:
                case 23:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00 00 00";
                    break;
                #endregion         
                // Unlike the AA 00 groups, these indexes start txb_stm8Op with 00 00.
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 55:
                case 56:
                case 57:
                case 58:
                case 64:
                case 71:
                case 72:
                case 74:
                case 75:
                case 76:
                case 77:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "00 00";
                    txb_op2.Text = "00 00 00 00 00";
                    break;
                case 53:
                case 54:
                case 59:
                case 60:
                case 62:
                case 63:
                case 65:
                case 69:
                case 70:
                case 73:
                case 78:
                case 79:
                case 80:
                case 81:
                case 82:
                case 83:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "00 00";
                    txb_op2.Text = "00 00 00 01 00 00";
                    break;
                // Example: index 61 gives "AA 00" and a two-byte txb_op2 of "00 00".
                case 61:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00";
                    break;
                case 66:
                case 67:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00";
                    break;
                case 68:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00";
                    break;
                // Indexes 119 and 120 sit here with 84 to 92 rather than with the block around
                // them.
                case 84:
                case 85:
                case 86:
                case 90:
                case 91:
                case 92:
                case 119:
                case 120:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00 00 00";
                    break;
                case 87:
                case 88:
                case 89:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 110:
                case 111:
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "AA 00";
                    txb_op2.Text = "00 00 00 00 00 00 00";
                    break;
                // The last listed indexes; anything higher falls to the default case.
                case 121:
                case 122:
                    chb_readProtect.Checked = true;
                    chb_writeProtect.Checked = false;
                    txb_stm8Op.Text = "00 00";
                    txb_op2.Text = "00 00 00";
                    break;
            }
        }
        /// <summary>
        /// Accepts only dragged files; other data is refused.
        /// </summary>
        private void Txb_FlashFilePath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
        private void Txb_FlashFilePath_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and any others are ignored.
            string flieName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            txb_FlashFilePath.Text = flieName;
            str_OpenFilePath = flieName;
            // The flag is set before the open handler runs, so it is already true inside that
            // handler.
            isDragFlashFile = true;
            // Null sender and arguments are passed, so the open handler is run directly instead of
            // through a button click.
            btn_OpenFlashFile_Click(null,null);           
        }
        private void Txb_FlashFilePath_STM8_DragDrop(object sender, DragEventArgs e)
        {
            // Same flow as the Flash drop, but for the STM8 EEPROM path, flag and open handler.
            string flieName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            txb_FlashFilePath_STM8.Text = flieName;
            str_OpenFilePath_STM8 = flieName;
            isDragEEPROMFile = true;
            btn_OpenFlashFile_STM8_Click(null, null);
        }
        /// <summary>
        /// Applies a dark colour scheme to the menu, the two option boxes and the first tab page.
        /// </summary>
        private void chb_skin_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking has an effect here; unchecking leaves the colours as they are.
            if (chb_skin.Checked == true)
            {
                this.ForeColor = Color.White;
                menuStrip1.BackColor = Color.FromArgb(64, 64, 64); ;
                tsm_ResetSTM32.BackColor = Color.FromArgb(64, 64, 64); ;
                tsm_ResetSTM32.ForeColor = Color.White;
                tsm_AboutUs.BackColor = Color.FromArgb(64, 64, 64); ;
                tsm_AboutUs.ForeColor = Color.White;
                chb_skin.BackColor = Color.FromArgb(64, 64, 64); ;
                chb_skin.ForeColor = Color.White;
                chb_language.BackColor = Color.FromArgb(64, 64, 64); ;
                chb_language.ForeColor = Color.White;                
                tabPage1.BackColor = Color.FromArgb(64, 64, 64); ;
                tabPage1.ForeColor = Color.White;                                                               
            }
            
        }
        /// <summary>
        /// Drop counterpart of btn_OpenBinFile_Click, storing the path in both places and clearing
        /// the bar.
        /// </summary>
        private void Txb_BinFilePath_DragDrop(object sender, DragEventArgs e)
        {
            string flieName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            pb_Upgrade.Value = 0;
            txb_BinFilePath.Text = flieName;
            str_OpenBinPath = flieName;
        }
        /// <summary>
        /// Same file-only filter as the Flash path box.
        /// </summary>
        private void Txb_BinFilePath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
    }
}
