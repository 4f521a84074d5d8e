/*
 * Splits a buffer of records, each with a 36-byte header beginning with the ASCII tag "PTMF", into
 * frames. Both ReadFrame methods scan byte by byte for the tag, read the header fields and then
 * jump past the record's payload. Records of kind 0x41 are concatenated into one byte array that
 * is returned, and every other kind becomes a VideoFrame added to the caller's list, which is
 * cleared first. ReadFrame_Convert also drops any non-0x41 record whose payload doesn't begin 00
 * 00 00 01 and hands back the rest of the buffer from that header on. Any exception ends the scan
 * silently and keeps what was already collected.
 */
using System.Collections.Generic;

namespace VideoPlayer
{
    public class VideoDecode
    {
        public static byte[] Annex_B_startCode = { 0x00, 0x00, 0x00, 0x01 };
        public static byte[] VPS_Code = { 0x00, 0x00, 0x00, 0x01, 0x40, 0x01 };
        public static byte[] SPS_Code = { 0x00, 0x00, 0x00, 0x01, 0x42, 0x01 };
        public static byte[] PPS_Code = { 0x00, 0x00, 0x00, 0x01, 0x44, 0x01 };
        public static byte[] SEI_Code = { 0x00, 0x00, 0x00, 0x01, 0x4e, 0x01 };
        public static byte[] IDR_Code = { 0x00, 0x00, 0x00, 0x01, 0x26, 0x01 };
        public static byte[] Pf_Code = { 0x00, 0x00, 0x00, 0x01, 0x02, 0x01 };


        /// <summary>
        /// Header size: payloads of non-0x41 records start this many bytes after the tag.
        /// </summary>
        private int videoHeadlen = 36;
        /// <summary>
        /// Payloads of 0x41 records start 4 bytes later and are read as len − 4 bytes, so they end
        /// where a payload of len after a 36-byte header would.
        /// </summary>
        private int audioHeadlen = 40;
        public VideoDecode()
        {


        }



