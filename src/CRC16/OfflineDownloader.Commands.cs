/*
 * Runs the frame protocol between this form and a device reached over serialPort1 or over Device
 * as USB HID. ComProcess reads incoming frames out of CR.ComRecvBuf, treating it as circular. It
 * checks each frame's header, trailer and 8-bit additive checksum, then acts on the command byte
 * by updating labels, showing results or sending the next outgoing frame. The button and menu
 * handlers build outgoing 40-byte frames that start with 85, 170, end with 136 and carry their
 * checksum at byte 38. A configuration upload is a handshake driven by replies: reply 5 sends the
 * first 32-byte chunk of Filex.sendBuf, reply 6 sends the rest of that buffer and then starts the
 * bin data, reply 7 continues the data and sends command 8 when it runs out, and reply 8 finishes.
 * That handshake advances Filex.pRead, binFileDataPoint_FLASH_EEPROM and dataConfigCommand in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using UsbHid.USB.Classes.Messaging;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Text;
using ComRecvStruct;
using FileInfomation;
using UsbHid;
using OfflineDownloader.Properties;


namespace CRC16
{
	public partial class OfflineDownloader : Form
	{
		/// <summary>
		/// Drains every complete frame waiting between CR.pRead and CR.pWrite. A frame that passes
		/// the checks is handled and skipped as a whole, while a failed check drops one byte so the
		/// scan can find the next header. Cases 2 and 3 return early, which leaves any later frames
		/// for the next call.
		/// </summary>
		private void ComProcess()
		{
			byte[] frame = new byte[CR.MinLen];
			// Counts the bytes waiting, allowing for wrap-around. For example, with MaxLength 512,
			// pWrite 10 and pRead 500, (10 + 512 - 500) % 512 gives 22.
			if ((CR.pWrite + CR.MaxLength - CR.pRead) % CR.MaxLength >= CR.MinLen)
			{
				do
				{
					for (byte i = 0; i < CR.MinLen; i++)
					{
						// Copies with a modulo so that a frame lying across the end of the buffer
						// comes out in order.
						frame[i] = CR.ComRecvBuf[(CR.pRead + i) % CR.MaxLength];
					}
					// Incoming frames start 170, 85, the reverse of outgoing frames. The checksum
					// covers every byte except the last two, which hold the checksum itself and
					// the trailer.
					if (frame[0] == 170 && frame[1] == 85 && frame[CR.MinLen - 1] == 136 && GetSumForCommand(frame, frame.Length - 2) == frame[frame.Length - 2])
					{
						switch (frame[2])
						{
							case 1:
								{
									// Sub-type 1 is the device status reply, and its multi-byte
									// fields are little-endian.
									if (frame[3] == 1)
									{
										lb_flieNumbers.Text = (frame[4] + (frame[5] << 8)).ToString();
										lb_remainingSize.Text = ((uint)frame[6] + ((uint)frame[7] << 8) + ((uint)frame[8] << 16) + ((uint)frame[9] << 24)).ToString() + " Bytes";
										lb_remainingConstantSize.Text = ((uint)frame[10] + ((uint)frame[11] << 8) + ((uint)frame[12] << 16) + ((uint)frame[13] << 24)).ToString() + " Bytes";
										// Tenths of a unit: bytes 23 and 0 give 23, shown as "V
										// 2.3".
										lb_bootloaderVersion.Text = "V " + ((frame[22] + (frame[23] << 8)) / 10f).ToString("F1");
										// Uses the nibbles of bytes 25 and 24, with bit 0 of byte
										// 24 choosing the suffix. For example, byte 25 = 0x12 and
										// byte 24 = 0x31 give "V 1.2.3_r".
										lb_APPVersion.Text = "V " + (frame[25] >> 4 & 15) + "." + (frame[25] & 15) + "."
											+ (frame[24] >> 4 & 15) + ((frame[24] & 1) == 0 ? "_b" : "_r");
										lb_HardwareVersion.Text = "V " + ((frame[26] + (frame[27] << 8)) / 10f).ToString("F1");
										txb_radomCodeFromMCU.Text = null;
										// Shows bytes 14 to 21 as 16 upper-case hex digits, and
										// PadLeft keeps a byte such as 0x0A as "0A".
										for (byte i = 0; i < 8; i++)
										{
											txb_radomCodeFromMCU.Text += Convert.ToString(frame[14 + i], 16).ToUpper().PadLeft(2, '0');
										}
										List<string> functions = new List<string>();
										// A value of 90 in byte 28 or 29 marks that function as
										// present. That is the same value the unlock command
										// places in its byte 4.
										if (frame[28] == 90)
										{
											functions.Add(" SWD ");
										}
										else
										{
											functions.Add(" ");
										}
										if (frame[29] == 90)
										{
											functions.Add(" SWIN ");
										}
										else
										{
											functions.Add(" ");
										}
										lb_Function.Text = functions[0] + functions[1];
										// When neither byte is 90, both parts are single spaces
										// and the label reads "ALL".
										if (functions[0] + functions[1] == "  ")
										{
											lb_Function.Text = "ALL";
										}
									}
									else if (frame[3] == 2)
									{
										// Sub-type 2 lists one stored file: index in bytes 4 and
										// 5, chip code in bytes 6 and 7, and a 20-byte name in
										// bytes 10 to 29. Any exception ends in the
										// illegal-filename warning. That includes a chip code
										// missing from the switch, which leaves fileParts with one
										// entry so that fileParts[1] throws, and an STM8 index
										// outside cmb_stm8.Items.
										try
										{
											List<string> fileParts = new List<string>();
											byte[] nameBytes = new byte[20];
											fileParts.Add((frame[4] + (frame[5] << 8)).ToString() + ": ");
											int chipType = frame[6] + (frame[7] << 8);
											switch (chipType)
											{
												case 0:
													fileParts.Add("(STM32F0XX)");
													break;
												case 16:
													fileParts.Add("(STM32F1XX)");
													break;
												case 32:
													fileParts.Add("(STM32F2XX)");
													break;
												case 48:
													fileParts.Add("(STM32F3XX)");
													break;
												case 64:
													fileParts.Add("(STM32F4XX)");
													break;
												case 65:
													fileParts.Add("(STM32F7XX)");
													break;
												case 80:
													fileParts.Add("(STM32L0XX)");
													break;
												case 81:
													fileParts.Add("(STM32L1XX)");
													break;
												case 84:
													fileParts.Add("(STM32L4XX)");
													break;
												case 85:
													fileParts.Add("(ST-BLUENRG-1)");
													break;
												case 86:
													fileParts.Add("(ST-BLUENRG-2)");
													break;
												case 96:
													// For code 96, bytes 8 and 9 index into the STM8
													// part list of cmb_stm8.
													fileParts.Add("(" + cmb_stm8.Items[frame[8] + (frame[9] << 8)].ToString() + ")");
													break;
											}
											for (byte i = 0; i < 20; i++)
											{
												nameBytes[i] = frame[i + 10];
											}
											// Decodes all 20 name bytes as GB2312, including any
											// padding after the name.
											string fileName = Encoding.GetEncoding("gb2312").GetString(nameBytes);
											txb_fileInfo.AppendText(fileParts[0] + fileParts[1] + fileName);
											txb_fileInfo.AppendText("\r\n");
										}
										catch
										{
											MessageBox.Show("发现文件名的非法字符！请检查，并删除，改正后再进行配置！", "警告！");
										}
									}
									break;
								}
							case 2:
								{
									byte result = frame[3];
									// Results 1 to 3 count as success. Any other result only
									// reaches the normal consume after the switch, with no
									// message.
									if (result >= 1 && result <= 3)
									{
										CR.pRead = (ushort)(CR.pRead + CR.MinLen);
										CR.pRead = (ushort)(CR.pRead % CR.MaxLength);
										this.disPlayMessageBoxChOrEng("操作成功！", "Operation done!");
										return;
									}
									break;
								}
							case 3:
								// The error frame is consumed before the box is shown, as in case 2.
								CR.pRead = (ushort)(CR.pRead + CR.MinLen);
								CR.pRead = (ushort)(CR.pRead % CR.MaxLength);
								MessageBox.Show("未定义错误代码：" + (frame[3] + (frame[4] << 8)).ToString(), "错误！");
								return;
							// Reply 5 opens a configuration upload. It sends the first 32 bytes of
							// Filex.sendBuf as command 6 in bytes 4 to 35 and moves Filex.pRead
							// past them.
							case 5:
								this.dataConfigCommand[2] = 6;
								for (byte i = 0; i < 32; i++)
								{
									this.dataConfigCommand[4 + i] = Filex.sendBuf[Filex.pRead + i];
								}
								Filex.pRead = (ushort)(Filex.pRead + 32);
								this.dataConfigCommand[38] = this.GetSumForCommand(this.dataConfigCommand, this.dataConfigCommand.Length - 2);
								// The serial port takes priority, and the HID path is used only
								// when the port is closed.
								if (this.serialPort1.IsOpen)
								{
									this.serialPort1.Write(this.dataConfigCommand, 0, this.dataConfigCommand.Length);
								}
								else
								{
									if (this.Device.IsDeviceConnected)
									{
										// HID reports here are 63 bytes, so the frame is copied in
										// and the remaining bytes stay zero.
										byte[] hidBuffer = new byte[63];
										Array.Copy(this.dataConfigCommand, 0, hidBuffer, 0, this.dataConfigCommand.Length);
										this.Device.SendMessage(new CommandMessage(0, hidBuffer));
									}
									else
									{
										this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
									}
								}
								// Resets the progress bar, which from here on tracks the index
								// into binFileData_FLASH_EEPROM.
								this.binFileDataPoint_FLASH_EEPROM = 0;
								this.pb_CFGProgress.Value = this.binFileDataPoint_FLASH_EEPROM;
								break;
							case 6:
								// Each reply 6 asks for the next chunk. Counting from a start of
								// 0, reaching 256 means eight 32-byte chunks have gone out, so the
								// upload switches to command 7 frames carrying the bin data.
								if (Filex.pRead == 256)
								{
									this.dataConfigCommand[2] = 7;
									for (byte i = 0; i < 32; i++)
									{
										// The last chunk is padded with 255, so a data frame
										// always carries 32 bytes.
										if (this.binFileDataPoint_FLASH_EEPROM < this.binFileData_FLASH_EEPROM.Count)
										{
											this.dataConfigCommand[4 + i] = this.binFileData_FLASH_EEPROM[this.binFileDataPoint_FLASH_EEPROM++];
											this.pb_CFGProgress.Value = this.binFileDataPoint_FLASH_EEPROM;
										}
										else
										{
											this.dataConfigCommand[4 + i] = 255;
										}
									}
									this.dataConfigCommand[38] = this.GetSumForCommand(this.dataConfigCommand, this.dataConfigCommand.Length - 2);
									if (this.serialPort1.IsOpen)
									{
										this.serialPort1.Write(this.dataConfigCommand, 0, this.dataConfigCommand.Length);
									}
									else
									{
										if (this.Device.IsDeviceConnected)
										{
											byte[] hidBuffer = new byte[63];
											Array.Copy(this.dataConfigCommand, 0, hidBuffer, 0, this.dataConfigCommand.Length);
											this.Device.SendMessage(new CommandMessage(0, hidBuffer));
										}
										else
										{
											this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
										}
									}
								}
								else
								{
									if (Filex.pRead > 256)
									{
										MessageBox.Show("（内部！）文件信息长度错误！请检查程序代码！", "错误！");
										return;
									}
									this.dataConfigCommand[2] = 6;
									for (byte i = 0; i < 32; i++)
									{
										this.dataConfigCommand[4 + i] = Filex.sendBuf[Filex.pRead + i];
									}
									Filex.pRead = (ushort)(Filex.pRead + 32);
									this.dataConfigCommand[38] = this.GetSumForCommand(this.dataConfigCommand, this.dataConfigCommand.Length - 2);
									if (this.serialPort1.IsOpen)
									{
										this.serialPort1.Write(this.dataConfigCommand, 0, this.dataConfigCommand.Length);
									}
									else
									{
										if (this.Device.IsDeviceConnected)
										{
											byte[] hidBuffer = new byte[63];
											Array.Copy(this.dataConfigCommand, 0, hidBuffer, 0, this.dataConfigCommand.Length);
											this.Device.SendMessage(new CommandMessage(0, hidBuffer));
										}
										else
										{
											this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
										}
									}
								}
								break;
							case 7:
								// Once the data index equals the count, every byte has been sent
								// and command 8 closes the upload. Otherwise the next chunk
								// follows, just as in the reply 6 branch.
								if (this.binFileDataPoint_FLASH_EEPROM == this.binFileData_FLASH_EEPROM.Count)
								{
									this.dataConfigCommand[2] = 8;
									this.dataConfigCommand[38] = this.GetSumForCommand(this.dataConfigCommand, this.dataConfigCommand.Length - 2);
									if (this.serialPort1.IsOpen)
									{
										this.serialPort1.Write(this.dataConfigCommand, 0, this.dataConfigCommand.Length);
									}
									else
									{
										if (this.Device.IsDeviceConnected)
										{
											byte[] hidBuffer = new byte[63];
											Array.Copy(this.dataConfigCommand, 0, hidBuffer, 0, this.dataConfigCommand.Length);
											this.Device.SendMessage(new CommandMessage(0, hidBuffer));
										}
										else
										{
											this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
										}
									}
								}
								else
								{
									if (this.binFileDataPoint_FLASH_EEPROM > this.binFileData_FLASH_EEPROM.Count)
									{
										MessageBox.Show("（内部！）错误：binFileDataPoint_FLASH_EEPROM > binFileData_FLASH_EEPROM.Count", "错误！");
										return;
									}
									this.dataConfigCommand[2] = 7;
									for (byte i = 0; i < 32; i++)
									{
										if (this.binFileDataPoint_FLASH_EEPROM < this.binFileData_FLASH_EEPROM.Count)
										{
											this.dataConfigCommand[4 + i] = this.binFileData_FLASH_EEPROM[this.binFileDataPoint_FLASH_EEPROM++];
											this.pb_CFGProgress.Value = this.binFileDataPoint_FLASH_EEPROM;
										}
										else
										{
											this.dataConfigCommand[4 + i] = 255;
										}
									}
									this.dataConfigCommand[38] = this.GetSumForCommand(this.dataConfigCommand, this.dataConfigCommand.Length - 2);
									if (this.serialPort1.IsOpen)
									{
										this.serialPort1.Write(this.dataConfigCommand, 0, this.dataConfigCommand.Length);
									}
									else
									{
										if (this.Device.IsDeviceConnected)
										{
											byte[] hidBuffer = new byte[63];
											Array.Copy(this.dataConfigCommand, 0, hidBuffer, 0, this.dataConfigCommand.Length);
											this.Device.SendMessage(new CommandMessage(0, hidBuffer));
										}
										else
										{
											this.disPlayMessageBoxChOrEng("请检查通信口(通信处理出错)", "Please check the communication port (communication processing error)");
										}
									}
								}
								break;
							case 8:
								// forCfg2Num chains two uploads. At 2, it sets up an STM8S103F3
								// file at 0800 and runs cfgFile again. At 1, it restores the
								// STM32F4xx defaults and reports success. Any other value only
								// reports success.
								if (this.forCfg2Num == 2)
								{
									this.cmb_ChipSel.Text = "STM8";
									this.cmb_stm8.Text = "STM8S103F3";
									this.txb_FlashStartAddress.Text = "0800";
									this.cfgFile();
									this.forCfg2Num = 1;
								}
								else
								{
									if (this.forCfg2Num == 1)
									{
										this.cmb_ChipSel.Text = "STM32F4xx";
										this.txb_FlashStartAddress.Text = "08000000";
										this.chb_readProtect.Checked = false;
										this.disPlayMessageBoxChOrEng("文件配置成功！", "File configuration successful!");
										try
										{
											if (this.Device.IsDeviceConnected)
											{
												// Sends a 63-byte zero-filled report when HID is
												// connected. Any exception from this send is
												// ignored.
												byte[] hidBuffer = new byte[63];
												Array.Clear(hidBuffer, 0, hidBuffer.Length);
												this.Device.SendMessage(new CommandMessage(0, hidBuffer));
											}
										}
										catch
										{
										}
										this.forCfg2Num = 0;
									}
									else
									{
										this.disPlayMessageBoxChOrEng("文件配置成功！", "File configuration successful!");
										try
										{
											if (this.Device.IsDeviceConnected)
											{
												byte[] hidBuffer = new byte[63];
												Array.Clear(hidBuffer, 0, hidBuffer.Length);
												this.Device.SendMessage(new CommandMessage(0, hidBuffer));
											}
										}
										catch
										{
										}
									}
								}
								break;
						}
						// Skips the whole handled frame, wrapping at MaxLength.
						CR.pRead = (ushort)(CR.pRead + CR.MinLen);
						CR.pRead = (ushort)(CR.pRead % CR.MaxLength);
					}
					else
					{
						// Slides forward one byte to look for the next header.
						CR.pRead = (ushort)(CR.pRead + 1);
						CR.pRead = (ushort)(CR.pRead % CR.MaxLength);
					}
				}
				while ((CR.pWrite + CR.MaxLength - CR.pRead) % CR.MaxLength >= CR.MinLen);
			}
		}

		/// <summary>
		/// Returns the 8-bit sum of the first ArrayLength bytes, which wraps modulo 256.
		/// ArrayLength has to stay under 256 because the loop counter is a byte.
		/// </summary>
		private byte GetSumForCommand(byte[] Array, int ArrayLength)
		{
			byte sum = 0;
			for (byte i = 0; i < ArrayLength; i++)
			{
				sum += Array[i];
			}
			return sum;
		}

		/// <summary>
		/// Returns the sum of the first Length bytes as a ushort, which wraps modulo 65536.
		/// </summary>
		private ushort GetSumOf16Bit(byte[] DataBuf, int Length)
		{
			ushort sum = 0;
			uint i = 0;
			while (i < Length)
			{
				sum += DataBuf[i];
				i++;
			}
			return sum;
		}

		/// <summary>
		/// Builds one 40-byte command from the button's numeric Tag and sends it. A COM port is
		/// used when the selected port name begins with 'C', and HID otherwise. An unparsable Tag
		/// or delete number surfaces as the full exception text.
		/// </summary>
		private void Page1_Order_btn_click(object sender, EventArgs e)
		{
			this.useForNormalOrUpgradeMode = 0;
			Button button = (Button)sender;
			byte[] serialCommand = new byte[37];
			serialCommand[0] = 85;
			serialCommand[1] = 170;
			serialCommand[36] = 136;
			byte[] command = new byte[40];
			command[0] = 85;
			command[1] = 170;
			command[39] = 136;
			// Stops before clearing the display when neither link is up.
			if (!this.serialPort1.IsOpen && !this.Device.IsDeviceConnected)
			{
				this.disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
				return;
			}
			this.txb_fileInfo.Text = null;
			this.lb_bootloaderVersion.Text = "--";
			this.lb_APPVersion.Text = "--";
			this.lb_HardwareVersion.Text = "--";
			this.lb_remainingSize.Text = "--";
			this.lb_remainingConstantSize.Text = "--";
			this.lb_flieNumbers.Text = "--";
			this.txb_radomCodeFromMCU.Text = null;
			try
			{
				string tag = button.Tag.ToString();
				// Substring(0, Length) is the whole Tag, so "3" selects order 3.
				ushort order = Convert.ToUInt16(tag.Substring(0, tag.Length));
				switch (order)
				{
					case 0:
						command[2] = 1;
						// The query frame holds only 85, 170 and 1 before byte 38, so the checksum
						// is 256 mod 256 = 0.
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						break;
					case 1:
						{
							command[2] = 2;
							command[3] = 1;
							// The file number goes out little-endian. For example, 300 gives 44 in
							// byte 4 and 1 in byte 5.
							ushort deleteNo = Convert.ToUInt16(this.cmb_deleteNO.Text.Substring(0, this.cmb_deleteNO.Text.Length));
							command[4] = (byte)deleteNo;
							command[5] = (byte)(deleteNo >> 8);
							command[38] = this.GetSumForCommand(command, command.Length - 2);
							break;
						}
					case 2:
						command[2] = 2;
						command[3] = 2;
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						break;
					case 3:
						command[2] = 2;
						command[3] = 3;
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						break;
					case 4:
						command[2] = 3;
						command[3] = 1;
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						// This extra 37-byte frame has its checksum at byte 35 and is written
						// ahead of the 40-byte frame that is sent after the switch.
						serialCommand[2] = 4;
						serialCommand[3] = 1;
						serialCommand[35] = this.GetSumForCommand(serialCommand, serialCommand.Length - 2);
						// The 37-byte frame goes out only while the serial port is open.
						if (this.serialPort1.IsOpen)
						{
							this.serialPort1.Write(serialCommand, 0, serialCommand.Length);
						}
						break;
					case 5:
						command[2] = 3;
						command[3] = 0;
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						break;
					case 6:
						command[2] = 4;
						command[38] = this.GetSumForCommand(command, command.Length - 2);
						break;
					case 7:
						{
							string unlockText = string.Empty;
							byte[] unlockBytes = new byte[32];
							int index = 0;
							try
							{
								// The appended space lets the pairwise scan read the last token.
								// Each space-separated token of one or two hex digits becomes one
								// byte: "1A 5 FF" gives 0x1A, 0x05, 0xFF. Unspaced text is split
								// every two characters, so "12345" gives 0x12, 0x34, 0x05. A
								// non-hex character or more than 32 tokens lands in the catch.
								unlockText = this.txb_UnlockCode.Text + " ";
								int i = 0;
								while (i < unlockText.Length - 1)
								{
									if (unlockText[i] == ' ' && unlockText[i + 1] == ' ')
									{
										i += 2;
									}
									else
									{
										if (unlockText[i] == ' ' && unlockText[i + 1] != ' ')
										{
											i++;
										}
										else
										{
											if (unlockText[i] != ' ' && unlockText[i + 1] == ' ')
											{
												unlockBytes[index] = (byte)Convert.ToInt32(unlockText.Substring(i, 1), 16);
												index++;
												i += 2;
											}
											else
											{
												if (unlockText[i] != ' ' && unlockText[i + 1] != ' ')
												{
													unlockBytes[index] = (byte)Convert.ToInt32(unlockText.Substring(i, 2), 16);
													index++;
													i += 2;
												}
											}
										}
									}
								}
							}
							catch
							{
								MessageBox.Show("ERR0023:处理解锁数据时出错！", "错误");
								return;
							}
							command[2] = 10;
							// Byte 3 is 1 for SWD and 2 for SWIN, and stays 0 for any other
							// selection.
							if (this.cmb_unlockFunType.Text == "SWD功能")
							{
								command[3] = 1;
							}
							else
							{
								if (this.cmb_unlockFunType.Text == "SWIN功能")
								{
									command[3] = 2;
								}
							}
							command[4] = 90;
							// Only the first 16 parsed bytes are sent in bytes 5 to 20, and tokens
							// that were never filled stay 0.
							for (byte b = 0; b < 16; b++)
							{
								command[b + 5] = unlockBytes[b];
							}
							command[38] = this.GetSumForCommand(command, command.Length - 2);
							break;
						}
				}
				// An enabled port selector is taken to mean no port is connected yet. A Tag
				// outside 0 to 7 leaves bytes 2 and 38 at zero, and that frame is still sent.
				if (this.cmb_SerialPortIndex.Enabled)
				{
					this.disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
				}
				else
				{
					if (this.cmb_SerialPortIndex.Text[0] == 'C')
					{
						try
						{
							this.serialPort1.Write(command, 0, command.Length);
						}
						catch
						{
							MessageBox.Show("串口发送失败，请检查");
						}
					}
					else
					{
						byte[] hidBuffer = new byte[63];
						Array.Copy(command, 0, hidBuffer, 0, command.Length);
						this.Device.SendMessage(new CommandMessage(0, hidBuffer));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Lets only digits, backspace and hex letters in either case through, and every other key
		/// is swallowed.
		/// </summary>
		private void txb_UnlockCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != 'A' && e.KeyChar != 'B' && e.KeyChar != 'C' && e.KeyChar != 'D' && e.KeyChar != 'E' && e.KeyChar != 'F' && e.KeyChar != 'a' && e.KeyChar != 'b' && e.KeyChar != 'c' && e.KeyChar != 'd' && e.KeyChar != 'e' && e.KeyChar != 'f')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The TextBox Tag picks the filter: 1000, 1003 and 1005 allow decimal digits only, while
		/// 1001, 1002 and 1004 also allow hex letters. A null or other Tag leaves every key alone.
		/// </summary>
		private void txb_KeyPress(object sender, KeyPressEventArgs e)
		{
			string text = ((TextBox)sender).Tag as string;
			if (text != null)
			{
				if (text != "1000" && text != "1003" && text != "1005")
				{
					if (text != "1001" && text != "1002" && text != "1004")
					{
						return;
					}
				}
				else
				{
					if (char.IsNumber(e.KeyChar) || e.KeyChar == '\b')
					{
						return;
					}
					e.Handled = true;
					return;
				}
				if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != 'A' && e.KeyChar != 'B' && e.KeyChar != 'C' && e.KeyChar != 'D' && e.KeyChar != 'E' && e.KeyChar != 'F' && e.KeyChar != 'a' && e.KeyChar != 'b' && e.KeyChar != 'c' && e.KeyChar != 'd' && e.KeyChar != 'e' && e.KeyChar != 'f')
				{
					e.Handled = true;
				}
			}
		}

		private void OfflineDownloader_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Writes the user settings back when the form closes.
			Settings.Default.Save();
		}

		/// <summary>
		/// Sends the same command 4 frame as order 6 of the page buttons. The checksum is 85 + 170
		/// + 4 = 259, stored as 3. It skips that handler's link check and does not clear the
		/// display.
		/// </summary>
		private void tsm_ResetSTM32_Click(object sender, EventArgs e)
		{
			byte[] command = new byte[40];
			command[0] = 85;
			command[1] = 170;
			command[39] = 136;
			command[2] = 4;
			command[38] = this.GetSumForCommand(command, command.Length - 2);
			if (this.cmb_SerialPortIndex.Enabled)
			{
				this.disPlayMessageBoxChOrEng("通信口连接失败，请检查通信口", "Communication port connection failed, check the communication port");
			}
			else
			{
				if (this.cmb_SerialPortIndex.Text[0] == 'C')
				{
					try
					{
						this.serialPort1.Write(command, 0, command.Length);
					}
					catch
					{
						MessageBox.Show("串口发送失败，请检查");
					}
				}
				else
				{
					byte[] hidBuffer = new byte[63];
					Array.Copy(command, 0, hidBuffer, 0, command.Length);
					this.Device.SendMessage(new CommandMessage(0, hidBuffer));
				}
			}
		}

		private void tsm_AboutUs_Click(object sender, EventArgs e)
		{
			global::OfflineDownloader.AboutUS_OfflineDownloader aboutUs = new global::OfflineDownloader.AboutUS_OfflineDownloader();
			aboutUs.Show();
			// Disables the menu item after opening the non-modal About window.
			this.tsm_AboutUs.Enabled = false;
		}

		/// <summary>
		/// STM8 enables the part list and selects its first entry. STM32F7xx shows a warning in the
		/// chosen language and returns before the erase and part-list controls are touched. Any
		/// other chip enables full erase and clears the part selection.
		/// </summary>
		private void cmb_ChipSel_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = ((ComboBox)sender).Text;
			if (text == "STM8")
			{
				this.cmb_stm8.Enabled = true;
				this.cmb_stm8.SelectedIndex = 0;
			}
			else
			{
				if (text == "STM32F7xx" && this.chb_language.Checked)
				{
					MessageBox.Show("Only for STM32F730xx(erase all,no rolldingdata)", "warning!");
					return;
				}
				if (text == "STM32F7xx")
				{
					MessageBox.Show("仅支持STM32F730xx系列(全片擦除，无滚码)", "警告!");
					return;
				}
				this.rd_EreaseAll.Enabled = true;
				this.cmb_stm8.Enabled = false;
				this.cmb_stm8.SelectedIndex = -1;
			}
		}

		private void chb_language_CheckedChanged(object sender, EventArgs e)
		{
			// Relabels the form through languageChange whenever the language box changes.
			this.languageChange();
		}
	}
}
