// Stand-in for the offline programmer that hangs on USB HID (ids 6440 / 1): see the README.
// It answers the program's requests from its own state; it is not the device's firmware.
using System;
using System.Collections.Generic;

namespace UsbHid
{
    /// <summary>
    /// The one programmer attached to this machine. Its state (stored files, bootloader mode)
    /// belongs to the device, so it outlives any UsbHidDevice object.
    /// Requests are 40-byte frames 55 AA cmd ... sum@38 88@39 and are answered with
    /// AA 55 cmd ... sum@38 88@39; in its bootloader the frames are 37 bytes, sum@35 88@36.
    /// A request whose header, sum or trailer is wrong gets no answer.
    /// </summary>
    public static class Programmer
    {
        public const int VendorId = 6440;
        public const int ProductId = 1;
        private const int StoreSize = 16 * 1024 * 1024;
        private const int HeaderSize = 256;
        /// <summary>Error code of command 3's reply to deleting a file number that holds no file.</summary>
        public const ushort NoSuchFile = 1;
        /// <summary>Error code of command 3's reply to an unlock: the stand-in refuses every code.</summary>
        public const ushort UnlockRefused = 2;

        public class StoredFile
        {
            public byte[] Header;
            public byte[] Data;
        }

        public static readonly List<StoredFile> Files = new List<StoredFile>();
        /// <summary>The data bytes of the last firmware upgrade, as the bootloader took them.</summary>
        public static readonly List<byte> UpgradeData = new List<byte>();
        public static bool InBootloader;
        /// <summary>The command byte of the last request it took, answered or not.</summary>
        public static byte LastCommand;

        private static List<byte> header;
        private static List<byte> data;
        private static readonly Random random = new Random();

        internal static List<byte[]> Answer(byte[] request)
        {
            List<byte[]> replies = new List<byte[]>();
            if (InBootloader)
            {
                if (IsValid(request, 37))
                {
                    AnswerBootloader(request, replies);
                }
                return replies;
            }
            if (!IsValid(request, 40))
            {
                return replies;
            }
            LastCommand = request[2];
            switch (request[2])
            {
                case 1:
                    byte[] info = Reply(40, 1, 1);
                    Put(info, 4, (uint)Files.Count, 2);
                    uint free = (uint)(StoreSize - UsedBytes());
                    Put(info, 6, free, 4);
                    Put(info, 10, free, 4);
                    byte[] randomCode = new byte[8];
                    random.NextBytes(randomCode);
                    Array.Copy(randomCode, 0, info, 14, 8);
                    Put(info, 22, 15, 2);      // bootloader V 1.5
                    Put(info, 24, 0x4061, 2);  // app V 4.0.6_r
                    Put(info, 26, 20, 2);      // hardware V 2.0
                    // Bytes 28-29 (functions SWD / SWIN) stay 0: no function is ever unlocked.
                    replies.Add(Seal(info));
                    for (int i = 0; i < Files.Count; i++)
                    {
                        byte[] file = Reply(40, 1, 2);
                        Put(file, 4, (uint)(i + 1), 2);
                        Array.Copy(Files[i].Header, 1, file, 6, 4);
                        Array.Copy(Files[i].Header, 34, file, 10, 20);
                        replies.Add(Seal(file));
                    }
                    break;
                case 2:
                    if (request[3] == 1)
                    {
                        int number = request[4] + (request[5] << 8);
                        if (number < 1 || number > Files.Count)
                        {
                            byte[] error = Reply(40, 3, 0);
                            Put(error, 3, NoSuchFile, 2);
                            replies.Add(Seal(error));
                            break;
                        }
                        Files.RemoveAt(number - 1);
                    }
                    else if (request[3] == 2)
                    {
                        Files.Clear();
                    }
                    else if (request[3] != 3)
                    {
                        break;
                    }
                    replies.Add(Seal(Reply(40, 2, request[3])));
                    break;
                case 3:
                    replies.Add(Seal(Reply(40, 2, 1)));
                    break;
                case 10:
                    // The unlock is the programmer's licence check: the stand-in refuses every code.
                    byte[] refused = Reply(40, 3, 0);
                    Put(refused, 3, UnlockRefused, 2);
                    replies.Add(Seal(refused));
                    break;
                case 5:
                    header = new List<byte>();
                    data = new List<byte>();
                    replies.Add(Seal(Reply(40, 5, 0)));
                    break;
                case 6:
                    if (header != null && header.Count < HeaderSize)
                    {
                        header.AddRange(Payload(request, 4, 32));
                        replies.Add(Seal(Reply(40, 6, 0)));
                    }
                    break;
                case 7:
                    if (header != null && header.Count == HeaderSize)
                    {
                        data.AddRange(Payload(request, 4, 32));
                        replies.Add(Seal(Reply(40, 7, 0)));
                    }
                    break;
                case 8:
                    if (header != null && header.Count == HeaderSize)
                    {
                        Files.Add(new StoredFile { Header = header.ToArray(), Data = data.ToArray() });
                        header = null;
                        replies.Add(Seal(Reply(40, 8, 0)));
                    }
                    break;
                case 9:
                    InBootloader = true;
                    break;
            }
            return replies;
        }

        private static void AnswerBootloader(byte[] request, List<byte[]> replies)
        {
            switch (request[2])
            {
                case 0:
                    UpgradeData.Clear();
                    break;
                case 1:
                    UpgradeData.AddRange(Payload(request, 3, 32));
                    break;
                case 2:
                    InBootloader = false;
                    break;
                default:
                    return;
            }
            replies.Add(Seal(Reply(37, request[2], 0)));
        }

        private static int UsedBytes()
        {
            int used = 0;
            foreach (StoredFile file in Files)
            {
                used += file.Header.Length + file.Data.Length;
            }
            return used;
        }

        private static bool IsValid(byte[] frame, int length)
        {
            return frame != null && frame.Length >= length && frame[0] == 0x55 && frame[1] == 0xAA
                && frame[length - 1] == 0x88 && Sum(frame, length - 2) == frame[length - 2];
        }

        private static byte[] Payload(byte[] frame, int start, int count)
        {
            byte[] bytes = new byte[count];
            Array.Copy(frame, start, bytes, 0, count);
            return bytes;
        }

        private static byte[] Reply(int length, byte command, byte sub)
        {
            byte[] frame = new byte[length];
            frame[0] = 0xAA;
            frame[1] = 0x55;
            frame[2] = command;
            frame[3] = sub;
            frame[length - 1] = 0x88;
            return frame;
        }

        private static byte[] Seal(byte[] frame)
        {
            frame[frame.Length - 2] = Sum(frame, frame.Length - 2);
            return frame;
        }

        private static void Put(byte[] frame, int at, uint value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                frame[at + i] = (byte)(value >> (8 * i));
            }
        }

        private static byte Sum(byte[] frame, int count)
        {
            byte sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += frame[i];
            }
            return sum;
        }
    }
}