        public byte[] ReadFrame(byte[] secdata, ref List<VideoFrame> secList)
        {
            // Returned unchanged if no 0x41 record is found; the first such record replaces this
            // array rather than being appended to it.
            byte[] audioData = new byte[10];
            secList.Clear();
            bool isHead = true;
            try
            {
                // Stops 36 bytes before the end, so a tag that starts within the last 36 bytes is
                // never examined.
                for (int i = 0; i < secdata.Length - videoHeadlen; i++)
                {
                    byte[] tag = GlobalVar.BytesSpliter(secdata, i, 4);
                    if (System.Text.Encoding.ASCII.GetString(tag) == "PTMF")
                    {

                        int fillLen = secdata[i + 4];
                        int frameKind = secdata[i + 5];
                        byte channel = secdata[i + 6];
                        byte frameRate = secdata[i + 7];

                        int no = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(secdata, i + 12, 4));
                        int len = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(secdata, i + 24, 4));

                        // The length field at offset 24 includes the fill bytes; after this line,
                        // len counts only the payload.
                        len -= fillLen;

                        if (frameKind == 0X41)
                        {
                            if (isHead)
                            {
                                audioData = GlobalVar.BytesSpliter(secdata, i + audioHeadlen, len - 4);
                                isHead = false;
                            }
                            else
                            {
                                byte[] pcmdata = GlobalVar.BytesSpliter(secdata, i + audioHeadlen, len - 4);
                                audioData = GlobalVar.BytesSplicer(audioData, pcmdata);
                            }
                        }
                        else
                        {
                            VideoFrame vFrame = new VideoFrame();
                            vFrame.frame = GlobalVar.BytesSpliter(secdata, i + videoHeadlen, len);
                            if (frameKind == 0X49)
                            {
                                vFrame.frameType = 1;
                            }
                            else
                            {
                                vFrame.frameType = 0;
                            }

                            byte[] width = GlobalVar.BytesSpliter(secdata, i + 8, 2);
                            byte[] height = GlobalVar.BytesSpliter(secdata, i + 10, 2);
                            byte[] date = GlobalVar.BytesSpliter(secdata, i + 16, 8);
                            byte[] pts = GlobalVar.BytesSpliter(secdata, i + 28, 8);

                            vFrame.fillLen = fillLen;
                            vFrame.channel = channel;
                            vFrame.frameRate = frameRate;
                            vFrame.frameWidth = GlobalVar.BytesIntToInt32(width);
                            vFrame.frameHeight = GlobalVar.BytesIntToInt32(height);
                            vFrame.frameNo = no;

                            for (int j = 0; j < 6; j++)
                            {
                                // The six byte values are joined as decimal text with no
                                // separator; for example, bytes 1, 23 and 4 give "1234".
                                vFrame.Date += date[j].ToString();
                            }
                            vFrame.RecType = date[6];
                            vFrame.Padding = date[7];
                            vFrame.dataLen = len;
                            vFrame.pts = GlobalVar.BytesIntToInt64(pts);

                            secList.Add(vFrame);
                        }

                        // Together with the loop's i++ this advances 36 + len + fillLen, which is
                        // a header plus the length field's full count. For example, fillLen 4 and
                        // a length field of 100 give len 96, and the next scan starts 136 bytes
                        // after the tag.
                        i = i + len + fillLen + 35;

                    }
                }
            }
            catch (System.Exception)
            {

            }
            return audioData;
        }

        public byte[] ReadFrame_Convert(byte[] secdata, ref List<VideoFrame> secList, out byte[] remainData)
        {
            byte[] audioData = new byte[10];
            // Same header walk as ReadFrame; the only difference is the payload check below.
            secList.Clear();
            bool isHead = true;
            remainData = null;
            try
            {
                for (int i = 0; i < secdata.Length - videoHeadlen; i++)
                {
                    byte[] tag = GlobalVar.BytesSpliter(secdata, i, 4);
                    if (System.Text.Encoding.ASCII.GetString(tag) == "PTMF")
                    {

                        int fillLen = secdata[i + 4];
                        int frameKind = secdata[i + 5];
                        byte channel = secdata[i + 6];
                        byte frameRate = secdata[i + 7];

                        int no = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(secdata, i + 12, 4));
                        int len = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(secdata, i + 24, 4));

                        len -= fillLen;

                        if (frameKind == 0X41)
                        {
                            if (isHead)
                            {
                                audioData = GlobalVar.BytesSpliter(secdata, i + audioHeadlen, len - 4);
                                isHead = false;
                            }
                            else
                            {
                                byte[] pcmdata = GlobalVar.BytesSpliter(secdata, i + audioHeadlen, len - 4);
                                audioData = GlobalVar.BytesSplicer(audioData, pcmdata);
                            }
                        }
                        else
                        {
                            bool isWholeFrame = true;
                            VideoFrame vFrame = new VideoFrame();
                            vFrame.frame = GlobalVar.BytesSpliter(secdata, i + videoHeadlen, len);

                            // A payload that doesn't start with these four bytes is left out of
                            // secList, and remainData gets every byte from its header to the end
                            // of the buffer. A later such record overwrites remainData, and it
                            // stays null if none is found.
                            if (!(vFrame.frame[0] == 0X00 && vFrame.frame[1] == 0X00 && vFrame.frame[2] == 0X00 && vFrame.frame[3] == 0X01))
                            {
                                remainData = new byte[secdata.Length - i];
                                System.Array.Copy(secdata, i, remainData, 0, secdata.Length - i);
                                isWholeFrame = false;
                            }

                            if (frameKind == 0X49)
                            {
                                vFrame.frameType = 1;
                            }
                            else
                            {
                                vFrame.frameType = 0;
                            }

                            byte[] width = GlobalVar.BytesSpliter(secdata, i + 8, 2);
                            byte[] height = GlobalVar.BytesSpliter(secdata, i + 10, 2);
                            byte[] date = GlobalVar.BytesSpliter(secdata, i + 16, 8);
                            byte[] pts = GlobalVar.BytesSpliter(secdata, i + 28, 8);

                            vFrame.fillLen = fillLen;
                            vFrame.channel = channel;
                            vFrame.frameRate = frameRate;
                            vFrame.frameWidth = GlobalVar.BytesIntToInt32(width);
                            vFrame.frameHeight = GlobalVar.BytesIntToInt32(height);
                            vFrame.frameNo = no;

                            for (int j = 0; j < 6; j++)
                            {
                                vFrame.Date += date[j].ToString();
                            }
                            vFrame.RecType = date[6];
                            vFrame.Padding = date[7];
                            vFrame.dataLen = len;
                            vFrame.pts = GlobalVar.BytesIntToInt64(pts);

                            // Header fields are still parsed for a dropped frame, but the object
                            // is then discarded.
                            if (isWholeFrame)
                            {
                                secList.Add(vFrame);
                            }

                        }

                        i = i + len + fillLen + 35;

                    }
                }
            }
            catch (System.Exception)
            {

            }
            return audioData;
        }
    }
}
