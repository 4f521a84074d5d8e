namespace VideoPlayer
{
    /// <summary>
    /// Makes a BMP file of the decoder's 24-bit rows by putting the 14-byte file header and the
    /// 40-byte info header before them. The height is written positive, so the rows are taken as
    /// bottom-up and the callers flip the bitmap.
    /// </summary>
    public class classAddBmpHead
    {
        public static byte[] AddBmpHead(byte[] data, int width, int height)
        {
            byte[] bmp = new byte[54 + data.Length];
            bmp[0] = (byte)'B';
            bmp[1] = (byte)'M';
            GlobalVar.IntToBytes(bmp.Length, 4).CopyTo(bmp, 2);     //文件大小
            GlobalVar.IntToBytes(54, 4).CopyTo(bmp, 10);            //像素数据偏移
            GlobalVar.IntToBytes(40, 4).CopyTo(bmp, 14);            //信息头大小
            GlobalVar.IntToBytes(width, 4).CopyTo(bmp, 18);
            GlobalVar.IntToBytes(height, 4).CopyTo(bmp, 22);
            GlobalVar.IntToBytes(1, 2).CopyTo(bmp, 26);             //位面数
            GlobalVar.IntToBytes(24, 2).CopyTo(bmp, 28);            //每像素位数
            GlobalVar.IntToBytes(data.Length, 4).CopyTo(bmp, 34);
            data.CopyTo(bmp, 54);
            return bmp;
        }
    }
}
