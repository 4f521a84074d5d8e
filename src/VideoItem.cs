using System;

namespace VideoPlayer
{
    /// <summary>
    /// A playlist entry. Two entries are equal when their url strings match, whatever their names.
    /// </summary>
    public class VideoItem
    {

        #region 构造函数
        public VideoItem(string name, string url)
        {
            this.name = name;
            this.url = url;
            // Ext keeps the dot and uses the last one: "clip.mp4" gives ".mp4", "a.b.mkv" gives
            // ".mkv", and a name without a dot gives an empty string. A null name throws here.
            int dotIndex = name.LastIndexOf(".");
            this.ext = dotIndex >= 0 ? name.Substring(dotIndex) : string.Empty;
            isPlaying = false;
        }
        #endregion

        #region 覆盖父类方法

        public override bool Equals(object obj)
        {
            // Only url is compared; name, index and playing state are ignored.
            return this.url == ((VideoItem)obj).url;
        }

        public override int GetHashCode()
        {
            // From url alone, as Equals, so equal items share a hash code.
            return url.GetHashCode();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Gets or sets the ext.
        /// </summary>
        /// <value>The ext.</value>
        public string Ext
        {
            get { return ext; }
            set { ext = value; }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is playing.
        /// </summary>
        /// <value><c>true</c> if this instance is playing; otherwise, <c>false</c>.</value>
        public bool IsPlaying
        {
            get { return isPlaying; }
            set { isPlaying = value; }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>The index.</value>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        #endregion

        #region 成员变量
        private string name;
        private string url;
        private string ext;
        private bool isPlaying;
        private int index;

        #endregion
    }
}
