/*
 * Computes a 16-bit CRC over the first Length bytes of a buffer, one byte at a time, low bit
 * first, using the reflected polynomial 0xA001, a start value of 0xFFFF and no final XOR, which
 * are the CRC-16/MODBUS parameters.
 */
using System;

namespace CRC16
{
    class CRC16
    {
        ///****************************************************************
        ///* Name         : CRC16_OfCalculate                             *
        ///* Description  :                                               * 
        ///* Input        : *Databuf - Data buffer for calculate          * 
        ///*                Length   - Length of data for calculate       * 
        ///* Output       : CRC16Value             -  CRC16 value         * 
        ///****************************************************************
        public static UInt16 CRC16_OfCalculate(byte[] Databuf, Int32 Length)
        {
            byte ii = 0;
            Int32 Index = 0;
            UInt16 CRC16Value = 0xFFFF;
            // A Length of zero or less returns 0xFFFF, and a Length larger than the buffer throws
            // IndexOutOfRangeException.
            while (Length > 0)
            {  
                Length--;
                CRC16Value ^= Databuf[Index];    
                Index++;
                for(ii=0;ii<8;ii++)
                {
                    // An odd value means a 1 bit is shifted out, so the polynomial is XORed in.
                    if ((CRC16Value % 2) == 1) CRC16Value = (UInt16)((CRC16Value >> 1) ^ 0xA001);    
                    else CRC16Value >>= 1;
                }
            }
            return (CRC16Value);
        }

    }
}
