namespace VideoPlayer
{
    /// <summary>
    /// The card's block file system as TFVideoFiles reads it: the root file, both index files, and
    /// the head and record that each index was writing last.
    /// </summary>
    public class FileSystemStructure
    {
        public stBlock_Rootfs rootf;
        public stGxxbfs_vidinx vidindex;
        public stGxxbfs_picinx picindex;
        public stGxxbfs_Index_head cur_vid_index_head;
        public stGxxbfs_Index_record cur_vid_index_record;
        public stGxxbfs_Index_head cur_pic_index_head;
        public stGxxbfs_Index_record cur_pic_index_record;

        public FileSystemStructure()
        {
            // rootfAnalysis copies the root file's name bytes into this array.
            rootf.pathname = new char[256];
        }
    }
}
