using System;
using System.IO;

namespace VideoPlayer
{
    public class PlayHelper
    {
        /// <summary>
        /// The player parses the recorder's PTMF recordings, the card's block files, whose names
        /// (d000000 …) have no extension.
        /// </summary>
        public static bool isRightExt(VideoItem item)
        {
            return item.Ext == string.Empty;
        }

        /// <summary>
        /// Calls action with each file in the folder and its subfolders.
        /// </summary>
        public static void LoopFolder(string path, Action<FileInfo> action)
        {
            foreach (FileInfo file in new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories))
            {
                action(file);
            }
        }
    }
}
