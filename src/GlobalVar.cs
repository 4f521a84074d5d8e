/*
 * Holds the program's shared static state, together with byte, number and time helpers used on its
 * data. The state covers folder and file paths under one root, a 1280x720 frame size, progress and
 * busy flags, a file system object and two lists of index records. The helpers do the following:
 * copy strings or bytes into unmanaged memory, sort index records by stream offset, convert
 * Unix-style seconds to and from DateTime, XOR-checksum a buffer, join and slice byte arrays, and
 * convert between little-endian byte arrays, hex strings and integers. A frame cut by
 * BytesSpliter_Video that runs past the end of its source array is finished by a later
 * BytesSpliter_VideoAdd call on the next array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace VideoPlayer
{
    public class GlobalVar
    {
        public GlobalVar() { }
        /// <summary>
        /// One Log instance that all code can write through.
        /// </summary>
        public static Log log = new Log();

        public static string sdcardUrl = @"E:\SDFile\blockfs\";
        public static string rootfileurl = @"E:\SDFile\blockfs\rootfile";
        public static string picindexurl = @"E:\SDFile\blockfs\picindex";
        public static string vidindexurl = @"E:\SDFile\blockfs\vidindex";
        //视频文件存储路径
        public static string videoFileUrl_h = @"E:\SDFile\blockfs\d";
        public static string videoFileUrl = @"00";      //分控器 + 自动先分配00
        public static string videoFileUrl_tmp = @"-";
        /// <summary>
        /// Default frame size in pixels.
        /// </summary>
        public static int frameWidth = 1280;
        public static int frameHeight = 720;
        //图片文件存储路径
        public static string imageFileUrl_h = @"E:\SDFile\blockfs\d";
        public static string imageFileUrl = @"00";
        public static string imageFileUrl_tmp = @"-";

        /// <summary>
        /// Holds one frame's bytes; nothing here allocates it, so it is null until assigned.
        /// </summary>
        public static byte[] ImageData;         //一帧图片的数组

        public static int analysisProgress = 0;
        public static bool IsGettingVideo = false;
        public static bool IsMouseUpDoing = false;
        public static bool IsGettingNewTimeLine = false;

        public static FileSystemStructure fss = new FileSystemStructure();//文件系统

        /// <summary>
        /// Index records for videos and for pictures; QuickSort orders such a list by
        /// u64StreamDataOffset.
        /// </summary>
        public static List<stGxxbfs_Index_record> vidRecordList = new List<stGxxbfs_Index_record>();
        public static List<stGxxbfs_Index_record> picRecordList = new List<stGxxbfs_Index_record>();//图片所有list

        public static TFVideoFiles tfvf = null;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Int32)")]
        public static IntPtr mallocIntPtr(string strData)
        {
            // Encoding.Default is the system ANSI code page, so characters it cannot encode are
            // replaced. The caller owns the returned block and must release it with
            // Marshal.FreeHGlobal.
            byte[] bytesData = Encoding.Default.GetBytes(strData);
            IntPtr pIntPtr = Marshal.AllocHGlobal(bytesData.Length + 1);
            byte[] zeroBytes = new byte[bytesData.Length + 1];

            // The zero buffer fills the block, one byte longer than the data, so the last byte
            // stays as the terminating null.
            Marshal.Copy(zeroBytes, 0, pIntPtr, zeroBytes.Length);
            Marshal.Copy(bytesData, 0, pIntPtr, bytesData.Length);
            return pIntPtr;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Int32)")]
        public static IntPtr mallocIntPtr(byte[] bytesData)
        {
            // Unlike the string overload, no terminating zero is added: the block is exactly
            // bytesData.Length bytes. The caller frees it with Marshal.FreeHGlobal.
            IntPtr pIntPtr = Marshal.AllocHGlobal(bytesData.Length);
            byte[] zeroBytes = new byte[bytesData.Length];

            Marshal.Copy(zeroBytes, 0, pIntPtr, zeroBytes.Length);
            Marshal.Copy(bytesData, 0, pIntPtr, bytesData.Length);

            bytesData = null;
            return pIntPtr;
        }

        /// <summary>
        /// 快速排序,list: 需要排序的列表
        /// </summary>
        public static void QuickSort(ref List<stGxxbfs_Index_record> list, int left, int right)
        {
            //当list为空或者唯一元素的时候，不需要排序。直接返回。
            if (list == null | list.Count < 2)
            {
                return;
            }
            //首次调用此函数时right传入0；此处根据list的大小设定right值。后续right将不再为0.
            right = right == 0 ? list.Count - 1 : right;

            int i = left, j = right;

            // The inner scans stop at the middle element itself, so i and j stay in range. Trace
            // with offsets [30,10,20]: the pivot is 10, and swapping index 0 and 1 gives
            // [10,30,20]. Recursing on indexes 1 to 2 takes pivot 30 and swaps to [10,20,30].
            // Records with equal offsets may change order.
            var pivot = list[(left + right) / 2];
            while (i <= j)
            {
                while (list[i].u64StreamDataOffset < pivot.u64StreamDataOffset)
                    i++;
                while (pivot.u64StreamDataOffset < list[j].u64StreamDataOffset)
                    j--;

                if (i <= j)
                {
                    var temp = list[i];
                    list[i] = list[j];
                    list[j] = temp;
                    i++;
                    j--;
                }
            }
            if (left < j)
            {
                QuickSort(ref list, left, j);
            }
            if (i < right)
            {
                QuickSort(ref list, i, right);
            }

        }

        public static DateTime GetDateTime(long timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToUniversalTime(new DateTime(1970, 1, 1));
            dtStart = dtStart.ToLocalTime();
            // Appending seven zeros multiplies the seconds by 10,000,000, the number of DateTime
            // ticks in one second. So 1 becomes 10000000 ticks, which is one second after dtStart.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }
        public static int ConvertDateTimeInt(System.DateTime time)
        {

            // The origin is built the same way as in GetDateTime, so
            // GetDateTime(ConvertDateTimeInt(t)) gives back t cut to whole seconds. The cast to
            // int drops any fraction of a second.
            DateTime origin = TimeZone.CurrentTimeZone.ToUniversalTime(new DateTime(1970, 1, 1));
            origin = origin.ToLocalTime();

            return (int)(time - origin).TotalSeconds;

        }
        /// <summary>
        /// Data数组按字节异或校验
        /// </summary>
        public static byte BLOCKFS_video_checkSum(byte[] pData, int nLen)
        {
            byte[] byteData = pData;
            byte sum = 0x00;
            // XORs only the first nLen bytes. For {0x01, 0x03} the result is 0x02; when nLen is 0
            // the result is 0x00.
            for (int i = 0; i < nLen; ++i)
            {
                sum ^= byteData[i];
            }
            return sum;
        }
        /// <summary>
        /// 拼接字符数组
        /// </summary>
        public static byte[] BytesSplicer(List<byte[]> list)
        {
            // An empty list gives null. A single entry is returned as that same array, not a new
            // one. Longer lists are joined from left to right, and each step allocates a new array
            // the size of everything joined so far.
            if (list.Count < 1)
            {
                return null;
            }
            if (list.Count < 2)
            {
                return list[0];
            }
            byte[] result = BytesSplicer(list[0], list[1]);
            for (int i = 2; i < list.Count; i++)
            {
                result = BytesSplicer(result, list[i]);
            }
            return result;
        }
        public static byte[] BytesSplicer(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            Array.Copy(a, result, a.Length);
            Array.Copy(b, 0, result, a.Length, b.Length);
            a = null;
            b = null;
            return result;
        }
        public static byte[] BytesSpliter(byte[] a, int startidx, int length)
        {
            byte[] result = new byte[length];
            // If the range runs past the end of a, the result is all zeros. For example, a.Length
            // 10, startidx 8 and length 4 give four zero bytes.
            if (startidx + length > a.Length)
            {
                return result;
            }
            Array.Copy(a, startidx, result, 0, length);
            return result;
        }
        /// <summary>
        /// 源视频文件截出一段视频帧数据，处理跨片的情况
        /// </summary>
        public static byte[] BytesSpliter_Video(byte[] a, int startidx, int length, ref bool isIntactData, ref int remainStart, ref int remainLen)
        {
            byte[] result = new byte[length];
            if (startidx + length > a.Length)
            {
                // remainStart is the number of bytes already copied, and so is also the index in
                // result where the missing part belongs. remainLen is how many bytes are still
                // missing. With a.Length 10, startidx 7 and length 5, 3 bytes are copied,
                // remainStart is 3 and remainLen is 2.
                remainStart = a.Length - startidx;
                remainLen = length - (a.Length - startidx);
                Array.Copy(a, startidx, result, 0, a.Length - startidx);
                isIntactData = false;
                return result;
            }
            isIntactData = true;
            Array.Copy(a, startidx, result, 0, length);
            return result;
        }
        public static void BytesSpliter_VideoAdd(byte[] a, int startidx, int length, ref byte[] addData, int addStartIndex)
        {
            // If the range does not fit in a, addData is left as it is. Calling with startidx 0,
            // length remainLen and addStartIndex remainStart fills the tail of a
            // BytesSpliter_Video result.
            if (startidx + length > a.Length)
            {
                return;
            }
            Array.Copy(a, startidx, addData, addStartIndex, length);
        }

        /// <summary>
        /// 字节数组长度转成Int
        /// </summary>
        /// <param name="bytes">长度小于4</param>
        /// <returns></returns>
        public static int BytesIntToInt32(byte[] bytes)
        {
            string number = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                // The bytes are read from last to first, so the array is read as little-endian:
                // {0x34, 0x12} gives "1234", which becomes 4660. An empty array gives 0.
                number += bytes[bytes.Length - 1 - i].ToString("X2");
            }
            return HexStringToInt32(number);
        }
        public static UInt64 BytesIntToInt64(byte[] bytes)
        {
            string number = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                number += bytes[bytes.Length - 1 - i].ToString("X2");
            }
            return HexStringToInt64(number);
        }
        public static int HexStringToInt32(string str)
        {
            double num = 0;
            string[] strchar = new string[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                // The string is reversed so that position i holds the digit whose weight is 16^i.
                strchar[str.Length - 1 - i] = str[i].ToString();
            }
            for (int i = 0; i < strchar.Length; i++)
            {
                if (strchar[i] == "a" || strchar[i] == "A")
                {
                    strchar[i] = "10";
                }
                if (strchar[i] == "b" || strchar[i] == "B")
                {
                    strchar[i] = "11";
                }
                if (strchar[i] == "c" || strchar[i] == "C")
                {
                    strchar[i] = "12";
                }
                if (strchar[i] == "d" || strchar[i] == "D")
                {
                    strchar[i] = "13";
                }
                if (strchar[i] == "e" || strchar[i] == "E")
                {
                    strchar[i] = "14";
                }
                if (strchar[i] == "f" || strchar[i] == "F")
                {
                    strchar[i] = "15";
                }

                // Characters other than 0-9 and A-F make Convert.ToInt32 throw a FormatException.
                // For "1A" the sum is 10*1 + 1*16 = 26.
                num += Convert.ToInt32(strchar[i]) * Math.Pow(16, i);
            }
            return (int)num;
        }
        public static UInt64 HexStringToInt64(string str)
        {
            double num = 0;
            string[] strchar = new string[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                strchar[str.Length - 1 - i] = str[i].ToString();
            }
            for (int i = 0; i < strchar.Length; i++)
            {
                if (strchar[i] == "a" || strchar[i] == "A")
                {
                    strchar[i] = "10";
                }
                if (strchar[i] == "b" || strchar[i] == "B")
                {
                    strchar[i] = "11";
                }
                if (strchar[i] == "c" || strchar[i] == "C")
                {
                    strchar[i] = "12";
                }
                if (strchar[i] == "d" || strchar[i] == "D")
                {
                    strchar[i] = "13";
                }
                if (strchar[i] == "e" || strchar[i] == "E")
                {
                    strchar[i] = "14";
                }
                if (strchar[i] == "f" || strchar[i] == "F")
                {
                    strchar[i] = "15";
                }

                // Same digit-by-digit sum as HexStringToInt32, but cast to UInt64 at the end.
                num += Convert.ToInt32(strchar[i]) * Math.Pow(16, i);
            }
            return (UInt64)num;
        }
        /// <summary>
        /// Int转成同长度的字节数组
        /// </summary>
        public static byte[] IntToBytes(int n, int len)
        {
            // The "X" width only pads; if n needs more than 2*len hex digits, the leading ones
            // are cut off here. Negative n gives two's-complement hex. The output is
            // little-endian: IntToBytes(0x1234, 2) gives {0x34, 0x12}.
            string hex = n.ToString("X" + 2 * len);
            hex = hex.Substring(hex.Length - 2 * len);
            byte[] result = new byte[len];
            for (int i = 0; i < result.Length; i++)
            {
                // The pair at position i in hex is stored at index len-1-i, which reverses the
                // byte order.
                result[result.Length - i - 1] = (byte)HexStringToInt32(hex.Substring(2 * i, 2));
            }
            return result;
        }
        /// <summary>
        /// 字节数组转16进制字符
        /// </summary>
        public static string BytesToHexString(byte[] buf)
        {
            string c = "";
            for (int i = 0; i < buf.Length; i++)
            {
                // Every byte, including the last one, is followed by a space, so {0x0A, 0xFF}
                // gives "0A FF ". An empty array gives "".
                c += buf[i].ToString("X2") + " ";
            }
            return c;
        }
        /// <summary>
        /// 整型转位字符
        /// </summary>
        public static string IntToBinaryString(int n, int len)
        {
            // Only pads with zeros on the left, never cuts: (5, 8) gives "00000101". A negative n
            // gives the full 32-bit two's-complement string.
            string c = Convert.ToString(n, 2);
            for (int i = c.Length; i < len; i++)
            {
                c = "0" + c;
            }
            return c;
        }

    }
}
