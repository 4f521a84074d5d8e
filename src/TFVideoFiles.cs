/*
 * Loads the TF card's file-system metadata into GlobalVar.fss when the object is built. The root
 * file gives block ranges and the record counts of two index files. The video and picture index
 * files are then parsed as fixed 32-byte records followed by 256 heads of 4096 bytes each. Records
 * that pass their checksum and have a nonzero length go into GlobalVar.vidRecordList or
 * picRecordList, and video ones are also filed into a Year/Month/Day tree that GetVideoNames reads
 * back. For each index, the valid head whose last written record has the newest timestamp becomes
 * the current head and record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace VideoPlayer
{
    public class TFVideoFiles
    {
        /// <summary>
        /// Scratch index reused by both head loops; it holds the slot just before a head's
        /// u32StreamIndexHead.
        /// </summary>
        private int nRecord;                    //记录环形记录队列某条记录

        /// <summary>
        /// Running maximum timestamp during the head scans; it is reset to 0 between the video and
        /// picture passes so picture timestamps are never compared against video ones.
        /// </summary>
        private UInt64 unMaxTimeStamp = 0;

        /// <summary>
        /// Both passes write max_nHead and max_nRecord, so after rootfAnalysis they hold the
        /// picture result if any picture head qualified, otherwise the video result.
        /// </summary>
        private int max_nHead = 0;             //记录当前最近一次系统图片写入的记录头
        private int max_nRecord = 0;           //记录当前最近一次系统图片写入位置

        private int fileIndex;
        private const int blockFileLength = 134217728;
        private int cur_file_offset;
        private byte[] videoData;
        private int indexx;

        /// <summary>
        /// The 32 KB size is not a limit: rootfAnalysis replaces this array with the whole file
        /// returned by File.ReadAllBytes.
        /// </summary>
        private byte[] rootfileData = new byte[32 * 1024];        //根文件系统

        /// <summary>
        /// Like rootfileData, both index buffers are replaced by full file reads, so their initial
        /// 1 MB size does not bound the file.
        /// </summary>
        private byte[] picindexdata = new byte[1024 * 1024];      //图片索引文件
        private byte[] vidindexdata = new byte[1024 * 1024];      //视频索引文件

        /// <summary>
        /// One entry per year from 1900 to 2100, so a year's bucket is Years[year - 1900]; a year
        /// outside that range indexes past the list and throws.
        /// </summary>
        public List<Year> Years = new List<Year>();

        /// <summary>
        /// Builds the 201 × 12 × 31 tree before parsing, because AddVideoName files records into it
        /// during rootfAnalysis. Parse failures are caught inside rootfAnalysis, so construction
        /// completes with whatever was loaded before the failure.
        /// </summary>
        public TFVideoFiles()
        {
            for (int i = 0; i < 201; i++)
            {
                Years.Add(new Year(1900 + i));
            }
            rootfAnalysis();
        }
        private void rootfAnalysis()
        {
            try
            {
                // The root structure spans the first 512 bytes: a 32-byte path name, fields at
                // offsets 32 to 79, then 432 version bytes from 80. rootfIndex stays 0, so every
                // offset is absolute.
                rootfileData = File.ReadAllBytes(GlobalVar.rootfileurl);
                int rootfIndex = 0;
                for (int i = 0; i < 32; i++)
                {
                    // Each byte becomes one char directly, with no text decoding.
                    GlobalVar.fss.rootf.pathname[i] = (char)rootfileData[i + rootfIndex];
                }

                GlobalVar.fss.rootf.i32BlockSize = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 32 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32TotalSize = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 36 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32PicDatStartBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 40 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32PicDatEndBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 44 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32PicDatCurBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 48 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32VidDatStartBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 52 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32VidDatEndBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 56 + rootfIndex, 4));
                GlobalVar.fss.rootf.i32VidDatCurBlockID = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 60 + rootfIndex, 4));

                GlobalVar.fss.rootf.ucCurPicIndexFS = rootfileData[64 + rootfIndex];
                GlobalVar.fss.rootf.ucCurVidIndexFS = rootfileData[65 + rootfIndex];

                GlobalVar.fss.rootf.u8Pad0 = GlobalVar.BytesSpliter(rootfileData, 66 + rootfIndex, 2);
                GlobalVar.fss.rootf.u16Checksum = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 68 + rootfIndex, 2));
                GlobalVar.fss.rootf.ucStatus = rootfileData[70 + rootfIndex];
                GlobalVar.fss.rootf.u8Pad1 = GlobalVar.BytesSpliter(rootfileData, 71 + rootfIndex, 1);
                // These two counts size the record arrays and bound the record loops below; they
                // are cast from the signed result of BytesIntToInt32.
                GlobalVar.fss.rootf.u32MaxPicIndex = (UInt32)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 72 + rootfIndex, 4));
                GlobalVar.fss.rootf.u32MaxVidIndex = (UInt32)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(rootfileData, 76 + rootfIndex, 4));
                GlobalVar.fss.rootf.u8Version = GlobalVar.BytesSpliter(rootfileData, 80 + rootfIndex, 432);

                // checkIndexSize throws before any record is read if the file is too small for
                // u32MaxVidIndex records plus 256 heads, which sends control to the catch below.
                vidindexdata = File.ReadAllBytes(GlobalVar.vidindexurl);
                checkIndexSize(vidindexdata, GlobalVar.fss.rootf.u32MaxVidIndex);
                GlobalVar.fss.vidindex = new stGxxbfs_vidinx();
                // The records and heads are filled slot by slot in the loops below, so both arrays
                // must be allocated first.
                GlobalVar.fss.vidindex.stIndexRecord = new stGxxbfs_Index_record[GlobalVar.fss.rootf.u32MaxVidIndex];
                GlobalVar.fss.vidindex.stIndexHead = new stGxxbfs_Index_head[256];

                picindexdata = File.ReadAllBytes(GlobalVar.picindexurl);
                checkIndexSize(picindexdata, GlobalVar.fss.rootf.u32MaxPicIndex);
                GlobalVar.fss.picindex = new stGxxbfs_picinx();
                GlobalVar.fss.picindex.stIndexRecord = new stGxxbfs_Index_record[GlobalVar.fss.rootf.u32MaxPicIndex];
                GlobalVar.fss.picindex.stIndexHead = new stGxxbfs_Index_head[256];
                // indexOffset walks the video index file in 32-byte steps, so record i starts at
                // byte i * 32.
                int indexOffset = 0;
                for (int i = 0; i < (long)GlobalVar.fss.rootf.u32MaxVidIndex; i++)             //填充视频索引记录
                {
                    GlobalVar.fss.vidindex.stIndexRecord[i].u64StreamDataOffset = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, indexOffset, 8));
                    GlobalVar.fss.vidindex.stIndexRecord[i].u32TimeStamp = (uint)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 8 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexRecord[i].i32StreamDataLength = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 12 + indexOffset, 4));
                    // Byte 16 packs four fields, split by position in its 8-character binary
                    // string: characters 0–1 give status, 2 data type, 3 the I-frame flag, and 4–7
                    // the channel. For "01101010" that gives status 1, data type 1, flag 0 and
                    // channel 10.
                    string bit = GlobalVar.IntToBinaryString(vidindexdata[16 + indexOffset], 8);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u2Status = Convert.ToByte(bit.Substring(0, 2), 2);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u1DataType = Convert.ToByte(bit.Substring(2, 1), 2);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u1IFramFlag = Convert.ToByte(bit.Substring(3, 1), 2);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u4Channel = Convert.ToByte(bit.Substring(4, 4), 2);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u8TriggerType = vidindexdata[17 + indexOffset];
                    GlobalVar.fss.vidindex.stIndexRecord[i].u16AlarmType = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 18 + indexOffset, 2));
                    GlobalVar.fss.vidindex.stIndexRecord[i].u8Pad = GlobalVar.BytesSpliter(vidindexdata, 20 + indexOffset, 10);
                    GlobalVar.fss.vidindex.stIndexRecord[i].u16Checksum = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 30 + indexOffset, 2));

                    // Value keeps the raw 32 bytes so the checksum can be recomputed here and
                    // again when a head points at this record.
                    GlobalVar.fss.vidindex.stIndexRecord[i].Value = GlobalVar.BytesSpliter(vidindexdata, indexOffset, 32);
                    GlobalVar.fss.vidindex.stIndexRecord[i].dttag = GlobalVar.GetDateTime(GlobalVar.fss.vidindex.stIndexRecord[i].u32TimeStamp);

                    indexOffset = indexOffset + 32;
                    // The checksum covers the first 30 bytes (Length - 2) and is compared with the
                    // value stored at offset 30. Records that fail it, or have a zero stream
                    // length, stay in stIndexRecord but are neither listed nor filed by date.
                    if (GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.vidindex.stIndexRecord[i].Value, GlobalVar.fss.vidindex.stIndexRecord[i].Value.Length - 2) == GlobalVar.fss.vidindex.stIndexRecord[i].u16Checksum && GlobalVar.fss.vidindex.stIndexRecord[i].i32StreamDataLength != 0)
                    {
                        GlobalVar.vidRecordList.Add(GlobalVar.fss.vidindex.stIndexRecord[i]);
                        // AddVideoName indexes the tree by year, month and day, so a timestamp
                        // whose date falls outside 1900–2100 throws and ends the whole analysis in
                        // the catch.
                        AddVideoName(GlobalVar.GetDateTime(GlobalVar.fss.vidindex.stIndexRecord[i].u32TimeStamp), GlobalVar.fss.vidindex.stIndexRecord[i]);
                    }
                }

                // indexOffset is not reset, because the heads start directly after the last
                // record. The same offset runs on from the record area into the head area.
                for (int i = 0; i < GlobalVar.fss.vidindex.stIndexHead.Length; i++)            //填充视频索引头
                {
                    // Each head spans 4096 bytes: 64 bytes of fields, then 4032 bytes of padding
                    // kept in u32Pad1.
                    GlobalVar.fss.vidindex.stIndexHead[i].u64StreamDataHead = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, indexOffset, 8));
                    GlobalVar.fss.vidindex.stIndexHead[i].u64StreamDataTail = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 8 + indexOffset, 8));
                    GlobalVar.fss.vidindex.stIndexHead[i].u64StreamDataMaxOffset = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 16 + indexOffset, 8));
                    GlobalVar.fss.vidindex.stIndexHead[i].i32StreamDataMinOffset = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 24 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexHead[i].i32StreamType = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 28 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexHead[i].u32Pad0 = GlobalVar.BytesSpliter(vidindexdata, 32 + indexOffset, 16);
                    GlobalVar.fss.vidindex.stIndexHead[i].u32StreamIndexHead = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 48 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexHead[i].u32StreamIndexTail = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 52 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexHead[i].nChecksum = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(vidindexdata, 56 + indexOffset, 2));
                    GlobalVar.fss.vidindex.stIndexHead[i].u8Pad0 = GlobalVar.BytesSpliter(vidindexdata, 58 + indexOffset, 2);
                    GlobalVar.fss.vidindex.stIndexHead[i].u32WriteCount = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(vidindexdata, 60 + indexOffset, 4));
                    GlobalVar.fss.vidindex.stIndexHead[i].u32Pad1 = GlobalVar.BytesSpliter(vidindexdata, 64 + indexOffset, 4032);

                    GlobalVar.fss.vidindex.stIndexHead[i].Value = GlobalVar.BytesSpliter(vidindexdata, indexOffset, 64);

                    // The head checksum covers the first 0x38 (56) bytes, which are the fields
                    // before nChecksum at offset 56; a head that fails it is skipped entirely.
                    if (GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.vidindex.stIndexHead[i].Value, 0x38) == GlobalVar.fss.vidindex.stIndexHead[i].nChecksum)
                    {
                        // u32StreamIndexHead points one past the newest record, so the newest is
                        // one slot back, and a head of 0 wraps to the last slot of the ring. With
                        // u32MaxVidIndex 1000, a head of 0 gives record 999 and a head of 5 gives
                        // record 4.
                        nRecord = (int)GlobalVar.fss.vidindex.stIndexHead[i].u32StreamIndexHead;
                        nRecord--;
                        if (nRecord < 0)
                        {
                            nRecord = (int)GlobalVar.fss.rootf.u32MaxVidIndex - 1;
                        }
                        // The bounds test covers head values beyond the record count, and the
                        // record must also pass its own checksum. Unlike the picture pass, a zero
                        // stream length is accepted here.
                        if (nRecord >= 0 && nRecord < GlobalVar.fss.vidindex.stIndexRecord.Length && GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.vidindex.stIndexRecord[nRecord].Value, GlobalVar.fss.vidindex.stIndexRecord[nRecord].Value.Length - 2) == GlobalVar.fss.vidindex.stIndexRecord[nRecord].u16Checksum)
                        {
                            // The comparison is strictly greater, so when two heads have equal
                            // timestamps the earlier head is kept.
                            if (GlobalVar.fss.vidindex.stIndexRecord[nRecord].u32TimeStamp > unMaxTimeStamp)
                            {
                                unMaxTimeStamp = GlobalVar.fss.vidindex.stIndexRecord[nRecord].u32TimeStamp;
                                max_nRecord = nRecord;
                                max_nHead = i;

                                // cur_vid_index_head and cur_vid_index_record are assigned only
                                // here, so if no head qualifies, this method leaves them as they
                                // were.
                                GlobalVar.fss.cur_vid_index_head = GlobalVar.fss.vidindex.stIndexHead[i];
                                GlobalVar.fss.cur_vid_index_record = GlobalVar.fss.vidindex.stIndexRecord[nRecord];

                            }
                        }
                    }
                    // The step is a full 4096-byte head, not just the 64 bytes parsed.
                    indexOffset = indexOffset + 4096;
                }

                //vidRecordList排序
                GlobalVar.QuickSort(ref GlobalVar.vidRecordList, 0, GlobalVar.vidRecordList.Count - 1);


                // The picture index is a separate buffer, so the offset restarts at 0.
                // unMaxTimeStamp is reset so the newest-picture search starts fresh.
                indexOffset = 0;
                unMaxTimeStamp = 0;
                // Uses the same 32-byte record layout, bit split and checksum rule as the video
                // records.
                for (int i = 0; i < (long)GlobalVar.fss.rootf.u32MaxPicIndex; i++)             //填充图片索引记录
                {
                    GlobalVar.fss.picindex.stIndexRecord[i].u64StreamDataOffset = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, indexOffset, 8));
                    GlobalVar.fss.picindex.stIndexRecord[i].u32TimeStamp = (uint)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 8 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexRecord[i].i32StreamDataLength = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 12 + indexOffset, 4));
                    string bit = GlobalVar.IntToBinaryString(picindexdata[16 + indexOffset], 8);
                    GlobalVar.fss.picindex.stIndexRecord[i].u2Status = Convert.ToByte(bit.Substring(0, 2), 2);
                    GlobalVar.fss.picindex.stIndexRecord[i].u1DataType = Convert.ToByte(bit.Substring(2, 1), 2);
                    GlobalVar.fss.picindex.stIndexRecord[i].u1IFramFlag = Convert.ToByte(bit.Substring(3, 1), 2);
                    GlobalVar.fss.picindex.stIndexRecord[i].u4Channel = Convert.ToByte(bit.Substring(4, 4), 2);
                    GlobalVar.fss.picindex.stIndexRecord[i].u8TriggerType = picindexdata[17 + indexOffset];
                    GlobalVar.fss.picindex.stIndexRecord[i].u16AlarmType = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 18 + indexOffset, 2));
                    GlobalVar.fss.picindex.stIndexRecord[i].u8Pad = GlobalVar.BytesSpliter(picindexdata, 20 + indexOffset, 10);
                    GlobalVar.fss.picindex.stIndexRecord[i].u16Checksum = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 30 + indexOffset, 2));

                    GlobalVar.fss.picindex.stIndexRecord[i].Value = GlobalVar.BytesSpliter(picindexdata, indexOffset, 32);
                    GlobalVar.fss.picindex.stIndexRecord[i].dttag = GlobalVar.GetDateTime(GlobalVar.fss.picindex.stIndexRecord[i].u32TimeStamp);

                    indexOffset = indexOffset + 32;
                    if (GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.picindex.stIndexRecord[i].Value, GlobalVar.fss.picindex.stIndexRecord[i].Value.Length - 2) == GlobalVar.fss.picindex.stIndexRecord[i].u16Checksum && GlobalVar.fss.picindex.stIndexRecord[i].i32StreamDataLength != 0)
                    {
                        // Valid picture records go only to picRecordList; they are not filed by
                        // date and are not sorted here.
                        GlobalVar.picRecordList.Add(GlobalVar.fss.picindex.stIndexRecord[i]);

                    }
                }
                // As with video, indexOffset runs on from the end of the records into the 256
                // heads.
                for (int i = 0; i < GlobalVar.fss.picindex.stIndexHead.Length; i++)            //填充图片索引头
                {
                    GlobalVar.fss.picindex.stIndexHead[i].u64StreamDataHead = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, indexOffset, 8));
                    GlobalVar.fss.picindex.stIndexHead[i].u64StreamDataTail = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 8 + indexOffset, 8));
                    GlobalVar.fss.picindex.stIndexHead[i].u64StreamDataMaxOffset = GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 16 + indexOffset, 8));
                    GlobalVar.fss.picindex.stIndexHead[i].i32StreamDataMinOffset = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 24 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexHead[i].i32StreamType = GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 28 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexHead[i].u32Pad0 = GlobalVar.BytesSpliter(picindexdata, 32 + indexOffset, 16);
                    GlobalVar.fss.picindex.stIndexHead[i].u32StreamIndexHead = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 48 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexHead[i].u32StreamIndexTail = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 52 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexHead[i].nChecksum = (UInt16)GlobalVar.BytesIntToInt32(GlobalVar.BytesSpliter(picindexdata, 56 + indexOffset, 2));
                    GlobalVar.fss.picindex.stIndexHead[i].u8Pad0 = GlobalVar.BytesSpliter(picindexdata, 58 + indexOffset, 2);
                    GlobalVar.fss.picindex.stIndexHead[i].u32WriteCount = (UInt32)GlobalVar.BytesIntToInt64(GlobalVar.BytesSpliter(picindexdata, 60 + indexOffset, 4));
                    GlobalVar.fss.picindex.stIndexHead[i].u32Pad1 = GlobalVar.BytesSpliter(picindexdata, 64 + indexOffset, 4032);

                    GlobalVar.fss.picindex.stIndexHead[i].Value = GlobalVar.BytesSpliter(picindexdata, indexOffset, 64);

                    if (GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.picindex.stIndexHead[i].Value, 0x38) == GlobalVar.fss.picindex.stIndexHead[i].nChecksum)
                    {
                        nRecord = (int)GlobalVar.fss.picindex.stIndexHead[i].u32StreamIndexHead;
                        nRecord--;
                        if (nRecord < 0)
                        {
                            nRecord = (int)GlobalVar.fss.rootf.u32MaxPicIndex - 1;
                        }
                        // Also requires a nonzero stream length, a check the video head pass does
                        // not make.
                        if (nRecord >= 0 && nRecord < GlobalVar.fss.picindex.stIndexRecord.Length && GlobalVar.BLOCKFS_video_checkSum(GlobalVar.fss.picindex.stIndexRecord[nRecord].Value, GlobalVar.fss.picindex.stIndexRecord[nRecord].Value.Length - 2) == GlobalVar.fss.picindex.stIndexRecord[nRecord].u16Checksum && GlobalVar.fss.picindex.stIndexRecord[nRecord].i32StreamDataLength != 0)
                        {
                            if (GlobalVar.fss.picindex.stIndexRecord[nRecord].u32TimeStamp > unMaxTimeStamp)
                            {
                                unMaxTimeStamp = GlobalVar.fss.picindex.stIndexRecord[nRecord].u32TimeStamp;
                                max_nRecord = nRecord;
                                max_nHead = i;

                                // This is the picture counterpart of cur_vid_index_head and
                                // cur_vid_index_record, and it is likewise assigned only when a
                                // head qualifies.
                                GlobalVar.fss.cur_pic_index_head = GlobalVar.fss.picindex.stIndexHead[i];
                                GlobalVar.fss.cur_pic_index_record = GlobalVar.fss.picindex.stIndexRecord[nRecord];

                            }
                        }
                    }
                    indexOffset = indexOffset + 4096;
                }//获取当前图片索引记录
            }
            catch (Exception e)
            {
                // Any exception lands here, whether from a file read, a short index file or an
                // out-of-range date. Fields and lists filled before the failure are kept, and the
                // constructor returns normally. The box offers OK and Cancel, but its result is
                // not read.
                MessageBox.Show("Failed to analyze TF card files, please check if the files are complete!", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                GlobalVar.log.log(e.Message + "\r\n" + e.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Computes the bytes the parsers will read: maxIndex records of 32 bytes plus 256 heads of
        /// 4096 bytes. The sum is taken in long so a large count cannot overflow; for maxIndex 1000
        /// the file needs 32,000 + 1,048,576 = 1,080,576 bytes.
        /// </summary>
        private static void checkIndexSize(byte[] data, UInt32 maxIndex)
        {
            if ((long)maxIndex * 32 + 256L * 4096 > data.Length)
            {
                throw new InvalidDataException("Index file is shorter than the record count in the root file.");
            }
        }

        /// <summary>
        /// Copies the sound bytes into unmanaged memory, passes them to DecodeG711, and sizes the
        /// result from getpcmlength, which is called after decoding. Marshal.Copy then copies
        /// exactly that many bytes from p. Only the input block is released here, and only after
        /// decoding has used it.
        /// </summary>
        private byte[] getpcmData(byte[] sound)
        {
            IntPtr input = GlobalVar.mallocIntPtr(sound);
            IntPtr p = DecodeG711(input);
            int length = getpcmlength();
            byte[] value = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy(p, value, 0, value.Length);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(input);
            return value;
        }

        /// <summary>
        /// Cdecl entry points into native DLLs that take and return raw pointers and integers, so
        /// callers must pass unmanaged memory rather than managed arrays.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("zmConvert.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern Int32 InitPcmEncoder(IntPtr url);
        [System.Runtime.InteropServices.DllImport("zmConvert.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern Int32 EncodePcm(IntPtr url);
        [System.Runtime.InteropServices.DllImport("zmConvert.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern Int32 releasePcmEncoder();

        [System.Runtime.InteropServices.DllImport("G711Decoder.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern IntPtr DecodeG711(IntPtr data);
        [System.Runtime.InteropServices.DllImport("G711Decoder.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int getpcmlength();


        #region 按年月日分割视频文件
        /// <summary>
        /// Year, month and day are calendar values, with months and days starting at 1; for
        /// 2023-05-09 this reads Years[123].Months[4].Days[8]. The day's list is sorted in place on
        /// every call, and the same list object is returned, so callers share and can change it.
        /// </summary>
        public List<stGxxbfs_Index_record> GetVideoNames(int year, int month, int day)
        {
            GlobalVar.QuickSort(ref Years[year - 1900].Months[month - 1].Days[day - 1].VideoFileRecords, 0, Years[year - 1900].Months[month - 1].Days[day - 1].VideoFileRecords.Count - 1);
            return Years[year - 1900].Months[month - 1].Days[day - 1].VideoFileRecords;
        }

        /// <summary>
        /// The date comes from a DateTime, so month and day start at 1, hence the -1. Records are
        /// appended in index-file order and stay unsorted until GetVideoNames sorts them.
        /// </summary>
        private void AddVideoName(DateTime dt, stGxxbfs_Index_record name)
        {
            Years[dt.Year - 1900].Months[dt.Month - 1].Days[dt.Day - 1].VideoFileRecords.Add(name);
        }
        #endregion


        #region 内部类
        /// <summary>
        /// The year field holds the calendar year, and Months always has 12 entries indexed from 0.
        /// </summary>
        public class Year
        {
            public int year;
            public List<Month> Months = new List<Month>();
            public Year(int _year)
            {
                year = _year;
                for (int i = 0; i < 12; i++)
                {
                    Months.Add(new Month(i));
                }
            }
        }

        /// <summary>
        /// The month field holds the 0-based index it was built with (0–11), unlike Year.year,
        /// which holds the calendar year.
        /// </summary>
        public class Month
        {
            public int month;
            public List<Day> Days = new List<Day>();
            public Month(int _mon)
            {
                month = _mon;
                // Every month gets 31 days. Slots for dates that do not exist, such as February
                // 30, stay empty because a DateTime never yields them.
                for (int i = 0; i < 31; i++)
                {
                    Days.Add(new Day(i));
                }
            }
        }

        /// <summary>
        /// The day field holds the 0-based index (0–30). VideoFileRecords collects the valid video
        /// records whose timestamp falls on this date.
        /// </summary>
        public class Day
        {
            public int day;
            public List<stGxxbfs_Index_record> VideoFileRecords = new List<stGxxbfs_Index_record>();
            public Day(int _day)
            {
                day = _day;
            }
        }
        #endregion
    }
}
