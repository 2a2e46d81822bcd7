using System;

namespace ComRecvStruct
{
    /// <summary>
    /// 接收环形缓冲区: 收到的字节写在 pWrite, 处理函数从 pRead 读出 MinLen 字节长的整帧,
    /// 两个指针都按 MaxLength 回绕.
    /// </summary>
    class ComRecv_Class
    {
        /// <summary>
        /// 环形缓冲区长度, 正常通信与升级通信共用同一长度
        /// </summary>
        public readonly UInt16 MaxLength = 1024;
        /// <summary>
        /// 一帧的长度
        /// </summary>
        public readonly UInt16 MinLen;
        public byte[] ComRecvBuf;
        public UInt16 pWrite = 0;
        public UInt16 pRead = 0;

        public ComRecv_Class(UInt16 frameLength)
        {
            MinLen = frameLength;
            ComRecvBuf = new byte[MaxLength];
        }
    }
}
