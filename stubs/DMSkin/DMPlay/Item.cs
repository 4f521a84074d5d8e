// Stand-in for DMPlay's Item: one entry of the player's playlist, the sender of its item click
// events. It carries the file name shown (Text) and whether it is the one playing (OnLine).

namespace DMPlay
{
    /// <summary>
    /// A playlist entry as the playlist's click events hand it over.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// The file name shown for the entry; the player matches it against VideoItem.Name.
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        /// <summary>
        /// Whether the entry is the one playing.
        /// </summary>
        public bool OnLine
        {
            get { return this.onLine; }
            set { this.onLine = value; }
        }

        private string text;
        private bool onLine;
    }
}
