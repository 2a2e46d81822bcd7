using System;

namespace FileInfomation
{
    /// <summary>
    /// Plain data holder for the header sent before firmware is written. Every field is public and
    /// filled in by callers, and nothing here checks ranges or agreement between fields.
    /// </summary>
    class FileInfo_Class
    {
        /// <summary>
        /// 标记当前文件信息是否有效,用于判定是否可以进行下步操作
        /// 设置为0xFF 表示无效, 设置为0x00 表示 有效
        /// 注: 上位机工具 固定赋值成0
        /// </summary>
        public byte Status;
        /// <summary>
        /// 前缀 芯片类型,用于检测用户使用的固件是否正确 ， 用户不可修改此内容 上位机工具自动设定 
        /// </summary>
        public UInt16 ChipTypePrefix; 
        /// <summary>
        /// 后缀 芯片类型,用于检测用户使用的固件是否正确 ， 用户不可修改此内容 上位机工具自动设定
        /// </summary>
        public UInt16 ChipTypeSuffix; 
        /// <summary>
        /// 应用程序起始地址     上位机工具自动设定 
        /// </summary>
        public UInt32 ProgramStartAddress;
        public UInt32 ProgramSaveAtW25QAddress;
        /// <summary>
        /// 程序大小 也即size
        /// </summary>
        public UInt32 ProgramSize;
        /// <summary>
        /// 下载固件成功后的手动复位方式
        /// ==0x00  冷启动 
        /// ==0x01  热复位启动
        /// 默认 热启动
        /// </summary>
        public byte ProgramResetWay;
        /// <summary>
        /// 当Flash Check方式选择为 全片擦后下载,才启用此功能 
        /// ==0x00  不执行全擦出后续操作       等效为 0x02模式
        /// ==0x01  执行全擦出后续 擦除2k5     等效为 0x03模式
        /// ==0x02  执行全擦出后续 擦除2k7     等效为 0x03模式
        /// ==0x03  执行全擦出后续 擦除 data0or1    
        /// ==0x04  执行全擦出后续 擦除 data2or3    
        /// ==0x05  执行全擦出后续 擦除 data2or3  + data0or1    
        /// 其他值可扩充
        /// 默认 擦除2k7
        /// </summary>
        public byte ChipEraseWay;
        /// <summary>
        /// flash check方式 由上位机工具控制下位机配置
        /// ==0x00  不检查         编译下载时速度快 ,不检测程序正确性,应用场合： 需要脱机写入的量产
        /// ==0x01  flash check    编译下载时速度慢 ,检测程序正确性                 应用场合： 用于普通程序编写调试
        /// ==0x02  全片擦后，每次编译后setvalue       应用场合： 增大编译后下载速度，但通过断电重启依然可以恢复错误代码
        /// ==0x03  全片擦后，每次编译后不重置value    应用场合： 增大编译后下载速度，必须全片擦或调用擦除命令才能重新下载
        /// 默认 flash check
        /// </summary>
        public byte FlashCheckWay;
        /// <summary>
        /// 编译次数
        /// </summary>
        public UInt32 ProgrammeTimes;
        /// <summary>
        /// 程序的校验和
        /// </summary>
        public UInt16 SumValueOfProgram;
        /// <summary>
        /// 程序经过AES加密后的校验和
        /// </summary>
        public UInt16 SumValueOfProgramAESSecure;

        /// <summary>
        /// Arrays get fixed lengths and start zero-filled, so unused trailing name chars stay '\0'.
        /// </summary>
        public char[] FileName = new char[34];

        public byte[] OptionByte = new byte[20];

        /// <summary>
        /// The Res-named fields are not touched in this class and remain zero.
        /// </summary>
        public byte Res0;
        public byte Res1;
        public byte Res2;
        public byte Res3;
        public byte Res4;
        public byte Res5;
        public byte OptionBytesFunction;
        /// <summary>
        /// STM8固件配置
        /// bit0 是否使能启动延时操作
        /// bit1 设备什么时候重启   0代表热启动设备,  1代表冷重启
        /// bit2 启动二阶段延时快操作,则固件跳转值 (0x8000+0x1000)地址处开始执行,否则跳转值 (0x8000)地址处开始执行
        /// bit3 是否使能固件跳转前查看用户是否有按键操作
        /// bit4 固件启动首先进入什么模式  0代表进入Update 模式, 1代表进入Flash模式
        /// </summary>
        public byte STM8_CFG;
        /// <summary>
        /// 用户应用程序在stm8 flash中的起始地址
        /// </summary>
        public UInt32 ProgramStartAddress_STM8;
        /// <summary>
        /// 用户应用程序在stm8 flash中的校验和
        /// </summary>
        public UInt16 SumValueOfProgram_STM8;
        /// <summary>
        /// 程序经过AES加密后的校验和
        /// </summary>
        public UInt16 SumValueOfProgramAESSecure_STM8;
        /// <summary>
        /// 用户应用程序在stm8 flash中的大小
        /// </summary>
        public UInt32 ProgramSize_STM8;
        /// <summary>
        /// rolling 功能
        /// bit0  0=不使能 1=使能
        /// bit1  数据大小端选择 0=小端rolling 1=大端rolling
        /// </summary>
        public byte RollingCodeFunction;
        /// <summary>
        /// rolling code 在w25q中的存储起始地址
        /// </summary>
        public UInt32 RollingCodeStartAddress; 
        /// <summary>
        /// rolling code 初始值（4byte）
        /// </summary>
        public UInt32 RollingCodeStartValue;
        /// <summary>
        /// rolling步进值
        /// </summary>
        public UInt32 RollingCodeStepValue;
        /// <summary>
        /// rolling code 数据的大小端模式（stm8是大端，yc2700是小端）
        /// <para>== 1 大端 rolling</para>
        /// <para>== 0 小端 rolling</para>
        /// </summary>
        public byte RollingCodeEndianMode;

        public byte Res6;
        public byte Res7;
        public byte Res8;
        public byte[] Res9 = new byte[9];

        /// <summary>
        /// This is one byte, unlike the 16-bit sums above, so any total stored here wraps at 256.
        /// </summary>
        public byte SumValue;
        public byte[] Res10 = new byte[127];

        /// <summary>
        /// This is a 256-byte buffer whose read position pRead starts at 0. pRead is UInt16, so
        /// code using it must keep it below sendBuf.Length itself.
        /// </summary>
        public byte[] sendBuf = new byte[256];
        public UInt16 pRead = 0;
        

        /// <summary>
        /// Leaves every field at its default: numbers zero, arrays zero-filled. Status 0 already
        /// means valid, but the defaults named in the field comments (hot reset, erase 2k7, flash
        /// check) are not applied here.
        /// </summary>
        public FileInfo_Class()
        {

        }
    }
}
