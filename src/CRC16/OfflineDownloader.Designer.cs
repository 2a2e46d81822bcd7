using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using OfflineDownloader.Properties;
using System.IO;

namespace CRC16
{
    public partial class OfflineDownloader : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OfflineDownloader));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.label27 = new Label();
            this.lb_Function = new Label();
            this.txb_radomCodeFromMCU = new TextBox();
            this.lb_flieNumbers = new Label();
            this.lb_remainingConstantSize = new Label();
            this.lb_remainingSize = new Label();
            this.lb_HardwareVersion = new Label();
            this.lb_APPVersion = new Label();
            this.gb_debugSetting = new GroupBox();
            this.cmb_unlockFunType = new ComboBox();
            this.txb_UnlockCode = new TextBox();
            this.label24 = new Label();
            this.btn_UnlockNewFun = new Button();
            this.btn_reset = new Button();
            this.btn_OpenSWD = new Button();
            this.btn_closeSWD = new Button();
            this.btn_optimizeSPIFlash = new Button();
            this.lb_bootloaderVersion = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.btn_deleteAll = new Button();
            this.btn_deleteOne = new Button();
            this.cmb_deleteNO = new ComboBox();
            this.button9 = new Button();
            this.btn_getFileInfo = new Button();
            this.label7 = new Label();
            this.txb_fileInfo = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.btn_SerialPortOpen = new Button();
            this.lablel_SerialPortStatus = new Label();
            this.label162 = new Label();
            this.btn_SerialPortRefresh = new Button();
            this.cmb_SerialPortIndex = new ComboBox();
            this.tabPage2 = new TabPage();
            this.tabControl2 = new TabControl();
            this.tabPage3 = new TabPage();
            this.chb_donotCFGFlash = new CheckBox();
            this.lb_FileCRC16Value = new Label();
            this.lb_FlieFlashSize = new Label();
            this.lb_FlieType = new Label();
            this.txb_FlashStartAddress = new TextBox();
            this.label10 = new Label();
            this.txb_FlashFilePath = new TextBox();
            this.label9 = new Label();
            this.btn_OpenFlashFile = new Button();
            this.label8 = new Label();
            this.label6 = new Label();
            this.tabPage4 = new TabPage();
            this.chb_donotCFGEEPROM = new CheckBox();
            this.lb_FileCRC16Value_STM8 = new Label();
            this.lb_FlieFlashSize_STM8 = new Label();
            this.lb_FlieType_STM8 = new Label();
            this.txb_FlashStartAddress_STM8 = new TextBox();
            this.label10_STM8 = new Label();
            this.txb_FlashFilePath_STM8 = new TextBox();
            this.label9_STM8 = new Label();
            this.btn_OpenFlashFile_STM8 = new Button();
            this.label8_STM8 = new Label();
            this.label6_STM8 = new Label();
            this.pb_CFGProgress = new ProgressBar();
            this.btn_setup = new Button();
            this.button8 = new Button();
            this.button7 = new Button();
            this.gb_way = new GroupBox();
            this.panel2 = new Panel();
            this.rd_EreaseAll = new RadioButton();
            this.rd_EraseSector = new RadioButton();
            this.panel1 = new Panel();
            this.rd_ResetByCore = new RadioButton();
            this.rd_ResetByNone = new RadioButton();
            this.rd_ResetByResetValue = new RadioButton();
            this.label23 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.chb_WriteOptionByte = new CheckBox();
            this.chb_WriteRollingdata = new CheckBox();
            this.chb_CheckFlash = new CheckBox();
            this.chb_WriteFlash = new CheckBox();
            this.label19 = new Label();
            this.groupBox8 = new GroupBox();
            this.cmb_stm8 = new ComboBox();
            this.chb_SWDLowSpeedEnable = new CheckBox();
            this.chb_notLimitedTimers = new CheckBox();
            this.txb_ProgramTimes = new TextBox();
            this.label18 = new Label();
            this.cmb_ChipSel = new ComboBox();
            this.label17 = new Label();
            this.groupBox6 = new GroupBox();
            this.txb_op2 = new TextBox();
            this.btn_stm8Op = new Button();
            this.lb_stmOp = new Label();
            this.txb_stm8Op = new TextBox();
            this.chb_writeProtect = new CheckBox();
            this.chb_readProtect = new CheckBox();
            this.groupBox5 = new GroupBox();
            this.txb_rollingCodeStepValue = new TextBox();
            this.txb_rollingDataStartValue = new TextBox();
            this.txb_rollingCodeAddressInMCU = new TextBox();
            this.cmb_StepMode = new ComboBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.tabPage5 = new TabPage();
            this.chb_DebugMode = new CheckBox();
            this.groupBox7 = new GroupBox();
            this.button17 = new Button();
            this.button18 = new Button();
            this.button20 = new Button();
            this.groupBox4 = new GroupBox();
            this.button14 = new Button();
            this.groupBox3 = new GroupBox();
            this.button6 = new Button();
            this.button5 = new Button();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label25 = new Label();
            this.btn_OpenBinFile = new Button();
            this.txb_Information = new TextBox();
            this.btn_StartUpgrade = new Button();
            this.升级进度 = new Label();
            this.pb_Upgrade = new ProgressBar();
            this.txb_BinFilePath = new TextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tmr_StrartRefreshCom = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new MenuStrip();
            this.tsm_ResetSTM32 = new ToolStripMenuItem();
            this.tsm_AboutUs = new ToolStripMenuItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.colorDialog1 = new ColorDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnPin = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.label28 = new Label();
            this.openFileDialog_forUpgrade = new OpenFileDialog();
            this.tmr_DelayMethod = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog2 = new OpenFileDialog();
            this.chb_language = new CheckBox();
            this.chb_skin = new CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_debugSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.gb_way.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new Point(0, 33);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(784, 531);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new Point(4, 26);
            this.tabPage1.Margin = new Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3, 4, 3, 4);
            this.tabPage1.Size = new Size(776, 501);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "通信与状态";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.lb_Function);
            this.groupBox2.Controls.Add(this.txb_radomCodeFromMCU);
            this.groupBox2.Controls.Add(this.lb_flieNumbers);
            this.groupBox2.Controls.Add(this.lb_remainingConstantSize);
            this.groupBox2.Controls.Add(this.lb_remainingSize);
            this.groupBox2.Controls.Add(this.lb_HardwareVersion);
            this.groupBox2.Controls.Add(this.lb_APPVersion);
            this.groupBox2.Controls.Add(this.gb_debugSetting);
            this.groupBox2.Controls.Add(this.btn_optimizeSPIFlash);
            this.groupBox2.Controls.Add(this.lb_bootloaderVersion);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.btn_deleteAll);
            this.groupBox2.Controls.Add(this.btn_deleteOne);
            this.groupBox2.Controls.Add(this.cmb_deleteNO);
            this.groupBox2.Controls.Add(this.button9);
            this.groupBox2.Controls.Add(this.btn_getFileInfo);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txb_fileInfo);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox2.Location = new Point(6, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(767, 397);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "下载器状态信息";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label27.Location = new Point(25, 304);
            this.label27.Name = "label27";
            this.label27.Size = new Size(68, 17);
            this.label27.TabIndex = 43;
            this.label27.Text = "软件功能：";
            // 
            // lb_Function
            // 
            this.lb_Function.AutoSize = true;
            this.lb_Function.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_Function.Location = new Point(119, 304);
            this.lb_Function.Name = "lb_Function";
            this.lb_Function.Size = new Size(13, 17);
            this.lb_Function.TabIndex = 42;
            this.lb_Function.Text = "-";
            // 
            // txb_radomCodeFromMCU
            // 
            this.txb_radomCodeFromMCU.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txb_radomCodeFromMCU.Location = new Point(122, 274);
            this.txb_radomCodeFromMCU.Name = "txb_radomCodeFromMCU";
            this.txb_radomCodeFromMCU.ReadOnly = true;
            this.txb_radomCodeFromMCU.Size = new Size(160, 23);
            this.txb_radomCodeFromMCU.TabIndex = 41;
            this.txb_radomCodeFromMCU.Text = "-";
            this.txb_radomCodeFromMCU.TextAlign = HorizontalAlignment.Center;
            // 
            // lb_flieNumbers
            // 
            this.lb_flieNumbers.AutoSize = true;
            this.lb_flieNumbers.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_flieNumbers.Location = new Point(178, 251);
            this.lb_flieNumbers.Name = "lb_flieNumbers";
            this.lb_flieNumbers.Size = new Size(13, 17);
            this.lb_flieNumbers.TabIndex = 40;
            this.lb_flieNumbers.Text = "-";
            // 
            // lb_remainingConstantSize
            // 
            this.lb_remainingConstantSize.AutoSize = true;
            this.lb_remainingConstantSize.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_remainingConstantSize.Location = new Point(178, 225);
            this.lb_remainingConstantSize.Name = "lb_remainingConstantSize";
            this.lb_remainingConstantSize.Size = new Size(13, 17);
            this.lb_remainingConstantSize.TabIndex = 39;
            this.lb_remainingConstantSize.Text = "-";
            // 
            // lb_remainingSize
            // 
            this.lb_remainingSize.AutoSize = true;
            this.lb_remainingSize.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_remainingSize.Location = new Point(178, 199);
            this.lb_remainingSize.Name = "lb_remainingSize";
            this.lb_remainingSize.Size = new Size(13, 17);
            this.lb_remainingSize.TabIndex = 37;
            this.lb_remainingSize.Text = "-";
            // 
            // lb_HardwareVersion
            // 
            this.lb_HardwareVersion.AutoSize = true;
            this.lb_HardwareVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_HardwareVersion.Location = new Point(178, 173);
            this.lb_HardwareVersion.Name = "lb_HardwareVersion";
            this.lb_HardwareVersion.Size = new Size(13, 17);
            this.lb_HardwareVersion.TabIndex = 36;
            this.lb_HardwareVersion.Text = "-";
            // 
            // lb_APPVersion
            // 
            this.lb_APPVersion.AutoSize = true;
            this.lb_APPVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_APPVersion.Location = new Point(178, 147);
            this.lb_APPVersion.Name = "lb_APPVersion";
            this.lb_APPVersion.Size = new Size(13, 17);
            this.lb_APPVersion.TabIndex = 35;
            this.lb_APPVersion.Text = "-";
            // 
            // gb_debugSetting
            // 
            this.gb_debugSetting.Controls.Add(this.cmb_unlockFunType);
            this.gb_debugSetting.Controls.Add(this.txb_UnlockCode);
            this.gb_debugSetting.Controls.Add(this.label24);
            this.gb_debugSetting.Controls.Add(this.btn_UnlockNewFun);
            this.gb_debugSetting.Controls.Add(this.btn_reset);
            this.gb_debugSetting.Controls.Add(this.btn_OpenSWD);
            this.gb_debugSetting.Controls.Add(this.btn_closeSWD);
            this.gb_debugSetting.Location = new Point(0, 346);
            this.gb_debugSetting.Margin = new Padding(3, 4, 3, 4);
            this.gb_debugSetting.Name = "gb_debugSetting";
            this.gb_debugSetting.Padding = new Padding(3, 4, 3, 4);
            this.gb_debugSetting.Size = new Size(767, 51);
            this.gb_debugSetting.TabIndex = 34;
            this.gb_debugSetting.TabStop = false;
            this.gb_debugSetting.Text = "调试设置（默认隐藏）";
            this.gb_debugSetting.Visible = false;
            // 
            // cmb_unlockFunType
            // 
            this.cmb_unlockFunType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_unlockFunType.Font = new Font("微软雅黑", 7.875F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmb_unlockFunType.FormattingEnabled = true;
            this.cmb_unlockFunType.Items.AddRange(new object[] {
            "SWD功能",
            "SWIN功能"});
            this.cmb_unlockFunType.Location = new Point(600, 18);
            this.cmb_unlockFunType.Margin = new Padding(7, 8, 7, 8);
            this.cmb_unlockFunType.Name = "cmb_unlockFunType";
            this.cmb_unlockFunType.Size = new Size(73, 24);
            this.cmb_unlockFunType.TabIndex = 42;
            // 
            // txb_UnlockCode
            // 
            this.txb_UnlockCode.Location = new Point(323, 19);
            this.txb_UnlockCode.MaxLength = 64;
            this.txb_UnlockCode.Name = "txb_UnlockCode";
            this.txb_UnlockCode.Size = new Size(267, 23);
            this.txb_UnlockCode.TabIndex = 42;
            this.txb_UnlockCode.Text = "请填写解锁密钥";
            this.txb_UnlockCode.TextAlign = HorizontalAlignment.Center;
            this.txb_UnlockCode.KeyPress += new KeyPressEventHandler(this.txb_UnlockCode_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(270, 22);
            this.label24.Name = "label24";
            this.label24.Size = new Size(56, 17);
            this.label24.TabIndex = 33;
            this.label24.Text = "解锁码：";
            // 
            // btn_UnlockNewFun
            // 
            this.btn_UnlockNewFun.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_UnlockNewFun.Location = new Point(687, 19);
            this.btn_UnlockNewFun.Margin = new Padding(7, 8, 7, 8);
            this.btn_UnlockNewFun.Name = "btn_UnlockNewFun";
            this.btn_UnlockNewFun.Size = new Size(70, 23);
            this.btn_UnlockNewFun.TabIndex = 18;
            this.btn_UnlockNewFun.Tag = "7";
            this.btn_UnlockNewFun.Text = "解锁";
            this.btn_UnlockNewFun.UseVisualStyleBackColor = true;
            this.btn_UnlockNewFun.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // btn_reset
            // 
            this.btn_reset.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_reset.Location = new Point(181, 19);
            this.btn_reset.Margin = new Padding(7, 8, 7, 8);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new Size(75, 23);
            this.btn_reset.TabIndex = 17;
            this.btn_reset.Tag = "6";
            this.btn_reset.Text = "复位设备";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // btn_OpenSWD
            // 
            this.btn_OpenSWD.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_OpenSWD.Location = new Point(9, 19);
            this.btn_OpenSWD.Margin = new Padding(7, 8, 7, 8);
            this.btn_OpenSWD.Name = "btn_OpenSWD";
            this.btn_OpenSWD.Size = new Size(75, 23);
            this.btn_OpenSWD.TabIndex = 15;
            this.btn_OpenSWD.Tag = "4";
            this.btn_OpenSWD.Text = "打开SWD";
            this.btn_OpenSWD.UseVisualStyleBackColor = true;
            this.btn_OpenSWD.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // btn_closeSWD
            // 
            this.btn_closeSWD.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_closeSWD.Location = new Point(98, 19);
            this.btn_closeSWD.Margin = new Padding(7, 8, 7, 8);
            this.btn_closeSWD.Name = "btn_closeSWD";
            this.btn_closeSWD.Size = new Size(75, 23);
            this.btn_closeSWD.TabIndex = 16;
            this.btn_closeSWD.Tag = "5";
            this.btn_closeSWD.Text = "关闭SWD";
            this.btn_closeSWD.UseVisualStyleBackColor = true;
            this.btn_closeSWD.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // btn_optimizeSPIFlash
            // 
            this.btn_optimizeSPIFlash.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_optimizeSPIFlash.ForeColor = System.Drawing.Color.Black;
            this.btn_optimizeSPIFlash.Location = new Point(337, 304);
            this.btn_optimizeSPIFlash.Margin = new Padding(7, 8, 7, 8);
            this.btn_optimizeSPIFlash.Name = "btn_optimizeSPIFlash";
            this.btn_optimizeSPIFlash.Size = new Size(355, 23);
            this.btn_optimizeSPIFlash.TabIndex = 34;
            this.btn_optimizeSPIFlash.Tag = "3";
            this.btn_optimizeSPIFlash.Text = "优化文件存储（根据存储内容不同，最大时间可能达到6min）";
            this.btn_optimizeSPIFlash.UseVisualStyleBackColor = true;
            this.btn_optimizeSPIFlash.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // lb_bootloaderVersion
            // 
            this.lb_bootloaderVersion.AutoSize = true;
            this.lb_bootloaderVersion.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lb_bootloaderVersion.Location = new Point(178, 121);
            this.lb_bootloaderVersion.Name = "lb_bootloaderVersion";
            this.lb_bootloaderVersion.Size = new Size(13, 17);
            this.lb_bootloaderVersion.TabIndex = 33;
            this.lb_bootloaderVersion.Text = "-";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label16.Location = new Point(25, 251);
            this.label16.Name = "label16";
            this.label16.Size = new Size(68, 17);
            this.label16.TabIndex = 32;
            this.label16.Text = "文件总数：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(491, 279);
            this.label15.Name = "label15";
            this.label15.Size = new Size(44, 17);
            this.label15.TabIndex = 31;
            this.label15.Text = "个文件";
            // 
            // btn_deleteAll
            // 
            this.btn_deleteAll.Cursor = Cursors.Hand;
            this.btn_deleteAll.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_deleteAll.ForeColor = System.Drawing.Color.Black;
            this.btn_deleteAll.Location = new Point(564, 276);
            this.btn_deleteAll.Margin = new Padding(7, 8, 7, 8);
            this.btn_deleteAll.Name = "btn_deleteAll";
            this.btn_deleteAll.Size = new Size(127, 23);
            this.btn_deleteAll.TabIndex = 30;
            this.btn_deleteAll.Tag = "2";
            this.btn_deleteAll.Text = "全部删除";
            this.btn_deleteAll.UseVisualStyleBackColor = true;
            this.btn_deleteAll.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // btn_deleteOne
            // 
            this.btn_deleteOne.Cursor = Cursors.Hand;
            this.btn_deleteOne.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_deleteOne.ForeColor = System.Drawing.Color.Black;
            this.btn_deleteOne.Location = new Point(335, 276);
            this.btn_deleteOne.Margin = new Padding(7, 8, 7, 8);
            this.btn_deleteOne.Name = "btn_deleteOne";
            this.btn_deleteOne.Size = new Size(75, 23);
            this.btn_deleteOne.TabIndex = 29;
            this.btn_deleteOne.Tag = "1";
            this.btn_deleteOne.Text = "删除第";
            this.btn_deleteOne.UseVisualStyleBackColor = true;
            this.btn_deleteOne.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // cmb_deleteNO
            // 
            this.cmb_deleteNO.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_deleteNO.Font = new Font("微软雅黑", 7.875F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmb_deleteNO.ForeColor = System.Drawing.Color.Black;
            this.cmb_deleteNO.FormattingEnabled = true;
            this.cmb_deleteNO.Location = new Point(424, 276);
            this.cmb_deleteNO.Margin = new Padding(7, 8, 7, 8);
            this.cmb_deleteNO.Name = "cmb_deleteNO";
            this.cmb_deleteNO.Size = new Size(57, 24);
            this.cmb_deleteNO.TabIndex = 28;
            // 
            // button9
            // 
            this.button9.Font = new Font("微软雅黑", 10.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button9.Location = new Point(1264, 332);
            this.button9.Margin = new Padding(7, 8, 7, 8);
            this.button9.Name = "button9";
            this.button9.Size = new Size(127, 59);
            this.button9.TabIndex = 27;
            this.button9.Tag = "Open/Close";
            this.button9.Text = "反选";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // btn_getFileInfo
            // 
            this.btn_getFileInfo.Cursor = Cursors.Hand;
            this.btn_getFileInfo.Font = new Font("微软雅黑", 10.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_getFileInfo.ForeColor = System.Drawing.Color.Black;
            this.btn_getFileInfo.Location = new Point(28, 27);
            this.btn_getFileInfo.Margin = new Padding(7, 8, 7, 8);
            this.btn_getFileInfo.Name = "btn_getFileInfo";
            this.btn_getFileInfo.Size = new Size(227, 44);
            this.btn_getFileInfo.TabIndex = 25;
            this.btn_getFileInfo.Tag = "0";
            this.btn_getFileInfo.Text = "获取下载器内部信息";
            this.btn_getFileInfo.UseVisualStyleBackColor = true;
            this.btn_getFileInfo.Click += new EventHandler(this.Page1_Order_btn_click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label7.Location = new Point(25, 277);
            this.label7.Name = "label7";
            this.label7.Size = new Size(80, 17);
            this.label7.TabIndex = 24;
            this.label7.Text = "本次随机码：";
            // 
            // txb_fileInfo
            // 
            this.txb_fileInfo.Location = new Point(336, 22);
            this.txb_fileInfo.Multiline = true;
            this.txb_fileInfo.Name = "txb_fileInfo";
            this.txb_fileInfo.ReadOnly = true;
            this.txb_fileInfo.ScrollBars = ScrollBars.Vertical;
            this.txb_fileInfo.Size = new Size(356, 243);
            this.txb_fileInfo.TabIndex = 18;
            this.txb_fileInfo.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label5.Location = new Point(25, 225);
            this.label5.Name = "label5";
            this.label5.Size = new Size(116, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "最大连续存储容量：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label4.Location = new Point(25, 199);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "剩余存储总大小：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label3.Location = new Point(25, 173);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "硬件版本号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label2.Location = new Point(25, 121);
            this.label2.Name = "label2";
            this.label2.Size = new Size(122, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Bootloader版本号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new Point(25, 147);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "APP版本号：";
            // 
            // groupBox1
            // 
			this.groupBox1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.groupBox1.Controls.Add(this.btn_SerialPortOpen);
            this.groupBox1.Controls.Add(this.lablel_SerialPortStatus);
            this.groupBox1.Controls.Add(this.label162);
            this.groupBox1.Controls.Add(this.btn_SerialPortRefresh);
            this.groupBox1.Controls.Add(this.cmb_SerialPortIndex);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.groupBox1.Location = new Point(6, 8);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(767, 68);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通信设置";
            // 
            // btn_SerialPortOpen
            // 
            this.btn_SerialPortOpen.Cursor = Cursors.Hand;
            this.btn_SerialPortOpen.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_SerialPortOpen.ForeColor = System.Drawing.Color.Black;
            this.btn_SerialPortOpen.Location = new Point(391, 25);
            this.btn_SerialPortOpen.Margin = new Padding(7, 8, 7, 8);
            this.btn_SerialPortOpen.Name = "btn_SerialPortOpen";
            this.btn_SerialPortOpen.Size = new Size(75, 23);
            this.btn_SerialPortOpen.TabIndex = 15;
            this.btn_SerialPortOpen.Tag = "Open/Close";
            this.btn_SerialPortOpen.Text = "打开串口";
            this.btn_SerialPortOpen.UseVisualStyleBackColor = true;
            this.btn_SerialPortOpen.Click += new EventHandler(this.btn_SerialPortOpen_Click);
            // 
            // lablel_SerialPortStatus
            // 
            this.lablel_SerialPortStatus.AutoSize = true;
            this.lablel_SerialPortStatus.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lablel_SerialPortStatus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lablel_SerialPortStatus.Location = new Point(569, 30);
            this.lablel_SerialPortStatus.Margin = new Padding(7, 0, 7, 0);
            this.lablel_SerialPortStatus.Name = "lablel_SerialPortStatus";
            this.lablel_SerialPortStatus.Size = new Size(104, 17);
            this.lablel_SerialPortStatus.TabIndex = 17;
            this.lablel_SerialPortStatus.Text = "串口状态：已关闭";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new Point(11, 30);
            this.label162.Margin = new Padding(7, 0, 7, 0);
            this.label162.Name = "label162";
            this.label162.Size = new Size(56, 17);
            this.label162.TabIndex = 13;
            this.label162.Text = "串口号：";
            // 
            // btn_SerialPortRefresh
            // 
            this.btn_SerialPortRefresh.Cursor = Cursors.Hand;
            this.btn_SerialPortRefresh.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btn_SerialPortRefresh.ForeColor = System.Drawing.Color.Black;
            this.btn_SerialPortRefresh.Location = new Point(480, 25);
            this.btn_SerialPortRefresh.Margin = new Padding(7, 8, 7, 8);
            this.btn_SerialPortRefresh.Name = "btn_SerialPortRefresh";
            this.btn_SerialPortRefresh.Size = new Size(75, 23);
            this.btn_SerialPortRefresh.TabIndex = 16;
            this.btn_SerialPortRefresh.Tag = "Fresh";
            this.btn_SerialPortRefresh.Text = "刷新串口";
            this.btn_SerialPortRefresh.UseVisualStyleBackColor = true;
            this.btn_SerialPortRefresh.Click += new EventHandler(this.btn_SerialPortOpen_Click);
            // 
            // cmb_SerialPortIndex
            // 
            this.cmb_SerialPortIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SerialPortIndex.Font = new Font("微软雅黑", 7.875F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmb_SerialPortIndex.FormattingEnabled = true;
            this.cmb_SerialPortIndex.Location = new Point(73, 27);
            this.cmb_SerialPortIndex.Margin = new Padding(7, 8, 7, 8);
            this.cmb_SerialPortIndex.Name = "cmb_SerialPortIndex";
            this.cmb_SerialPortIndex.Size = new Size(283, 24);
            this.cmb_SerialPortIndex.TabIndex = 14;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Controls.Add(this.pb_CFGProgress);
            this.tabPage2.Controls.Add(this.btn_setup);
            this.tabPage2.Controls.Add(this.button8);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Controls.Add(this.gb_way);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Location = new Point(4, 26);
            this.tabPage2.Margin = new Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3, 4, 3, 4);
            this.tabPage2.Size = new Size(776, 501);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "工程配置";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.HotTrack = true;
            this.tabControl2.Location = new Point(17, 59);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(751, 118);
            this.tabControl2.TabIndex = 29;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.tabPage3.Controls.Add(this.chb_donotCFGFlash);
            this.tabPage3.Controls.Add(this.lb_FileCRC16Value);
            this.tabPage3.Controls.Add(this.lb_FlieFlashSize);
            this.tabPage3.Controls.Add(this.lb_FlieType);
            this.tabPage3.Controls.Add(this.txb_FlashStartAddress);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.txb_FlashFilePath);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.btn_OpenFlashFile);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.ForeColor = System.Drawing.Color.White;
            this.tabPage3.Location = new Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(743, 88);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Flash配置";
            // 
            // chb_donotCFGFlash
            // 
            this.chb_donotCFGFlash.AutoSize = true;
			this.chb_donotCFGFlash.ForeColor = System.Drawing.Color.Lime;
            this.chb_donotCFGFlash.Location = new Point(504, 64);
            this.chb_donotCFGFlash.Name = "chb_donotCFGFlash";
            this.chb_donotCFGFlash.Size = new Size(92, 21);
            this.chb_donotCFGFlash.TabIndex = 76;
            this.chb_donotCFGFlash.Tag = "";
            this.chb_donotCFGFlash.Text = "不配置Flash";
            this.chb_donotCFGFlash.UseVisualStyleBackColor = true;
            // 
            // lb_FileCRC16Value
            // 
            this.lb_FileCRC16Value.AutoSize = true;
			this.lb_FileCRC16Value.ForeColor = System.Drawing.Color.Red;
            this.lb_FileCRC16Value.Location = new Point(648, 43);
            this.lb_FileCRC16Value.Name = "lb_FileCRC16Value";
            this.lb_FileCRC16Value.Size = new Size(13, 17);
            this.lb_FileCRC16Value.TabIndex = 29;
            this.lb_FileCRC16Value.Text = "-";
            // 
            // lb_FlieFlashSize
            // 
            this.lb_FlieFlashSize.AutoSize = true;
			this.lb_FlieFlashSize.ForeColor = System.Drawing.Color.Red;
            this.lb_FlieFlashSize.Location = new Point(429, 43);
            this.lb_FlieFlashSize.Name = "lb_FlieFlashSize";
            this.lb_FlieFlashSize.Size = new Size(13, 17);
            this.lb_FlieFlashSize.TabIndex = 28;
            this.lb_FlieFlashSize.Text = "-";
            // 
            // lb_FlieType
            // 
            this.lb_FlieType.AutoSize = true;
			this.lb_FlieType.ForeColor = System.Drawing.Color.Red;
            this.lb_FlieType.Location = new Point(234, 43);
            this.lb_FlieType.Name = "lb_FlieType";
            this.lb_FlieType.Size = new Size(13, 17);
            this.lb_FlieType.TabIndex = 27;
            this.lb_FlieType.Text = "-";
            // 
            // txb_FlashStartAddress
            // 
            this.txb_FlashStartAddress.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "txb_flashStartAddressSave", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txb_FlashStartAddress.Location = new Point(578, 6);
            this.txb_FlashStartAddress.MaxLength = 8;
            this.txb_FlashStartAddress.Name = "txb_FlashStartAddress";
            this.txb_FlashStartAddress.Size = new Size(125, 23);
            this.txb_FlashStartAddress.TabIndex = 26;
            this.txb_FlashStartAddress.Tag = "1001";
            this.txb_FlashStartAddress.Text = global::OfflineDownloader.Properties.Settings.Default.txb_flashStartAddressSave;
            this.txb_FlashStartAddress.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(475, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(97, 34);
            this.label10.TabIndex = 25;
            this.label10.Text = "Flash起始地址：\r\n   (十六进制)";
            // 
            // txb_FlashFilePath
            // 
            this.txb_FlashFilePath.AllowDrop = true;
            this.txb_FlashFilePath.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "txb_FlashFilePathForSave", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txb_FlashFilePath.ForeColor = System.Drawing.Color.Red;
            this.txb_FlashFilePath.Location = new Point(110, 6);
            this.txb_FlashFilePath.Name = "txb_FlashFilePath";
            this.txb_FlashFilePath.ReadOnly = true;
            this.txb_FlashFilePath.Size = new Size(359, 23);
            this.txb_FlashFilePath.TabIndex = 20;
            this.txb_FlashFilePath.Text = global::OfflineDownloader.Properties.Settings.Default.txb_FlashFilePathForSave;
            this.txb_FlashFilePath.TextAlign = HorizontalAlignment.Center;
            this.txb_FlashFilePath.DragDrop += new DragEventHandler(this.Txb_FlashFilePath_DragDrop);
            this.txb_FlashFilePath.DragEnter += new DragEventHandler(this.Txb_FlashFilePath_DragEnter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(518, 43);
            this.label9.Name = "label9";
            this.label9.Size = new Size(123, 17);
            this.label9.TabIndex = 24;
            this.label9.Text = "FlashCRC16校验值：";
            // 
            // btn_OpenFlashFile
            // 
            this.btn_OpenFlashFile.Cursor = Cursors.Hand;
			this.btn_OpenFlashFile.ForeColor = System.Drawing.Color.Black;
            this.btn_OpenFlashFile.Location = new Point(8, 6);
            this.btn_OpenFlashFile.Name = "btn_OpenFlashFile";
            this.btn_OpenFlashFile.Size = new Size(96, 23);
            this.btn_OpenFlashFile.TabIndex = 21;
            this.btn_OpenFlashFile.Text = "选择文件";
            this.btn_OpenFlashFile.UseVisualStyleBackColor = true;
            this.btn_OpenFlashFile.Click += new EventHandler(this.btn_OpenFlashFile_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(41, 43);
            this.label8.Name = "label8";
            this.label8.Size = new Size(180, 17);
            this.label8.TabIndex = 23;
            this.label8.Text = "文件类型(HEX/BIN/远程文件)：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(302, 43);
            this.label6.Name = "label6";
            this.label6.Size = new Size(121, 17);
            this.label6.TabIndex = 22;
            this.label6.Text = "文件占用Flash大小：";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.tabPage4.Controls.Add(this.chb_donotCFGEEPROM);
            this.tabPage4.Controls.Add(this.lb_FileCRC16Value_STM8);
            this.tabPage4.Controls.Add(this.lb_FlieFlashSize_STM8);
            this.tabPage4.Controls.Add(this.lb_FlieType_STM8);
            this.tabPage4.Controls.Add(this.txb_FlashStartAddress_STM8);
            this.tabPage4.Controls.Add(this.label10_STM8);
            this.tabPage4.Controls.Add(this.txb_FlashFilePath_STM8);
            this.tabPage4.Controls.Add(this.label9_STM8);
            this.tabPage4.Controls.Add(this.btn_OpenFlashFile_STM8);
            this.tabPage4.Controls.Add(this.label8_STM8);
            this.tabPage4.Controls.Add(this.label6_STM8);
			this.tabPage4.ForeColor = System.Drawing.Color.White;
            this.tabPage4.Location = new Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(743, 88);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "EEPROM配置";
            // 
            // chb_donotCFGEEPROM
            // 
            this.chb_donotCFGEEPROM.AutoSize = true;
            this.chb_donotCFGEEPROM.Checked = true;
            this.chb_donotCFGEEPROM.CheckState = CheckState.Checked;
			this.chb_donotCFGEEPROM.ForeColor = System.Drawing.Color.Lime;
            this.chb_donotCFGEEPROM.Location = new Point(519, 61);
            this.chb_donotCFGEEPROM.Name = "chb_donotCFGEEPROM";
            this.chb_donotCFGEEPROM.Size = new Size(114, 21);
            this.chb_donotCFGEEPROM.TabIndex = 77;
            this.chb_donotCFGEEPROM.Tag = "";
            this.chb_donotCFGEEPROM.Text = "不配置EEPROM";
            this.chb_donotCFGEEPROM.UseVisualStyleBackColor = true;
            // 
            // lb_FileCRC16Value_STM8
            // 
            this.lb_FileCRC16Value_STM8.AutoSize = true;
			this.lb_FileCRC16Value_STM8.ForeColor = System.Drawing.Color.Red;
            this.lb_FileCRC16Value_STM8.Location = new Point(659, 32);
            this.lb_FileCRC16Value_STM8.Name = "lb_FileCRC16Value_STM8";
            this.lb_FileCRC16Value_STM8.Size = new Size(13, 17);
            this.lb_FileCRC16Value_STM8.TabIndex = 29;
            this.lb_FileCRC16Value_STM8.Text = "-";
            // 
            // lb_FlieFlashSize_STM8
            // 
            this.lb_FlieFlashSize_STM8.AutoSize = true;
			this.lb_FlieFlashSize_STM8.ForeColor = System.Drawing.Color.Red;
            this.lb_FlieFlashSize_STM8.Location = new Point(440, 32);
            this.lb_FlieFlashSize_STM8.Name = "lb_FlieFlashSize_STM8";
            this.lb_FlieFlashSize_STM8.Size = new Size(13, 17);
            this.lb_FlieFlashSize_STM8.TabIndex = 28;
            this.lb_FlieFlashSize_STM8.Text = "-";
            // 
            // lb_FlieType_STM8
            // 
            this.lb_FlieType_STM8.AutoSize = true;
			this.lb_FlieType_STM8.ForeColor = System.Drawing.Color.Red;
            this.lb_FlieType_STM8.Location = new Point(245, 32);
            this.lb_FlieType_STM8.Name = "lb_FlieType_STM8";
            this.lb_FlieType_STM8.Size = new Size(13, 17);
            this.lb_FlieType_STM8.TabIndex = 27;
            this.lb_FlieType_STM8.Text = "-";
            // 
            // txb_FlashStartAddress_STM8
            // 
            this.txb_FlashStartAddress_STM8.Location = new Point(589, 6);
            this.txb_FlashStartAddress_STM8.MaxLength = 8;
            this.txb_FlashStartAddress_STM8.Name = "txb_FlashStartAddress_STM8";
            this.txb_FlashStartAddress_STM8.Size = new Size(125, 23);
            this.txb_FlashStartAddress_STM8.TabIndex = 26;
            this.txb_FlashStartAddress_STM8.Tag = "1001";
            this.txb_FlashStartAddress_STM8.TextAlign = HorizontalAlignment.Center;
            // 
            // label10_STM8
            // 
            this.label10_STM8.AutoSize = true;
            this.label10_STM8.Location = new Point(486, 0);
            this.label10_STM8.Name = "label10_STM8";
            this.label10_STM8.Size = new Size(97, 34);
            this.label10_STM8.TabIndex = 25;
            this.label10_STM8.Text = "Flash起始地址：\r\n   (十六进制)";
            // 
            // txb_FlashFilePath_STM8
            // 
            this.txb_FlashFilePath_STM8.AllowDrop = true;
            this.txb_FlashFilePath_STM8.Location = new Point(121, 6);
            this.txb_FlashFilePath_STM8.Name = "txb_FlashFilePath_STM8";
            this.txb_FlashFilePath_STM8.ReadOnly = true;
            this.txb_FlashFilePath_STM8.Size = new Size(359, 23);
            this.txb_FlashFilePath_STM8.TabIndex = 20;
            this.txb_FlashFilePath_STM8.TextAlign = HorizontalAlignment.Center;
            this.txb_FlashFilePath_STM8.DragDrop += new DragEventHandler(this.Txb_FlashFilePath_STM8_DragDrop);
            this.txb_FlashFilePath_STM8.DragEnter += new DragEventHandler(this.Txb_FlashFilePath_DragEnter);
            // 
            // label9_STM8
            // 
            this.label9_STM8.AutoSize = true;
            this.label9_STM8.Location = new Point(529, 32);
            this.label9_STM8.Name = "label9_STM8";
            this.label9_STM8.Size = new Size(123, 17);
            this.label9_STM8.TabIndex = 24;
            this.label9_STM8.Text = "FlashCRC16校验值：";
            // 
            // btn_OpenFlashFile_STM8
            // 
            this.btn_OpenFlashFile_STM8.Cursor = Cursors.Hand;
			this.btn_OpenFlashFile_STM8.ForeColor = System.Drawing.Color.Black;
            this.btn_OpenFlashFile_STM8.Location = new Point(19, 6);
            this.btn_OpenFlashFile_STM8.Name = "btn_OpenFlashFile_STM8";
            this.btn_OpenFlashFile_STM8.Size = new Size(96, 23);
            this.btn_OpenFlashFile_STM8.TabIndex = 21;
            this.btn_OpenFlashFile_STM8.Text = "选择文件";
            this.btn_OpenFlashFile_STM8.UseVisualStyleBackColor = true;
            this.btn_OpenFlashFile_STM8.Click += new EventHandler(this.btn_OpenFlashFile_STM8_Click);
            // 
            // label8_STM8
            // 
            this.label8_STM8.AutoSize = true;
            this.label8_STM8.Location = new Point(52, 32);
            this.label8_STM8.Name = "label8_STM8";
            this.label8_STM8.Size = new Size(180, 17);
            this.label8_STM8.TabIndex = 23;
            this.label8_STM8.Text = "文件类型(HEX/BIN/远程文件)：";
            // 
            // label6_STM8
            // 
            this.label6_STM8.AutoSize = true;
            this.label6_STM8.Location = new Point(313, 32);
            this.label6_STM8.Name = "label6_STM8";
            this.label6_STM8.Size = new Size(121, 17);
            this.label6_STM8.TabIndex = 22;
            this.label6_STM8.Text = "文件占用Flash大小：";
            // 
            // pb_CFGProgress
            // 
            this.pb_CFGProgress.Location = new Point(17, 454);
            this.pb_CFGProgress.Name = "pb_CFGProgress";
            this.pb_CFGProgress.Size = new Size(745, 14);
            this.pb_CFGProgress.TabIndex = 28;
            // 
            // btn_setup
            // 
            this.btn_setup.Cursor = Cursors.Hand;
            this.btn_setup.Location = new Point(286, 407);
            this.btn_setup.Name = "btn_setup";
            this.btn_setup.Size = new Size(197, 41);
            this.btn_setup.TabIndex = 27;
            this.btn_setup.Text = "开始配置";
            this.btn_setup.UseVisualStyleBackColor = true;
            this.btn_setup.Click += new EventHandler(this.btn_setup_Click);
            // 
            // button8
            // 
            this.button8.Location = new Point(600, 1061);
            this.button8.Name = "button8";
            this.button8.Size = new Size(223, 44);
            this.button8.TabIndex = 26;
            this.button8.Text = "输出为远程文件";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new Point(326, 1061);
            this.button7.Name = "button7";
            this.button7.Size = new Size(240, 44);
            this.button7.TabIndex = 25;
            this.button7.Text = "配置下位机";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // gb_way
            // 
			this.gb_way.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.gb_way.Controls.Add(this.panel2);
            this.gb_way.Controls.Add(this.panel1);
            this.gb_way.Controls.Add(this.label23);
            this.gb_way.Controls.Add(this.label22);
            this.gb_way.Controls.Add(this.label21);
            this.gb_way.Controls.Add(this.label20);
            this.gb_way.Controls.Add(this.chb_WriteOptionByte);
            this.gb_way.Controls.Add(this.chb_WriteRollingdata);
            this.gb_way.Controls.Add(this.chb_CheckFlash);
            this.gb_way.Controls.Add(this.chb_WriteFlash);
            this.gb_way.Controls.Add(this.label19);
			this.gb_way.ForeColor = System.Drawing.Color.White;
            this.gb_way.Location = new Point(17, 305);
            this.gb_way.Name = "gb_way";
            this.gb_way.Size = new Size(756, 96);
            this.gb_way.TabIndex = 24;
            this.gb_way.TabStop = false;
            this.gb_way.Text = "流程配置：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rd_EreaseAll);
            this.panel2.Controls.Add(this.rd_EraseSector);
            this.panel2.Location = new Point(6, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(100, 62);
            this.panel2.TabIndex = 73;
            // 
            // rd_EreaseAll
            // 
            this.rd_EreaseAll.AutoSize = true;
            this.rd_EreaseAll.Location = new Point(3, 8);
            this.rd_EreaseAll.Name = "rd_EreaseAll";
            this.rd_EreaseAll.Size = new Size(74, 21);
            this.rd_EreaseAll.TabIndex = 29;
            this.rd_EreaseAll.Text = "擦除全片";
            this.rd_EreaseAll.UseVisualStyleBackColor = true;
            // 
            // rd_EraseSector
            // 
            this.rd_EraseSector.AutoSize = true;
            this.rd_EraseSector.Checked = true;
            this.rd_EraseSector.Location = new Point(3, 35);
            this.rd_EraseSector.Name = "rd_EraseSector";
            this.rd_EraseSector.Size = new Size(74, 21);
            this.rd_EraseSector.TabIndex = 30;
            this.rd_EraseSector.TabStop = true;
            this.rd_EraseSector.Text = "擦除扇区";
            this.rd_EraseSector.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rd_ResetByCore);
            this.panel1.Controls.Add(this.rd_ResetByNone);
            this.panel1.Controls.Add(this.rd_ResetByResetValue);
            this.panel1.Location = new Point(571, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(151, 56);
            this.panel1.TabIndex = 73;
            // 
            // rd_ResetByCore
            // 
            this.rd_ResetByCore.AutoSize = true;
            this.rd_ResetByCore.Checked = true;
            this.rd_ResetByCore.Location = new Point(17, 0);
            this.rd_ResetByCore.Name = "rd_ResetByCore";
            this.rd_ResetByCore.Size = new Size(122, 21);
            this.rd_ResetByCore.TabIndex = 70;
            this.rd_ResetByCore.TabStop = true;
            this.rd_ResetByCore.Text = "通过调试内核复位";
            this.rd_ResetByCore.UseVisualStyleBackColor = true;
            // 
            // rd_ResetByNone
            // 
            this.rd_ResetByNone.AutoSize = true;
            this.rd_ResetByNone.Enabled = false;
            this.rd_ResetByNone.Location = new Point(17, 35);
            this.rd_ResetByNone.Name = "rd_ResetByNone";
            this.rd_ResetByNone.Size = new Size(62, 21);
            this.rd_ResetByNone.TabIndex = 72;
            this.rd_ResetByNone.Text = "无操作";
            this.rd_ResetByNone.UseVisualStyleBackColor = true;
            // 
            // rd_ResetByResetValue
            // 
            this.rd_ResetByResetValue.AutoSize = true;
            this.rd_ResetByResetValue.Enabled = false;
            this.rd_ResetByResetValue.Location = new Point(17, 18);
            this.rd_ResetByResetValue.Name = "rd_ResetByResetValue";
            this.rd_ResetByResetValue.Size = new Size(106, 21);
            this.rd_ResetByResetValue.TabIndex = 71;
            this.rd_ResetByResetValue.Text = "Reset引脚复位";
            this.rd_ResetByResetValue.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(543, 44);
            this.label23.Name = "label23";
            this.label23.Size = new Size(22, 17);
            this.label23.TabIndex = 68;
            this.label23.Text = "->";
            this.label23.Click += new EventHandler(this.label23_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(388, 45);
            this.label22.Name = "label22";
            this.label22.Size = new Size(22, 17);
            this.label22.TabIndex = 67;
            this.label22.Text = "->";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(299, 45);
            this.label21.Name = "label21";
            this.label21.Size = new Size(22, 17);
            this.label21.TabIndex = 66;
            this.label21.Text = "->";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(199, 45);
            this.label20.Name = "label20";
            this.label20.Size = new Size(22, 17);
            this.label20.TabIndex = 65;
            this.label20.Text = "->";
            // 
            // chb_WriteOptionByte
            // 
            this.chb_WriteOptionByte.AutoSize = true;
            this.chb_WriteOptionByte.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG10;
            this.chb_WriteOptionByte.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG10", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_WriteOptionByte.Enabled = false;
            this.chb_WriteOptionByte.Location = new Point(419, 43);
            this.chb_WriteOptionByte.Name = "chb_WriteOptionByte";
            this.chb_WriteOptionByte.Size = new Size(123, 21);
            this.chb_WriteOptionByte.TabIndex = 62;
            this.chb_WriteOptionByte.Text = "写并校验选项字节";
            this.chb_WriteOptionByte.UseVisualStyleBackColor = true;
            // 
            // chb_WriteRollingdata
            // 
            this.chb_WriteRollingdata.AutoSize = true;
            this.chb_WriteRollingdata.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG9;
            this.chb_WriteRollingdata.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG9", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_WriteRollingdata.Location = new Point(326, 43);
            this.chb_WriteRollingdata.Name = "chb_WriteRollingdata";
            this.chb_WriteRollingdata.Size = new Size(63, 21);
            this.chb_WriteRollingdata.TabIndex = 61;
            this.chb_WriteRollingdata.Text = "写滚码";
            this.chb_WriteRollingdata.UseVisualStyleBackColor = true;
            this.chb_WriteRollingdata.CheckedChanged += new EventHandler(this.checkBox43_CheckedChanged);
            // 
            // chb_CheckFlash
            // 
            this.chb_CheckFlash.AutoSize = true;
            this.chb_CheckFlash.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG8;
            this.chb_CheckFlash.CheckState = CheckState.Checked;
            this.chb_CheckFlash.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG8", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_CheckFlash.Enabled = false;
            this.chb_CheckFlash.Location = new Point(227, 43);
            this.chb_CheckFlash.Name = "chb_CheckFlash";
            this.chb_CheckFlash.Size = new Size(80, 21);
            this.chb_CheckFlash.TabIndex = 60;
            this.chb_CheckFlash.Text = "校验Flash";
            this.chb_CheckFlash.UseVisualStyleBackColor = true;
            // 
            // chb_WriteFlash
            // 
            this.chb_WriteFlash.AutoSize = true;
            this.chb_WriteFlash.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG7;
            this.chb_WriteFlash.CheckState = CheckState.Checked;
            this.chb_WriteFlash.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG7", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_WriteFlash.Enabled = false;
            this.chb_WriteFlash.Location = new Point(125, 43);
            this.chb_WriteFlash.Name = "chb_WriteFlash";
            this.chb_WriteFlash.Size = new Size(68, 21);
            this.chb_WriteFlash.TabIndex = 59;
            this.chb_WriteFlash.Text = "写Flash";
            this.chb_WriteFlash.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(102, 44);
            this.label19.Name = "label19";
            this.label19.Size = new Size(22, 17);
            this.label19.TabIndex = 58;
            this.label19.Text = "->";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.groupBox8.Controls.Add(this.cmb_stm8);
            this.groupBox8.Controls.Add(this.chb_SWDLowSpeedEnable);
            this.groupBox8.Controls.Add(this.chb_notLimitedTimers);
            this.groupBox8.Controls.Add(this.txb_ProgramTimes);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.cmb_ChipSel);
            this.groupBox8.Controls.Add(this.label17);
			this.groupBox8.ForeColor = System.Drawing.Color.White;
            this.groupBox8.Location = new Point(17, 7);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(751, 51);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "基本配置：";
            // 
            // cmb_stm8
            // 
            this.cmb_stm8.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "cmb_s_s_save", true, DataSourceUpdateMode.OnPropertyChanged));
            this.cmb_stm8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_stm8.Enabled = false;
            this.cmb_stm8.FormattingEnabled = true;
            this.cmb_stm8.Items.AddRange(new object[] {
            "STM8AF516",
            "STM8AF517",
            "STM8AF518",
            "STM8AF518A",
            "STM8AF519",
            "STM8AF51A",
            "STM8AF526",
            "STM8AF528",
            "STM8AF52A",
            "STM8AF6126",
            "STM8AF6146",
            "STM8AF6148",
            "STM8AF6166",
            "STM8AF6168",
            "STM8AF6169",
            "STM8AF617",
            "STM8AF618",
            "STM8AF518A",
            "STM8AF619",
            "STM8AF61A",
            "STM8AF6213",
            "STM8AF6223",
            "STM8AF6223PxA",
            "STM8AF6226",
            "STM8AF6226TxSSS",
            "STM8AF6246",
            "STM8AF6248",
            "STM8AF6266",
            "STM8AF6268",
            "STM8AF6269",
            "STM8AF628",
            "STM8AF62A",
            "STM8AH516",
            "STM8AH517",
            "STM8AH518",
            "STM8AH519",
            "STM8AH51A",
            "STM8AH6126",
            "STM8AH6146",
            "STM8AH6148",
            "STM8AH6166",
            "STM8AH6168",
            "STM8AH6169",
            "STM8AH617",
            "STM8AH618",
            "STM8AH619",
            "STM8AH61A",
            "STM8AL3136xxSSS",
            "STM8AL3138xxSSS",
            "STM8AL3146",
            "STM8AL3148",
            "STM8AL3166",
            "STM8AL3168",
            "STM8AL318x",
            "STM8AL31E8x",
            "STM8AL3L46",
            "STM8AL3L48",
            "STM8AL3L66",
            "STM8AL3L68",
            "STM8AL3L8x",
            "STM8AL3LE8x",
            "STM8L001J3",
            "STM8L050J3",
            "STM8L051x3",
            "STM8L052C6",
            "STM8L052R8",
            "STM8L101F1",
            "STM8L101x2",
            "STM8L101x3",
            "STM8L151x2",
            "STM8L151x3",
            "STM8L15xC4",
            "STM8L15xC6",
            "STM8L15xC8",
            "STM8L15xG4",
            "STM8L15xG6",
            "STM8L15xK4",
            "STM8L15xK6",
            "STM8L15xK8",
            "STM8L15xM8",
            "STM8L15xR6",
            "STM8L15xR8",
            "STM8L162M8",
            "STM8L162R8",
            "STM8S001J3",
            "STM8S003F3",
            "STM8S003K3",
            "STM8S005C6",
            "STM8S005K6",
            "STM8S007C8",
            "STM8S103F2",
            "STM8S103F3",
            "STM8S103K3",
            "STM8S105x4",
            "STM8S105x6",
            "STM8S207C6",
            "STM8S207C8",
            "STM8S207CB",
            "STM8S207K6",
            "STM8S207K8",
            "STM8S207M8",
            "STM8S207MB",
            "STM8S207R6",
            "STM8S207R8",
            "STM8S207RB",
            "STM8S207S6",
            "STM8S207S8",
            "STM8S207SB",
            "STM8S208C6",
            "STM8S208C8",
            "STM8S208CB",
            "STM8S208M8",
            "STM8S208MB",
            "STM8S208R6",
            "STM8S208R8",
            "STM8S208RB",
            "STM8S208S6",
            "STM8S208S8",
            "STM8S208SB",
            "STM8S903F3",
            "STM8S903K3",
            "STM8TL52x4",
            "STM8TL53x4"});
            this.cmb_stm8.Location = new Point(253, 20);
            this.cmb_stm8.Name = "cmb_stm8";
            this.cmb_stm8.Size = new Size(147, 25);
            this.cmb_stm8.TabIndex = 76;
            this.cmb_stm8.Text = global::OfflineDownloader.Properties.Settings.Default.cmb_s_s_save;
            this.cmb_stm8.SelectedIndexChanged += new EventHandler(this.Cmb_stm8_SelectedIndexChanged);
            // 
            // chb_SWDLowSpeedEnable
            // 
            this.chb_SWDLowSpeedEnable.AutoSize = true;
            this.chb_SWDLowSpeedEnable.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG15;
            this.chb_SWDLowSpeedEnable.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG15", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_SWDLowSpeedEnable.Location = new Point(676, 22);
            this.chb_SWDLowSpeedEnable.Name = "chb_SWDLowSpeedEnable";
            this.chb_SWDLowSpeedEnable.Size = new Size(75, 21);
            this.chb_SWDLowSpeedEnable.TabIndex = 75;
            this.chb_SWDLowSpeedEnable.Tag = "";
            this.chb_SWDLowSpeedEnable.Text = "低速模式";
            this.chb_SWDLowSpeedEnable.UseVisualStyleBackColor = true;
            this.chb_SWDLowSpeedEnable.Visible = false;
            // 
            // chb_notLimitedTimers
            // 
            this.chb_notLimitedTimers.AutoSize = true;
            this.chb_notLimitedTimers.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG14;
            this.chb_notLimitedTimers.CheckState = CheckState.Checked;
            this.chb_notLimitedTimers.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG14", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_notLimitedTimers.Location = new Point(632, 22);
            this.chb_notLimitedTimers.Name = "chb_notLimitedTimers";
            this.chb_notLimitedTimers.Size = new Size(75, 21);
            this.chb_notLimitedTimers.TabIndex = 74;
            this.chb_notLimitedTimers.Tag = "";
            this.chb_notLimitedTimers.Text = "不限次数";
            this.chb_notLimitedTimers.UseVisualStyleBackColor = true;
            this.chb_notLimitedTimers.CheckedChanged += new EventHandler(this.chb_notLimitedTimers_CheckedChanged);
            // 
            // txb_ProgramTimes
            // 
			this.txb_ProgramTimes.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "TextAPPConfig", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txb_ProgramTimes.Location = new Point(502, 21);
            this.txb_ProgramTimes.MaxLength = 8;
            this.txb_ProgramTimes.Name = "txb_ProgramTimes";
            this.txb_ProgramTimes.Size = new Size(87, 23);
            this.txb_ProgramTimes.TabIndex = 17;
            this.txb_ProgramTimes.Tag = "1000";
            this.txb_ProgramTimes.Text = global::OfflineDownloader.Properties.Settings.Default.TextAPPConfig;
            this.txb_ProgramTimes.TextAlign = HorizontalAlignment.Center;
            this.txb_ProgramTimes.KeyPress += new KeyPressEventHandler(this.txb_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(428, 15);
            this.label18.Name = "label18";
            this.label18.Size = new Size(68, 34);
            this.label18.TabIndex = 22;
            this.label18.Text = "编程次数：\r\n(十进制\u202C)";
            // 
            // cmb_ChipSel
            // 
            this.cmb_ChipSel.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "cmb_s_p_save", true, DataSourceUpdateMode.OnPropertyChanged));
            this.cmb_ChipSel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_ChipSel.FormattingEnabled = true;
            this.cmb_ChipSel.Items.AddRange(new object[] {
            "STM32F0xx",
            "STM32F1xx",
            "STM32F2xx",
            "STM32F3xx",
            "STM32F4xx",
            "STM32F7xx",
            "STM32L0xx",
            "STM32L1xx",
            "STM32L4xx",
            "STM32FW1xx",
            "STM32FTS60",
            "ST-BLUENRG-1",
            "ST-BLUENRG-2",
            "STM8"});
            this.cmb_ChipSel.Location = new Point(91, 20);
            this.cmb_ChipSel.Name = "cmb_ChipSel";
            this.cmb_ChipSel.Size = new Size(147, 25);
            this.cmb_ChipSel.TabIndex = 21;
            this.cmb_ChipSel.Text = global::OfflineDownloader.Properties.Settings.Default.cmb_s_p_save;
            this.cmb_ChipSel.SelectedIndexChanged += new EventHandler(this.cmb_ChipSel_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(17, 24);
            this.label17.Name = "label17";
            this.label17.Size = new Size(68, 17);
            this.label17.TabIndex = 21;
            this.label17.Text = "芯片选择：";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.groupBox6.Controls.Add(this.txb_op2);
            this.groupBox6.Controls.Add(this.btn_stm8Op);
            this.groupBox6.Controls.Add(this.lb_stmOp);
            this.groupBox6.Controls.Add(this.txb_stm8Op);
            this.groupBox6.Controls.Add(this.chb_writeProtect);
            this.groupBox6.Controls.Add(this.chb_readProtect);
			this.groupBox6.ForeColor = System.Drawing.Color.White;
            this.groupBox6.Location = new Point(17, 245);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(751, 54);
            this.groupBox6.TabIndex = 21;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "选项字节配置";
            // 
            // txb_op2
            // 
            this.txb_op2.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "txb_op_2_save", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txb_op2.Location = new Point(393, 20);
            this.txb_op2.MaxLength = 47;
            this.txb_op2.Name = "txb_op2";
            this.txb_op2.Size = new Size(301, 23);
            this.txb_op2.TabIndex = 78;
            this.txb_op2.Tag = "1005";
            this.txb_op2.Text = global::OfflineDownloader.Properties.Settings.Default.txb_op_2_save;
            this.txb_op2.TextAlign = HorizontalAlignment.Center;
            // 
            // btn_stm8Op
            // 
            this.btn_stm8Op.Cursor = Cursors.Hand;
			this.btn_stm8Op.ForeColor = System.Drawing.Color.Black;
            this.btn_stm8Op.Location = new Point(701, 20);
            this.btn_stm8Op.Name = "btn_stm8Op";
            this.btn_stm8Op.Size = new Size(44, 23);
            this.btn_stm8Op.TabIndex = 30;
            this.btn_stm8Op.Text = "默认";
            this.btn_stm8Op.UseVisualStyleBackColor = true;
            this.btn_stm8Op.Click += new EventHandler(this.Btn_stm8Op_Click);
            // 
            // lb_stmOp
            // 
            this.lb_stmOp.AutoSize = true;
            this.lb_stmOp.Location = new Point(199, 23);
            this.lb_stmOp.Name = "lb_stmOp";
            this.lb_stmOp.Size = new Size(117, 17);
            this.lb_stmOp.TabIndex = 77;
            this.lb_stmOp.Text = "选项字节(STM8）：";
            // 
            // txb_stm8Op
            // 
            this.txb_stm8Op.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "txb_op_1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txb_stm8Op.Enabled = false;
            this.txb_stm8Op.Location = new Point(324, 20);
            this.txb_stm8Op.MaxLength = 8;
            this.txb_stm8Op.Name = "txb_stm8Op";
            this.txb_stm8Op.Size = new Size(59, 23);
            this.txb_stm8Op.TabIndex = 28;
            this.txb_stm8Op.Tag = "1005";
            this.txb_stm8Op.Text = global::OfflineDownloader.Properties.Settings.Default.txb_op_1;
            this.txb_stm8Op.TextAlign = HorizontalAlignment.Center;
            // 
            // chb_writeProtect
            // 
            this.chb_writeProtect.AutoSize = true;
            this.chb_writeProtect.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG1;
            this.chb_writeProtect.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG1", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_writeProtect.Location = new Point(114, 22);
            this.chb_writeProtect.Name = "chb_writeProtect";
            this.chb_writeProtect.Size = new Size(63, 21);
            this.chb_writeProtect.TabIndex = 27;
            this.chb_writeProtect.Text = "写保护";
            this.chb_writeProtect.UseVisualStyleBackColor = true;
            this.chb_writeProtect.CheckStateChanged += new EventHandler(this.chb_readProtect_AppearanceChanged);
            // 
            // chb_readProtect
            // 
            this.chb_readProtect.AutoSize = true;
            this.chb_readProtect.Checked = global::OfflineDownloader.Properties.Settings.Default.APPCFG0;
            this.chb_readProtect.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APPCFG0", true, DataSourceUpdateMode.OnPropertyChanged));
            this.chb_readProtect.Location = new Point(22, 22);
            this.chb_readProtect.Name = "chb_readProtect";
            this.chb_readProtect.Size = new Size(63, 21);
            this.chb_readProtect.TabIndex = 20;
            this.chb_readProtect.Text = "读保护";
            this.chb_readProtect.UseVisualStyleBackColor = true;
            this.chb_readProtect.CheckStateChanged += new EventHandler(this.chb_readProtect_AppearanceChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.groupBox5.Controls.Add(this.txb_rollingCodeStepValue);
            this.groupBox5.Controls.Add(this.txb_rollingDataStartValue);
            this.groupBox5.Controls.Add(this.txb_rollingCodeAddressInMCU);
            this.groupBox5.Controls.Add(this.cmb_StepMode);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
			this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new Point(17, 183);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(751, 56);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "滚码配置";
            // 
            // txb_rollingCodeStepValue
            // 
            this.txb_rollingCodeStepValue.Location = new Point(452, 24);
            this.txb_rollingCodeStepValue.MaxLength = 8;
            this.txb_rollingCodeStepValue.Name = "txb_rollingCodeStepValue";
            this.txb_rollingCodeStepValue.Size = new Size(66, 23);
            this.txb_rollingCodeStepValue.TabIndex = 20;
            this.txb_rollingCodeStepValue.Tag = "1005";
            this.txb_rollingCodeStepValue.TextAlign = HorizontalAlignment.Center;
            this.txb_rollingCodeStepValue.KeyPress += new KeyPressEventHandler(this.txb_KeyPress);
            // 
            // txb_rollingDataStartValue
            // 
            this.txb_rollingDataStartValue.Location = new Point(91, 24);
            this.txb_rollingDataStartValue.MaxLength = 9;
            this.txb_rollingDataStartValue.Name = "txb_rollingDataStartValue";
            this.txb_rollingDataStartValue.Size = new Size(83, 23);
            this.txb_rollingDataStartValue.TabIndex = 19;
            this.txb_rollingDataStartValue.Tag = "1003";
            this.txb_rollingDataStartValue.TextAlign = HorizontalAlignment.Center;
            this.txb_rollingDataStartValue.KeyPress += new KeyPressEventHandler(this.txb_KeyPress);
            // 
            // txb_rollingCodeAddressInMCU
            // 
            this.txb_rollingCodeAddressInMCU.Location = new Point(295, 24);
            this.txb_rollingCodeAddressInMCU.MaxLength = 8;
            this.txb_rollingCodeAddressInMCU.Name = "txb_rollingCodeAddressInMCU";
            this.txb_rollingCodeAddressInMCU.Size = new Size(88, 23);
            this.txb_rollingCodeAddressInMCU.TabIndex = 15;
            this.txb_rollingCodeAddressInMCU.Tag = "1004";
            this.txb_rollingCodeAddressInMCU.TextAlign = HorizontalAlignment.Center;
            this.txb_rollingCodeAddressInMCU.KeyPress += new KeyPressEventHandler(this.txb_KeyPress);
            // 
            // cmb_StepMode
            // 
            this.cmb_StepMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_StepMode.FormattingEnabled = true;
            this.cmb_StepMode.Items.AddRange(new object[] {
            "Little Endian",
            "Big Endian"});
            this.cmb_StepMode.Location = new Point(584, 23);
            this.cmb_StepMode.Name = "cmb_StepMode";
            this.cmb_StepMode.Size = new Size(127, 25);
            this.cmb_StepMode.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(524, 27);
            this.label14.Name = "label14";
            this.label14.Size = new Size(44, 17);
            this.label14.TabIndex = 17;
            this.label14.Text = "模式：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(390, 19);
            this.label13.Name = "label13";
            this.label13.Size = new Size(56, 34);
            this.label13.TabIndex = 16;
            this.label13.Text = "步进值：\r\n(十进制)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(17, 19);
            this.label12.Name = "label12";
            this.label12.Size = new Size(56, 34);
            this.label12.TabIndex = 15;
            this.label12.Text = "起始值：\r\n(十进制)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(180, 19);
            this.label11.Name = "label11";
            this.label11.Size = new Size(109, 34);
            this.label11.TabIndex = 14;
            this.label11.Text = "写入Flash地址值：\r\n    (十六进制)";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.tabPage5.Controls.Add(this.chb_DebugMode);
            this.tabPage5.Controls.Add(this.groupBox7);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.btn_OpenBinFile);
            this.tabPage5.Controls.Add(this.txb_Information);
            this.tabPage5.Controls.Add(this.btn_StartUpgrade);
            this.tabPage5.Controls.Add(this.升级进度);
            this.tabPage5.Controls.Add(this.pb_Upgrade);
            this.tabPage5.Controls.Add(this.txb_BinFilePath);
            this.tabPage5.Location = new Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(776, 501);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "下载器软件升级";
            // 
            // chb_DebugMode
            // 
            this.chb_DebugMode.AutoSize = true;
            this.chb_DebugMode.Location = new Point(661, 448);
            this.chb_DebugMode.Name = "chb_DebugMode";
            this.chb_DebugMode.Size = new Size(101, 21);
            this.chb_DebugMode.TabIndex = 2;
            this.chb_DebugMode.Text = "DegubMode";
            this.chb_DebugMode.UseVisualStyleBackColor = true;
            this.chb_DebugMode.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button17);
            this.groupBox7.Controls.Add(this.button18);
            this.groupBox7.Controls.Add(this.button20);
			this.groupBox7.ForeColor = System.Drawing.Color.White;
            this.groupBox7.Location = new Point(486, 323);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(169, 146);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "OLED_ver";
            this.groupBox7.Visible = false;
            // 
            // button17
            // 
			this.button17.ForeColor = System.Drawing.Color.Black;
            this.button17.Location = new Point(104, 72);
            this.button17.Name = "button17";
            this.button17.Size = new Size(37, 23);
            this.button17.TabIndex = 4;
            this.button17.Tag = "9";
            this.button17.Text = ">";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button18
            // 
			this.button18.ForeColor = System.Drawing.Color.Black;
            this.button18.Location = new Point(18, 72);
            this.button18.Name = "button18";
            this.button18.Size = new Size(37, 23);
            this.button18.TabIndex = 3;
            this.button18.Tag = "7";
            this.button18.Text = "<";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button20
            // 
			this.button20.ForeColor = System.Drawing.Color.Black;
            this.button20.Location = new Point(61, 72);
            this.button20.Name = "button20";
            this.button20.Size = new Size(37, 23);
            this.button20.TabIndex = 1;
            this.button20.Tag = "8";
            this.button20.Text = "=";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button14);
			this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new Point(265, 323);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(169, 146);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "mini_ver";
            this.groupBox4.Visible = false;
            // 
            // button14
            // 
			this.button14.ForeColor = System.Drawing.Color.Black;
            this.button14.Location = new Point(61, 72);
            this.button14.Name = "button14";
            this.button14.Size = new Size(37, 23);
            this.button14.TabIndex = 1;
            this.button14.Tag = "6";
            this.button14.Text = "=";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button1);
			this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new Point(44, 323);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(169, 146);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "LCD_Ver";
            this.groupBox3.Visible = false;
            // 
            // button6
            // 
			this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Location = new Point(116, 22);
            this.button6.Name = "button6";
            this.button6.Size = new Size(37, 23);
            this.button6.TabIndex = 5;
            this.button6.Tag = "0";
            this.button6.Text = "B";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button5
            // 
			this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new Point(104, 72);
            this.button5.Name = "button5";
            this.button5.Size = new Size(37, 23);
            this.button5.TabIndex = 4;
            this.button5.Tag = "4";
            this.button5.Text = ">";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button4
            // 
			this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new Point(18, 72);
            this.button4.Name = "button4";
            this.button4.Size = new Size(37, 23);
            this.button4.TabIndex = 3;
            this.button4.Tag = "2";
            this.button4.Text = "<";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button3
            // 
			this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Location = new Point(61, 101);
            this.button3.Name = "button3";
            this.button3.Size = new Size(37, 23);
            this.button3.TabIndex = 2;
            this.button3.Tag = "5";
            this.button3.Text = "v";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button2
            // 
			this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new Point(61, 72);
            this.button2.Name = "button2";
            this.button2.Size = new Size(37, 23);
            this.button2.TabIndex = 1;
            this.button2.Tag = "3";
            this.button2.Text = "=";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // button1
            // 
			this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new Point(61, 43);
            this.button1.Name = "button1";
            this.button1.Size = new Size(37, 23);
            this.button1.TabIndex = 0;
            this.button1.Tag = "1";
            this.button1.Text = "^";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.controlDowloaderClick);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
			this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new Point(254, 303);
            this.label25.Margin = new Padding(1, 0, 1, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(189, 17);
            this.label25.TabIndex = 21;
            this.label25.Text = "WeChat:example_user QQ:000000000";
            // 
            // btn_OpenBinFile
            // 
            this.btn_OpenBinFile.Cursor = Cursors.Hand;
            this.btn_OpenBinFile.Location = new Point(104, 40);
            this.btn_OpenBinFile.Margin = new Padding(1, 2, 1, 2);
            this.btn_OpenBinFile.Name = "btn_OpenBinFile";
            this.btn_OpenBinFile.Size = new Size(109, 22);
            this.btn_OpenBinFile.TabIndex = 20;
            this.btn_OpenBinFile.Text = "chose File";
            this.btn_OpenBinFile.UseVisualStyleBackColor = true;
            this.btn_OpenBinFile.Click += new EventHandler(this.btn_OpenBinFile_Click);
            // 
            // txb_Information
            // 
            this.txb_Information.Location = new Point(104, 114);
            this.txb_Information.Margin = new Padding(1, 2, 1, 2);
            this.txb_Information.Multiline = true;
            this.txb_Information.Name = "txb_Information";
            this.txb_Information.ScrollBars = ScrollBars.Vertical;
            this.txb_Information.Size = new Size(369, 171);
            this.txb_Information.TabIndex = 19;
            // 
            // btn_StartUpgrade
            // 
            this.btn_StartUpgrade.BackgroundImage = global::OfflineDownloader.Properties.Resources.升级;
            this.btn_StartUpgrade.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_StartUpgrade.Cursor = Cursors.Hand;
            this.btn_StartUpgrade.Font = new Font("宋体", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            this.btn_StartUpgrade.ForeColor = Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_StartUpgrade.ImageAlign = ContentAlignment.TopRight;
            this.btn_StartUpgrade.Location = new Point(475, 114);
            this.btn_StartUpgrade.Margin = new Padding(1, 2, 1, 2);
            this.btn_StartUpgrade.Name = "btn_StartUpgrade";
            this.btn_StartUpgrade.Size = new Size(167, 171);
            this.btn_StartUpgrade.TabIndex = 18;
            this.btn_StartUpgrade.Text = "upgrade";
            this.btn_StartUpgrade.UseVisualStyleBackColor = true;
            this.btn_StartUpgrade.Click += new EventHandler(this.btn_StartUpgrade_Click);
            // 
            // 升级进度
            // 
            this.升级进度.AutoSize = true;
			this.升级进度.ForeColor = System.Drawing.Color.White;
            this.升级进度.Location = new Point(119, 76);
            this.升级进度.Margin = new Padding(1, 0, 1, 0);
            this.升级进度.Name = "升级进度";
            this.升级进度.Size = new Size(80, 17);
            this.升级进度.TabIndex = 17;
            this.升级进度.Text = "ProgressBar";
            // 
            // pb_Upgrade
            // 
            this.pb_Upgrade.Location = new Point(233, 76);
            this.pb_Upgrade.Margin = new Padding(1, 2, 1, 2);
            this.pb_Upgrade.Name = "pb_Upgrade";
            this.pb_Upgrade.Size = new Size(409, 17);
            this.pb_Upgrade.TabIndex = 16;
            // 
            // txb_BinFilePath
            // 
            this.txb_BinFilePath.AllowDrop = true;
            this.txb_BinFilePath.DataBindings.Add(new Binding("Text", global::OfflineDownloader.Properties.Settings.Default, "txb_UpgradeFileWay", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txb_BinFilePath.Location = new Point(231, 40);
            this.txb_BinFilePath.Margin = new Padding(1, 2, 1, 2);
            this.txb_BinFilePath.Name = "txb_BinFilePath";
            this.txb_BinFilePath.ReadOnly = true;
            this.txb_BinFilePath.Size = new Size(411, 23);
            this.txb_BinFilePath.TabIndex = 15;
            this.txb_BinFilePath.Text = global::OfflineDownloader.Properties.Settings.Default.txb_UpgradeFileWay;
            this.txb_BinFilePath.DragDrop += new DragEventHandler(this.Txb_BinFilePath_DragDrop);
            this.txb_BinFilePath.DragEnter += new DragEventHandler(this.Txb_BinFilePath_DragEnter);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 460800;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // tmr_StrartRefreshCom
            // 
            this.tmr_StrartRefreshCom.Tick += new EventHandler(this.tmr_StrartRefreshCom_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
			this.menuStrip1.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.menuStrip1.ImageScalingSize = new Size(32, 32);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsm_ResetSTM32,
            this.tsm_AboutUs});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(14, 5, 0, 5);
            this.menuStrip1.Size = new Size(784, 31);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsm_ResetSTM32
            // 
            this.tsm_ResetSTM32.AutoSize = false;
			this.tsm_ResetSTM32.ForeColor = System.Drawing.Color.White;
            this.tsm_ResetSTM32.Image = global::OfflineDownloader.Properties.Resources.reset_48px_1067287_easyicon_net;
            this.tsm_ResetSTM32.ImageAlign = ContentAlignment.BottomRight;
            this.tsm_ResetSTM32.Name = "tsm_ResetSTM32";
            this.tsm_ResetSTM32.Size = new Size(136, 21);
            this.tsm_ResetSTM32.Text = "软件复位下位机";
            this.tsm_ResetSTM32.Click += new EventHandler(this.tsm_ResetSTM32_Click);
            // 
            // tsm_AboutUs
            // 
            this.tsm_AboutUs.AutoSize = false;
			this.tsm_AboutUs.ForeColor = System.Drawing.Color.White;
            this.tsm_AboutUs.Image = global::OfflineDownloader.Properties.Resources.about_128px_1143831_easyicon_net;
            this.tsm_AboutUs.ImageAlign = ContentAlignment.TopLeft;
            this.tsm_AboutUs.Name = "tsm_AboutUs";
            this.tsm_AboutUs.Size = new Size(100, 21);
            this.tsm_AboutUs.Text = "关于我们";
            this.tsm_AboutUs.Click += new EventHandler(this.tsm_AboutUs_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "(*.hex,*.bin)|*.bin;*.hex";
            // 
            // btnPin
            // 
            this.btnPin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPin.BackColor = System.Drawing.SystemColors.Control;
            this.btnPin.Cursor = Cursors.Default;
            this.btnPin.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnPin.Location = new Point(675, 2);
            this.btnPin.Name = "btnPin";
            this.btnPin.Size = new Size(102, 26);
            this.btnPin.TabIndex = 4;
            this.btnPin.Text = "前端显示";
            this.btnPin.UseVisualStyleBackColor = false;
            this.btnPin.Click += new EventHandler(this.btnPin_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
			this.label28.BackColor = Color.DarkOrange;
            this.label28.Location = new Point(464, 6);
            this.label28.Name = "label28";
            this.label28.Size = new Size(122, 17);
            this.label28.TabIndex = 21;
            this.label28.Text = "语言（language）：";
            // 
            // openFileDialog_forUpgrade
            // 
            this.openFileDialog_forUpgrade.Filter = "BIN文件(*.bin)|*.bin";
            // 
            // tmr_DelayMethod
            // 
            this.tmr_DelayMethod.Interval = 1000;
            this.tmr_DelayMethod.Tick += new EventHandler(this.tmr_DelayMethod_Tick);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            this.openFileDialog2.Filter = "(*.hex,*.bin)|*.bin;*.hex";
            // 
            // chb_language
            // 
            this.chb_language.AutoSize = true;
			this.chb_language.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
            this.chb_language.Checked = global::OfflineDownloader.Properties.Settings.Default.APP_CFG16;
            this.chb_language.DataBindings.Add(new Binding("Checked", global::OfflineDownloader.Properties.Settings.Default, "APP_CFG16", true, DataSourceUpdateMode.OnPropertyChanged));
			this.chb_language.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chb_language.Location = new Point(592, 5);
            this.chb_language.Name = "chb_language";
            this.chb_language.Size = new Size(68, 21);
            this.chb_language.TabIndex = 20;
            this.chb_language.Text = "English";
            this.chb_language.UseVisualStyleBackColor = false;
            this.chb_language.CheckedChanged += new EventHandler(this.chb_language_CheckedChanged);
            // 
            // chb_skin
            // 
            this.chb_skin.AutoSize = true;
			this.chb_skin.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))) ;
			this.chb_skin.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chb_skin.Location = new Point(375, 5);
            this.chb_skin.Name = "chb_skin";
            this.chb_skin.Size = new Size(83, 21);
            this.chb_skin.TabIndex = 22;
            this.chb_skin.Text = "皮肤(Skin)";
            this.chb_skin.UseVisualStyleBackColor = false;
            this.chb_skin.CheckedChanged += new EventHandler(this.chb_skin_CheckedChanged);
            // 
            // OfflineDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.chb_skin);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.chb_language);
            this.Controls.Add(this.btnPin);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "OfflineDownloader";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "OfflineDowner - V4.0.6_2020.02.12";
            this.FormClosing += new FormClosingEventHandler(this.OfflineDownloader_FormClosing);
            this.Load += new EventHandler(this.OfflineDownloader_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_debugSetting.ResumeLayout(false);
            this.gb_debugSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.gb_way.ResumeLayout(false);
            this.gb_way.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private Label label27;
        private Label lb_Function;
        private TextBox txb_radomCodeFromMCU;
        private Label lb_flieNumbers;
        private Label lb_remainingConstantSize;
        private Label lb_remainingSize;
        private Label lb_HardwareVersion;
        private Label lb_APPVersion;
        private GroupBox gb_debugSetting;
        private ComboBox cmb_unlockFunType;
        private TextBox txb_UnlockCode;
        private Label label24;
        private Button btn_UnlockNewFun;
        private Button btn_reset;
        private Button btn_OpenSWD;
        private Button btn_closeSWD;
        private Button btn_optimizeSPIFlash;
        private Label lb_bootloaderVersion;
        private Label label16;
        private Label label15;
        private Button btn_deleteAll;
        private Button btn_deleteOne;
        private ComboBox cmb_deleteNO;
        private Button button9;
        private Button btn_getFileInfo;
        private Label label7;
        private TextBox txb_fileInfo;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private Button btn_SerialPortOpen;
        private Label lablel_SerialPortStatus;
        private Label label162;
        private Button btn_SerialPortRefresh;
        private ComboBox cmb_SerialPortIndex;
        private TabPage tabPage2;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private CheckBox chb_donotCFGFlash;
        private Label lb_FileCRC16Value;
        private Label lb_FlieFlashSize;
        private Label lb_FlieType;
        private TextBox txb_FlashStartAddress;
        private Label label10;
        private TextBox txb_FlashFilePath;
        private Label label9;
        private Button btn_OpenFlashFile;
        private Label label8;
        private Label label6;
        private TabPage tabPage4;
        private CheckBox chb_donotCFGEEPROM;
        private Label lb_FileCRC16Value_STM8;
        private Label lb_FlieFlashSize_STM8;
        private Label lb_FlieType_STM8;
        private TextBox txb_FlashStartAddress_STM8;
        private Label label10_STM8;
        private TextBox txb_FlashFilePath_STM8;
        private Label label9_STM8;
        private Button btn_OpenFlashFile_STM8;
        private Label label8_STM8;
        private Label label6_STM8;
        private ProgressBar pb_CFGProgress;
        private Button btn_setup;
        private Button button8;
        private Button button7;
        private GroupBox gb_way;
        private Panel panel2;
        private RadioButton rd_EreaseAll;
        private RadioButton rd_EraseSector;
        private Panel panel1;
        private RadioButton rd_ResetByCore;
        private RadioButton rd_ResetByNone;
        private RadioButton rd_ResetByResetValue;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private CheckBox chb_WriteOptionByte;
        private CheckBox chb_WriteRollingdata;
        private CheckBox chb_CheckFlash;
        private CheckBox chb_WriteFlash;
        private Label label19;
        private GroupBox groupBox8;
        private ComboBox cmb_stm8;
        private CheckBox chb_SWDLowSpeedEnable;
        private CheckBox chb_notLimitedTimers;
        private TextBox txb_ProgramTimes;
        private Label label18;
        private ComboBox cmb_ChipSel;
        private Label label17;
        private GroupBox groupBox6;
        private TextBox txb_op2;
        private Button btn_stm8Op;
        private Label lb_stmOp;
        private TextBox txb_stm8Op;
        private CheckBox chb_writeProtect;
        private CheckBox chb_readProtect;
        private GroupBox groupBox5;
        private TextBox txb_rollingCodeStepValue;
        private TextBox txb_rollingDataStartValue;
        private TextBox txb_rollingCodeAddressInMCU;
        private ComboBox cmb_StepMode;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private TabPage tabPage5;
        private CheckBox chb_DebugMode;
        private GroupBox groupBox7;
        private Button button17;
        private Button button18;
        private Button button20;
        private GroupBox groupBox4;
        private Button button14;
        private GroupBox groupBox3;
        private Button button6;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private Label label25;
        private Button btn_OpenBinFile;
        private TextBox txb_Information;
        private Button btn_StartUpgrade;
        private Label 升级进度;
        private ProgressBar pb_Upgrade;
        private TextBox txb_BinFilePath;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer tmr_StrartRefreshCom;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsm_ResetSTM32;
        private ToolStripMenuItem tsm_AboutUs;
        private OpenFileDialog openFileDialog1;
        private ColorDialog colorDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Button btnPin;
        private ToolTip toolTip1;
        private Label label28;
        private OpenFileDialog openFileDialog_forUpgrade;
        private System.Windows.Forms.Timer tmr_DelayMethod;
        private OpenFileDialog openFileDialog2;
        private CheckBox chb_language;
        private CheckBox chb_skin;
    }
}
