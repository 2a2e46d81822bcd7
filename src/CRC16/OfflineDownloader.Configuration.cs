/*
 * Checks the settings on the form, turns them into one configuration block for the programmer, and
 * sends the block's command over a serial port or USB HID. Any value that fails a check shows a
 * message and returns before anything is sent, but Filex fields assigned before that point keep
 * their new values. The method fills Filex fields, lays them out little-endian in the 256-byte
 * Filex.sendBuf, and joins the flash and STM8 image bytes into binFileData_FLASH_EEPROM. It sets
 * useForNormalOrUpgradeMode to 0, so serialPort1_DataReceived fills the CR ring buffer and calls
 * ComProcess, not the upgrade buffer and ComProcess_upgrade.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using UsbHid;

namespace CRC16
{
    public partial class OfflineDownloader : Form
    {
/****************************************************************************************************************/
/************************************配置文件FileInfomation.FileInfo_Class 处理函数****************************************/
/****************************************************************************************************************/
        private void cfgFile()
        {
            // Mode 0 sends later serial replies to CR and ComProcess, not to the upgrade receive
            // path.
            useForNormalOrUpgradeMode = 0;

            // These temporaries are used only by the debug-settings check further down. When an
            // STM8 file path is set, the STM8 address box overwrites temp_programAddress, so that
            // check compares the STM8 value.
            uint temp_programTimes = 0;
            uint temp_programAddress = 0;
            // An unlimited count leaves the count box unused, so it is read only otherwise.
            if (!chb_notLimitedTimers.Checked)
            {
                try
                {
                    // The count is base 10. Empty text, a non-digit or a value above uint.MaxValue
                    // throws and lands in the catch.
                    temp_programTimes = Convert.ToUInt32(txb_ProgramTimes.Text.Substring(0, txb_ProgramTimes.Text.Length), 10);
                }
                catch
                {
                    MessageBox.Show("请填写正确的编程次数", "错误！");
                    return;
                }
            }

            if (!chb_donotCFGFlash.Checked)
            {
                try
                {
                    // The flash start address is read as hex, with no "0x" prefix, e.g. "8004000"
                    // gives 0x08004000.
                    temp_programAddress = Convert.ToUInt32(txb_FlashStartAddress.Text.Substring(0, txb_FlashStartAddress.Text.Length), 16);

                }
                catch
                {
                    // Message language follows chb_language: unchecked gives Chinese, checked
                    // gives English.
                    if(!chb_language.Checked)
                        MessageBox.Show("请填写正确的Flash起始地址！", "错误！");
                    else
                        MessageBox.Show("Please fill in the correct Flash start address", "error!");
                    return;
                }

            }
            if (!chb_donotCFGEEPROM.Checked)
            {
                // An empty STM8 file path means no STM8 image was chosen, and the STM8 address box
                // is then ignored.
                if (str_OpenFilePath_STM8 != "")
                {
                    try
                    {
                        temp_programAddress = Convert.ToUInt32(txb_FlashStartAddress_STM8.Text.Substring(0, txb_FlashStartAddress_STM8.Text.Length), 16);

                    }
                    catch
                    {
                        if(!chb_language.Checked)
                            MessageBox.Show("请填写正确的Flash起始地址！", "错误！");
                        else
                            MessageBox.Show("Please fill in the correct Flash start address", "error!");

                        return;
                    }
                }
             }

            // Only this exact pair of count and address shows the debug settings group. It also
            // clears both boxes and returns without sending anything.
            if (temp_programTimes == 0x013A8798 && temp_programAddress == 0x20619194)
            {
                gb_debugSetting.Visible = true;
                txb_ProgramTimes.Text = null;
                txb_FlashStartAddress.Text = null;
                return;
            }
            else
            {
                gb_debugSetting.Visible = false;
            }

            if (!chb_donotCFGFlash.Checked)
            {
                // The type label must read the hex or bin file text. Any other text, such as
                // before a file is loaded, aborts here.
                if (lb_FlieType.Text != ".hex文件" && lb_FlieType.Text != ".bin文件")
                {
                    MessageBox.Show("请选择文件！", "错误！");
                    return;
                }
            }


            // Maps the chip family text to the prefix sent in bytes 1-2. Only STM8 also sends a
            // suffix, taken from the cmb_stm8 selected index. Any other text aborts.
            switch (cmb_ChipSel.Text)
            {
                case "STM32F0xx":
                    Filex.ChipTypePrefix = 0;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32F1xx":
                    Filex.ChipTypePrefix = 16;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32F2xx":
                    Filex.ChipTypePrefix = 32;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32F3xx":
                    Filex.ChipTypePrefix = 48;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32F4xx":
                    Filex.ChipTypePrefix = 64;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32F7xx":
                    Filex.ChipTypePrefix = 65;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32L0xx":
                    Filex.ChipTypePrefix = 80;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32L1xx":
                    Filex.ChipTypePrefix = 81;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM32L4xx":
                    Filex.ChipTypePrefix = 84;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "ST-BLUENRG-1":
                    Filex.ChipTypePrefix = 85;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "ST-BLUENRG-2":
                    Filex.ChipTypePrefix = 86;
                    Filex.ChipTypeSuffix = 0;
                    break;
                case "STM8":
                    Filex.ChipTypePrefix = 96;
                    Filex.ChipTypeSuffix = (byte)cmb_stm8.SelectedIndex;
                    break;

                default:
                    MessageBox.Show("请选择正确的MCU", "错误！");
                    return;
            }

            // 0xFFFFFFFF in bytes 20-23 marks an unlimited count. Otherwise the box is parsed
            // again as base 10.
            if (chb_notLimitedTimers.Checked == true)
            {
                Filex.ProgrammeTimes = 0xFFFFFFFF;
            }
            else
            {
                try
                {
                    Filex.ProgrammeTimes = Convert.ToUInt32(txb_ProgramTimes.Text.Substring(0, txb_ProgramTimes.Text.Length), 10);

                }
                catch
                {
                    MessageBox.Show("请填写正确的编程次数", "错误！");
                    return;
                }

            }
            if (!chb_donotCFGFlash.Checked)
            {
                if (lb_FlieType.Text == ".hex文件" || lb_FlieType.Text == ".bin文件")
                {
                    try
                    {
                        // The flash address is parsed again here and kept in Filex. The earlier
                        // parse only fed the temporary.
                        Filex.ProgramStartAddress = Convert.ToUInt32(txb_FlashStartAddress.Text.Substring(0, txb_FlashStartAddress.Text.Length), 16);

                    }
                    catch
                    {
                        if(!chb_language.Checked)
                            MessageBox.Show("请填写正确的Flash起始地址！", "错误！");
                        else
                            MessageBox.Show("Please fill in the correct Flash start address", "error！");
                        return;
                    }
                    // Example: 0x08000002 % 4 = 2 is rejected, while 0x08000004 passes.
                    if ((Filex.ProgramStartAddress % 4) != 0)                                                  //系列地址需要4字节对齐
                    {
                        if(!chb_language.Checked)
                            MessageBox.Show("STM32系列地址需要4字节对齐，请检查地址是不是错误！", "错误！");
                        else
                            MessageBox.Show("The STM32 series address requires 4 byte alignment, please check if the address is wrong!", "error");
                        return;
                    }
                    // Addresses below 0x08000000 are refused unless the chip combo's selected
                    // index is 13.
                    if ((Filex.ProgramStartAddress < 0x8000000) && cmb_ChipSel.SelectedIndex != 13)
                    {
                        if(!chb_language.Checked)
                            MessageBox.Show("STM32系列地址不能小于0x08000000，请检查地址！", "错误！");
                        else
                            MessageBox.Show("STM32 series address can not be less than 0x08000000, please check the address!", "error!");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请选择正确的文件！", "错误！");
                    return;
                }
            }
            /**************************************************/
            if (!chb_donotCFGEEPROM.Checked)
            {
                if (str_OpenFilePath_STM8 != "")
                {
                    // 0x5A tells the device that a second, STM8, image follows. The same value
                    // goes into byte 89 below.
                    Filex.STM8_CFG = 0x5A;//写STM8的地址以上位机是否选择文件为依据  
                    if (lb_FlieType_STM8.Text == ".hex文件" || lb_FlieType_STM8.Text == ".bin文件")
                    {
                        try
                        {
                            // The STM8 start address is parsed as hex and must also be a multiple
                            // of 4.
                            Filex.ProgramStartAddress_STM8 = Convert.ToUInt32(txb_FlashStartAddress_STM8.Text.Substring(0, txb_FlashStartAddress_STM8.Text.Length), 16);

                        }
                        catch
                        {
                            if(!chb_language.Checked)
                                MessageBox.Show("请填写正确的Flash起始地址！", "错误！");
                            else
                                MessageBox.Show("Please fill in the correct Flash start address", "error！");
                            return;
                        }

                        if ((Filex.ProgramStartAddress_STM8 % 4) != 0)                                                  //系列地址需要4字节对齐
                        {
                            if(!chb_language.Checked)
                                MessageBox.Show("STM32系列地址需要4字节对齐，请检查地址是不是错误！", "错误！");
                            else
                                MessageBox.Show("The STM32 series address requires 4 byte alignment, please check if the address is wrong!", "error");
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("请选择正确的文件！", "错误！");
                        return;
                    }
                }
                else
                {
                    // With no STM8 file, all STM8 fields are zeroed so no earlier image's size or
                    // sums carry over.
                    Filex.STM8_CFG = 0;//写STM8的地址以上位机是否选择文件为依据
                    Filex.SumValueOfProgram_STM8 = 0;
                    Filex.SumValueOfProgramAESSecure_STM8 = 0;
                    Filex.ProgramSize_STM8 = 0;
                    Filex.ProgramStartAddress_STM8 = 0;
                }
            }           
/**************************************************/


            if (chb_WriteRollingdata.Checked == true)
            {
                try
                {
                    // Start and step values are decimal, but the rolling-code address is hex.
                    Filex.RollingCodeStartValue = Convert.ToUInt32(txb_rollingDataStartValue.Text.Substring(0, txb_rollingDataStartValue.Text.Length), 10);

                }
                catch
                {
                    MessageBox.Show("请填写正确的滚码起始值！", "错误！");
                    return;
                }
                try
                {
                    Filex.RollingCodeStartAddress = Convert.ToUInt32(txb_rollingCodeAddressInMCU.Text.Substring(0, txb_rollingCodeAddressInMCU.Text.Length), 16);

                }
                catch
                {
                    MessageBox.Show("请填写正确的滚码在Flash中的地址！", "错误！");
                    return;

                }
                try
                {
                    Filex.RollingCodeStepValue = Convert.ToUInt32(txb_rollingCodeStepValue.Text.Substring(0, txb_rollingCodeStepValue.Text.Length), 10);

                }
                catch
                {
                    MessageBox.Show("请填写正确的滚码在步进值！", "错误！");
                    return;
                }
                // Only combo indexes 0 and 1 are valid endian modes. No selection (index -1)
                // aborts.
                switch (cmb_StepMode.SelectedIndex)
                {
                    case 0:
                        Filex.RollingCodeEndianMode = 0;
                        break;
                    case 1:
                        Filex.RollingCodeEndianMode = 1;
                        break;
                    default:
                        MessageBox.Show("请填写正确的滚码的端模式！", "错误！");
                        return;

                }
                // Rejects a rolling-code address inside the program, but only for selected indexes
                // below 13. Example: start 0x08000000 with size 0x1000 ends at 0x08001000, so
                // address 0x08000800 is refused. ProgramSize is not set in this method; it holds
                // whatever was last assigned.
                if ((Filex.ProgramStartAddress + Filex.ProgramSize > Filex.RollingCodeStartAddress) && cmb_ChipSel.SelectedIndex<13)
                {
                    MessageBox.Show("根据计算，滚码的地址，覆盖了程序区，请检查！", "警告！");
                    return;
                }
                // A rolling-code address that is not a multiple of 4 is refused.
                if (Filex.RollingCodeStartAddress % 4 != 0)
                {
                    MessageBox.Show("滚码的地址必须满足4字节对齐！请重新更改地址！", "警告！");
                    return;
                }
            }

            // These codes go to byte 68. They are replaced by 0xFF further down when option-byte
            // writing is unchecked.
            if (chb_readProtect.Checked == true)
            {
                if (chb_writeProtect.Checked == true)
                {
                    Filex.OptionBytesFunction = 0x1A;//读,写保护
                }
                else
                {
                    Filex.OptionBytesFunction = 0xAA; //读保护
                }
            }
            else
            {
                if (chb_writeProtect.Checked == true)
                {
                    Filex.OptionBytesFunction = 0x11;//不动读保护，写保护
                }
                else
                {
                    Filex.OptionBytesFunction = 0xFF; //不动读保护，不写保护
                }
            }


            // Only STM8 parses option bytes from the text boxes. For other chips Filex.OptionByte
            // keeps its previous contents.
            switch (cmb_ChipSel.Text)
            {
                case "STM8":
                    {

                        string str_stm8OP = string.Empty;
                        int cnt_range = 0;

                        int cnt = 0;
                        try
                        {

                            // The two boxes are joined and a space is added, so the last token is
                            // always followed by a space inside the loop's bound.
                            str_stm8OP = txb_stm8Op.Text + txb_op2.Text + " ";
                            // Entries that this configuration does not parse go out as zero, not
                            // as the values of an earlier configuration.
                            Array.Clear(STM8_OP, 0, STM8_OP.Length);
                            // Tokens are split by spaces and read as hex. Example "0 FF ": "0" is
                            // a single, giving 0x00, and "FF" is a double, giving 0xFF. A
                            // three-character run such as "ABC" splits into 0xAB and 0x0C. A
                            // non-hex character, or more tokens than STM8_OP holds, throws into
                            // the catch.
                            for (int i = 0; i < str_stm8OP.Length - 1; i++)//
                            {
                                if (str_stm8OP[i] == ' ' && str_stm8OP[i + 1] == ' ')
                                {
                                    // Two spaces in a row: both are skipped.
                                    i = i + 1;
                                }
                                else if (str_stm8OP[i] == ' ' && str_stm8OP[i + 1] != ' ')
                                {
                                }
                                else if (str_stm8OP[i] != ' ' && str_stm8OP[i + 1] == ' ')//single
                                {
                                    STM8_OP[cnt] = (byte)Convert.ToInt32(str_stm8OP.Substring(i, 1), 16);
                                    cnt_range++;
                                    cnt++;
                                    // Steps past the space after a single digit, so the loop's i++
                                    // lands on the next token.
                                    i = i + 1;
                                }
                                else if (str_stm8OP[i] != ' ' && str_stm8OP[i + 1] != ' ')//double
                                {
                                    STM8_OP[cnt] = (byte)Convert.ToInt32(str_stm8OP.Substring(i, 2), 16);
                                    cnt_range++;
                                    cnt++;
                                    // Steps past the second digit. The loop's i++ then moves onto
                                    // the separator, or onto a third digit, which is then read as
                                    // its own token.
                                    i = i + 1;
                                }
                            }


                            // The first 20 parsed bytes become the option bytes sent in bytes
                            // 69-88.
                            for (byte j = 0; j < 20; j++)
                            {
                                Filex.OptionByte[j] = STM8_OP[j]; //初始化OptionByte,便于调试
                            }
                        }
                        catch
                        {
                            MessageBox.Show("OptionByteErr,Reconfig it", "err");
                            return;
                        }
                        break;
                    }
            }
            // CRC checking is the default, and it drops to 0 further down when flash checking is
            // unchecked.
            Filex.FlashCheckWay = 0x02;//一般配置校验方式为CRC校验

            // 0 erases the whole chip and 1 erases sectors. If neither radio is checked, the
            // method aborts.
            if (rd_EreaseAll.Checked == true)
            {
                Filex.ChipEraseWay = 0;
            }
            else
                if (rd_EraseSector.Checked == true)
                {
                    Filex.ChipEraseWay = 1;
                }
                else
                {
                    MessageBox.Show("请选择正确的Flash擦除方式", "警告！");
                    return;
                }

            if (chb_CheckFlash.Checked == false)
            {
                Filex.FlashCheckWay = 0;
            }
            
            // The block carries only the enable flag here; the endian mode goes to byte 115.
            if (chb_WriteRollingdata.Checked == true)
            {
                // 0x55 enables rolling code and 0xFF disables it. The same flag is written to byte
                // 102 below.
                Filex.RollingCodeFunction = 0x55;
            }
            else
            {
                Filex.RollingCodeFunction = 0xFF;
            }

            if (chb_WriteOptionByte.Checked == false)
            {
                Filex.OptionBytesFunction = 0xFF; //不动
            }


            // Reset codes: 2 by core, 1 by reset value, 0 none. If no radio is checked,
            // ProgramResetWay keeps its previous value.
            if (rd_ResetByCore.Checked == true)
            {
                Filex.ProgramResetWay = 0x02;
            }
            else
                if (rd_ResetByResetValue.Checked == true)
                {
                    Filex.ProgramResetWay = 0x01;
                }
                else
                    if (rd_ResetByNone.Checked == true)
                    {
                        Filex.ProgramResetWay = 0x00;
                    }


            // The flash image comes first and the STM8 image is appended after it. The pointer and
            // the progress bar restart at zero, and the bar's maximum is the combined byte count.
            binFileData_FLASH_EEPROM.Clear();
            binFileDataPoint_FLASH_EEPROM = 0;
            if (!chb_donotCFGFlash.Checked)
                binFileData_FLASH_EEPROM.AddRange(binFileData);
            if (!chb_donotCFGEEPROM.Checked)
            {
                if (str_OpenFilePath_STM8 != "")
                {
                    binFileData_FLASH_EEPROM.AddRange(binFileData_STM8);
                }

            }
            pb_CFGProgress.Value = 0;
            pb_CFGProgress.Maximum = binFileData_FLASH_EEPROM.Count;

            if (chb_donotCFGFlash.Checked)
            {
                // 0xFFFFFFFF in bytes 5-8 marks that no flash image is configured. It is set after
                // the address checks, so those checks never see it.
                Filex.ProgramStartAddress = 0xFFFFFFFF;
            }


            // Zeroing all 256 bytes leaves the unused gaps zero: 9-12, 33, 67, 96-97 and 116
            // onward, plus 89-101 when there is no STM8 image.
            for (ushort i = 0; i < 256; i++)
            {
                Filex.sendBuf[i] = 0;
            }

            // Multi-byte fields are little-endian. Example: start address 0x08004000 fills bytes
            // 5-8 with 00 40 00 08.
            Filex.sendBuf[0] = Filex.Status;
            Filex.sendBuf[1] = (byte)(Filex.ChipTypePrefix);
            Filex.sendBuf[2] = (byte)(Filex.ChipTypePrefix >> 8);
            Filex.sendBuf[3] = (byte)(Filex.ChipTypeSuffix);
            Filex.sendBuf[4] = (byte)(Filex.ChipTypeSuffix >> 8);
            Filex.sendBuf[5] = (byte)(Filex.ProgramStartAddress);
            Filex.sendBuf[6] = (byte)(Filex.ProgramStartAddress >> 8);
            Filex.sendBuf[7] = (byte)(Filex.ProgramStartAddress >> 16);
            Filex.sendBuf[8] = (byte)(Filex.ProgramStartAddress >> 24);

            Filex.sendBuf[13] = (byte)(Filex.ProgramSize);
            Filex.sendBuf[14] = (byte)(Filex.ProgramSize >> 8);
            Filex.sendBuf[15] = (byte)(Filex.ProgramSize >> 16);
            Filex.sendBuf[16] = (byte)(Filex.ProgramSize >> 24);
            Filex.sendBuf[17] = (byte)(Filex.ProgramResetWay);
            Filex.sendBuf[18] = (byte)(Filex.ChipEraseWay);
            Filex.sendBuf[19] = (byte)(Filex.FlashCheckWay);
            Filex.sendBuf[20] = (byte)(Filex.ProgrammeTimes);
            Filex.sendBuf[21] = (byte)(Filex.ProgrammeTimes >> 8);
            Filex.sendBuf[22] = (byte)(Filex.ProgrammeTimes >> 16);
            Filex.sendBuf[23] = (byte)(Filex.ProgrammeTimes >> 24);
            // Only the low 16 bits of each sum are sent.
            Filex.sendBuf[24] = (byte)(Filex.SumValueOfProgram);
            Filex.sendBuf[25] = (byte)(Filex.SumValueOfProgram >> 8);

            Filex.sendBuf[26] = (byte)(Filex.SumValueOfProgramAESSecure);
            Filex.sendBuf[27] = (byte)(Filex.SumValueOfProgramAESSecure >> 8);

            ///////////////////////////////留着需求有变更可。用来放置其他信息////////////
            Filex.sendBuf[28] = 0;
            Filex.sendBuf[29] = 0;
            Filex.sendBuf[30] = 0;
            Filex.sendBuf[31] = 0;
            ////////////////////////////////////////
            if (chb_SWDLowSpeedEnable.Checked == true)
            {
                // 0x55 requests low-speed SWD and 0xFF normal speed.
                Filex.sendBuf[32] = 0x55;//低速ＳＷＤ　５０Ｋ
            }
            else
            {
                Filex.sendBuf[32] = 0xFF;//SWD　８ＭＨＺ
            }

            // Bytes 34-66 take FileName entries 0-32, each cast to a byte, which keeps the low 8
            // bits of a char. FileName must hold at least 33 entries.
            for (ushort i = 34; i < 67; i++)
            {
                Filex.sendBuf[i] = (byte)Filex.FileName[i - 34];
            }

            // Byte 68 is the option-byte function code, followed by 20 option bytes.
            Filex.sendBuf[68] = Filex.OptionBytesFunction;
            for (byte i = 0; i < 20; i++)
            {
                Filex.sendBuf[69 + i] = Filex.OptionByte[i];
            }

            if (!chb_donotCFGEEPROM.Checked)
            {
                if (str_OpenFilePath_STM8 != "")
                {
                    // The STM8 block is 89-101: flag, start address, a 16-bit sum, and the size at
                    // 98-101.
                    Filex.sendBuf[89] = 0x5A;
                    Filex.sendBuf[90] = (byte)(Filex.ProgramStartAddress_STM8);
                    Filex.sendBuf[91] = (byte)(Filex.ProgramStartAddress_STM8 >> 8);
                    Filex.sendBuf[92] = (byte)(Filex.ProgramStartAddress_STM8 >> 16);
                    Filex.sendBuf[93] = (byte)(Filex.ProgramStartAddress_STM8 >> 24);
                    Filex.sendBuf[94] = (byte)(Filex.SumValueOfProgram_STM8);
                    Filex.sendBuf[95] = (byte)(Filex.SumValueOfProgram_STM8 >> 8);

                    Filex.sendBuf[98] = (byte)(Filex.ProgramSize_STM8);
                    Filex.sendBuf[99] = (byte)(Filex.ProgramSize_STM8 >> 8);
                    Filex.sendBuf[100] = (byte)(Filex.ProgramSize_STM8 >> 16);
                    Filex.sendBuf[101] = (byte)(Filex.ProgramSize_STM8 >> 24);

                }

            }
            if (chb_WriteRollingdata.Checked == true)
            {
                Filex.sendBuf[102] = 0x55;
            }
            else
            {
                // With rolling code off, the address, value and step become all ones, so bytes
                // 103-114 are 0xFF and byte 115 is 0xFF.
                Filex.sendBuf[102] = 0xFF;
                Filex.RollingCodeStartAddress = 0xFFFFFFFF;
                Filex.RollingCodeStartValue = 0xFFFFFFFF;
                Filex.RollingCodeStepValue = 0xFFFFFFFF;
                Filex.RollingCodeEndianMode = 0xFF;

            }

            Filex.sendBuf[103] = (byte)(Filex.RollingCodeStartAddress);
            Filex.sendBuf[104] = (byte)(Filex.RollingCodeStartAddress >> 8);
            Filex.sendBuf[105] = (byte)(Filex.RollingCodeStartAddress >> 16);
            Filex.sendBuf[106] = (byte)(Filex.RollingCodeStartAddress >> 24);
            Filex.sendBuf[107] = (byte)(Filex.RollingCodeStartValue);
            Filex.sendBuf[108] = (byte)(Filex.RollingCodeStartValue >> 8);
            Filex.sendBuf[109] = (byte)(Filex.RollingCodeStartValue >> 16);
            Filex.sendBuf[110] = (byte)(Filex.RollingCodeStartValue >> 24);
            Filex.sendBuf[111] = (byte)(Filex.RollingCodeStepValue);
            Filex.sendBuf[112] = (byte)(Filex.RollingCodeStepValue >> 8);
            Filex.sendBuf[113] = (byte)(Filex.RollingCodeStepValue >> 16);
            Filex.sendBuf[114] = (byte)(Filex.RollingCodeStepValue >> 24);
            // Byte 115 carries the endian mode, 0 or 1, when rolling code is enabled.
            Filex.sendBuf[115] = (byte)(Filex.RollingCodeEndianMode);

            // The result of GetSumForCommand over the first 255 bytes is kept in Filex.SumValue.
            // It is not written into sendBuf here.
            Filex.SumValue = GetSumForCommand(Filex.sendBuf, 255);

            // Resets the read position into the configuration data before the device is asked for
            // it.
            Filex.pRead = 0;
            // Byte 2 selects the command. Byte 38 is computed after it over Length - 2 bytes, so
            // it has to follow any change to the command bytes.
            dataConfigCommand[2] = 0x05;//命令打包
            dataConfigCommand[38] = GetSumForCommand(dataConfigCommand, dataConfigCommand.Length - 2);
            try//当串口已经打开时发送数据
            {
                // A disabled port combo is taken to mean a port is connected. An enabled combo
                // shows the connection-failure message and sends nothing.
                if (!cmb_SerialPortIndex.Enabled)
                {
                    // Port names starting with 'C' use serialPort1. Any other name sends through
                    // the USB HID device.
                    if (cmb_SerialPortIndex.Text[0] == 'C')
                    {
                        try
                        {
                            serialPort1.Write(dataConfigCommand, 0, dataConfigCommand.Length);
                        }
                        catch
                        {
                            MessageBox.Show("串口发送失败，请检查");
                        }
                    }
                    else
                    {
                        // The command is copied into a 63-byte report buffer, with the rest zero.
                        // A command longer than 63 bytes would throw and reach the outer catch.
                        byte[] hidBuffer = new byte[63];
                        Array.Copy(dataConfigCommand, 0, hidBuffer, 0, dataConfigCommand.Length);
                        UsbHid.USB.Classes.Messaging.CommandMessage cmd_msg 
                            = new UsbHid.USB.Classes.Messaging.CommandMessage(0x00, hidBuffer);
                        Device.SendMessage(cmd_msg);

                    }

                }
                else
                {
                    disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
                }
            }
            catch
            {
                disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
            }
        }

        private void chb_notLimitedTimers_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_notLimitedTimers.Checked == true)
            {

                // With an unlimited count the count box is disabled, matching cfgFile, which skips
                // reading it in that case.
                txb_ProgramTimes.Enabled = false;
            }
            else
            {

                txb_ProgramTimes.Enabled = true;

            }

        }





        /****************************************************************************************************************/
        /************************************配置文件FileInfomation.FileInfo_Class 处理函数****************************************/
        /****************************************************************************************************************/






        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The port raises this on a worker thread. The bytes are read and handled on the UI
            // thread, which owns the controls that the debug echo and ComProcess write to, and
            // only while the port is still open there.
            if (InvokeRequired)
            {
                BeginInvoke(new SerialDataReceivedEventHandler(serialPort1_DataReceived), sender, e);
                return;
            }
            if (!serialPort1.IsOpen)
            {
                return;
            }
            int bytesToRead;
            // cfgFile sets mode 0. Any other value sends the bytes to the upgrade ring buffer and
            // ComProcess_upgrade.
            if (useForNormalOrUpgradeMode == 0)
            {
                // The byte count is taken once, and exactly that many bytes are read, even if more
                // arrive during the read.
                bytesToRead = serialPort1.BytesToRead;
                // The receive buffer is a ring. Example with MaxLength 512: pWrite 500 and
                // bytesToRead 20 write 12 bytes at the end and 8 at the start, and pWrite becomes 8.
                if ((CR.pWrite + bytesToRead) > CR.MaxLength)//先拷贝倒数
                {
                    // The first read fills up to the end of the buffer, and the second puts the
                    // rest at index 0.
                    serialPort1.Read(CR.ComRecvBuf, CR.pWrite, CR.MaxLength - CR.pWrite);
                    if (chb_DebugMode.Checked)
                        for (ushort i = CR.pWrite; i < CR.pWrite + CR.MaxLength - CR.pWrite; i++)
                        {

                            // In debug mode each received byte is echoed as one char into the
                            // information box.
                            txb_Information.AppendText(((char)(CR.ComRecvBuf[i])).ToString());
                        }

                    serialPort1.Read(CR.ComRecvBuf, 0, CR.pWrite + bytesToRead - CR.MaxLength);
                    if (chb_DebugMode.Checked)
                        for (ushort i = 0; i < CR.pWrite + bytesToRead - CR.MaxLength; i++)
                        {
                            txb_Information.AppendText(((char)(CR.ComRecvBuf[i])).ToString());
                        }

                }
                else
                {
                    // The wrap branch needs a sum strictly above MaxLength. Example with 512:
                    // pWrite 500 and 12 bytes fill 500-511 here, and the modulo below returns
                    // pWrite to 0.
                    serialPort1.Read(CR.ComRecvBuf, CR.pWrite, bytesToRead);

                    if (chb_DebugMode.Checked)
                        for (ushort i = CR.pWrite; i < CR.pWrite + bytesToRead; i++)
                        {
                            txb_Information.AppendText(((char)(CR.ComRecvBuf[i])).ToString());
                        }
                }
                // pWrite is kept below MaxLength. The ushort cast is safe only while pWrite plus
                // bytesToRead stays below 65536.
                CR.pWrite = (ushort)(CR.pWrite + bytesToRead);
                CR.pWrite %= CR.MaxLength;

                // ComProcess runs after every chunk, so it must cope with a partial message still
                // in the buffer.
                ComProcess();
            }
            else
            {
                bytesToRead = serialPort1.BytesToRead;
                // The upgrade path uses the same ring-buffer split as the normal path but has no
                // debug echo.
                if ((CR_upgrade.pWrite + bytesToRead) > CR_upgrade.MaxLength)//先拷贝倒数
                {
                    serialPort1.Read(CR_upgrade.ComRecvBuf, CR_upgrade.pWrite, CR_upgrade.MaxLength - CR_upgrade.pWrite);

                    serialPort1.Read(CR_upgrade.ComRecvBuf, 0, CR_upgrade.pWrite + bytesToRead - CR_upgrade.MaxLength);

                }
                else
                {
                    serialPort1.Read(CR_upgrade.ComRecvBuf, CR_upgrade.pWrite, bytesToRead);

                }
                CR_upgrade.pWrite = (ushort)(CR_upgrade.pWrite + bytesToRead);
                CR_upgrade.pWrite %= CR_upgrade.MaxLength;
                // ComProcess_upgrade reads from CR_upgrade, which this branch has just advanced.
                ComProcess_upgrade();
            }
        }


    }


}
