/*
 * Plain holder for one video record as VideoDecode fills it: the header fields copied from the
 * record plus the payload bytes in frame.
 */
namespace VideoPlayer
{
    public class VideoFrame
    {
        public byte[] frame { get; set; }
        public int fillLen { get; set; }
        /// <summary>
        /// 1 when the record's kind byte is 0x49, otherwise 0.
        /// </summary>
        public int frameType { get; set; }
        public int channel { get; set; }
        public int frameRate { get; set; }
        public int frameWidth { get; set; }
        public int frameHeight { get; set; }

        public int frameNo { get; set; }

        public string Date { get; set; }

        public int RecType { get; set; }

        public int Padding { get; set; }

        /// <summary>
        /// Payload length with fillLen already subtracted.
        /// </summary>
        public int dataLen { get; set; }

        public ulong pts { get; set; }
    }

    public struct PTM_FRAME_H
    {
        uint frameTag;
        byte fillLen;
        byte frameType;
        byte channel;
        byte frameRate;
        int wWidth;
        int wHeight;
        uint frameNo;
        REC_TIME timeInfo;
        uint dataLen;
        long u64pts;
    }

    public struct REC_TIME
    {
        byte u8Year;
        byte u8Month;
        byte u8Day;
        byte u8Hour;
        byte u8Minute;
        byte u8Sec;
        /// <summary>
        /// Same position in the 8-byte time block as the byte VideoDecode copies into RecType.
        /// </summary>
        byte u8RecType;
        byte u8Padding;
    }
}
