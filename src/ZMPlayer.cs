using System;


namespace VideoPlayer
{
    /// <summary>
    /// Array members are references and start as null; the byte counts in the comments are not
    /// enforced by the type, so each array must be allocated to its size before use. Copying the
    /// struct shares those arrays.
    /// </summary>
    public struct stGxxbfs_Index_record
    {
        /// <summary>
        /// 流数据指向
        /// </summary>
        public UInt64 u64StreamDataOffset;
        /// <summary>
        /// 时间戳
        /// </summary>
        public UInt32 u32TimeStamp;
        /// <summary>
        /// 流数据大小
        /// </summary>
        public Int32 i32StreamDataLength;
        /// <summary>
        ///  数据状态            	
        /// </summary>
        public byte u2Status;

        /// <summary>
        /// I帧标志
        /// </summary>
        public byte u1IFramFlag;
        /// <summary>
        /// 数据类型              
        /// </summary>
        public byte u1DataType;
        /// <summary>
        /// 视频通道                   
        /// </summary>
        public byte u4Channel;
        /// <summary>
        /// 录像触发类型 
        /// </summary>
        public byte u8TriggerType;
        /// <summary>
        /// 报警信号类型 
        /// </summary>
        public ushort u16AlarmType;
        /// <summary>
        ///  其它             
        /// </summary>
        public byte[] u8Pad;
        /// <summary>
        /// 校验和                      
        /// </summary>
        public ushort u16Checksum;

        /// <summary>
        /// 256字节，便于GXX_DataIndex_Record作为块读取
        /// </summary>
        public byte[] Value;
        public DateTime dttag;
    }

    /// <summary>
    /// Holds the head both as separate fields and as raw Value bytes; nothing here keeps the two in
    /// step, so a change to one has to be carried to the other by hand.
    /// </summary>
    public struct stGxxbfs_Index_head
    {
        /// <summary>
        /// 码流数据文件指针头位置
        /// </summary>
        public UInt64 u64StreamDataHead;
        /// <summary>
        /// 码流数据文件指针尾位置
        /// </summary>
        public UInt64 u64StreamDataTail;
        /// <summary>
        /// 码流数据文件分区文件最大偏移量
        /// </summary>
        public UInt64 u64StreamDataMaxOffset;
        /// <summary>
        /// 码流数据文件分区文件最小偏移量
        /// </summary>
        public Int32 i32StreamDataMinOffset;
        /// <summary>
        /// 数据文件类型                                
        /// </summary>
        public Int32 i32StreamType;
        /// <summary>
        /// 预留
        /// </summary>
        public byte[] u32Pad0; //4字节

        /// <summary>
        /// 码流索引文件指针头字端
        /// </summary>
        public UInt32 u32StreamIndexHead;
        /// <summary>
        /// 码流索引文件指针尾字端
        /// </summary>
        public UInt32 u32StreamIndexTail;
        /// <summary>
        /// 校验和
        /// </summary>
        public UInt16 nChecksum;
        /// <summary>
        /// 其他
        /// </summary>
        public byte[] u8Pad0; //10字节
        /// <summary>
        /// 对索引文件写次数
        /// </summary>
        public UInt32 u32WriteCount;
        /// <summary>
        /// 预留
        /// </summary>
        public byte[] u32Pad1; //4字节

        /// <summary>
        /// 228字节，便于与256字节一起组成GXX_DataIndex_Head
        /// </summary>
        public byte[] Value;

    }

    /// <summary>
    /// pathname is a char array and a C# char is two bytes, so turning it into or out of its
    /// 256-byte form needs an explicit one-byte-per-character encoding.
    /// </summary>
    public struct stBlock_Rootfs
    {
        /// <summary>
        /// 存放设备映射文件名
        /// </summary>
        public char[] pathname;//占256字节
        /// <summary>
        /// 文件块大小
        /// </summary>
        public Int32 i32BlockSize;
        /// <summary>
        /// 文件块总大小
        /// </summary>
        public Int32 i32TotalSize;
        /// <summary>
        /// 图片资料数据文件块保留的开始块号
        /// </summary>
        public Int32 i32PicDatStartBlockID;
        /// <summary>
        /// 图片资料数据文件块保留的结束块号
        /// </summary>
        public Int32 i32PicDatEndBlockID;
        /// <summary>
        /// 图片资料数据文件的当前使用块号
        /// </summary>
        public Int32 i32PicDatCurBlockID;
        /// <summary>
        /// 视频资料数据文件保留开始使用块
        /// </summary>
        public Int32 i32VidDatStartBlockID;
        /// <summary>
        /// 视频资料数据文件保留结束使用块
        /// </summary>
        public Int32 i32VidDatEndBlockID;
        /// <summary>
        /// 视频资料数据文件的当前使用块号  
        /// </summary>
        public Int32 i32VidDatCurBlockID;
        /// <summary>
        /// 图片文件块文件名后缀索引
        /// </summary>
        public byte ucCurPicIndexFS;
        /// <summary>
        /// 视频文件块文件名后缀索引
        /// </summary>
        public byte ucCurVidIndexFS;
        /// <summary>
        /// 预留
        /// </summary>
        public byte[] u8Pad0;//占236字节
        /// <summary>
        /// 校验
        /// </summary>
        public ushort u16Checksum;
        /// <summary>
        /// 操作状态
        /// </summary>
        public byte ucStatus;
        /// <summary>
        /// 预留
        /// </summary>
        public byte[] u8Pad1;
        /// <summary>
        /// 预留
        /// </summary>
        public UInt32 u32MaxPicIndex;
        /// <summary>
        /// 预留
        /// </summary>
        public UInt32 u32MaxVidIndex;
        /// <summary>
        /// 版本号
        /// </summary>
        public byte[] u8Version; //251字节
    }

    //图像索引
    public struct stGxxbfs_picinx
    {
        /// <summary>
        /// 图像索引记录
        /// GXX_PIC_ATT_FILENUM
        /// </summary>
        public stGxxbfs_Index_record[] stIndexRecord;

        /// <summary>
        /// 图像索引头文件
        /// GXX_PIC_ATT_FILENUM
        /// </summary>
        public stGxxbfs_Index_head[] stIndexHead;
    }

    //视频索引
    public struct stGxxbfs_vidinx
    {
        /// <summary>
        /// 视频索引记录
        /// </summary>
        public stGxxbfs_Index_record[] stIndexRecord;

        /// <summary>
        /// 视频索引头文件
        /// </summary>
        public stGxxbfs_Index_head[] stIndexHead;
    }
}
