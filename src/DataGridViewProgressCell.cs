using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// The cell of DataGridViewProgressColumn: its value, 0 to 100, painted as a filled bar with
    /// the percentage.
    /// </summary>
    public class DataGridViewProgressCell : DataGridViewImageCell
    {
        // An image cell formats its value as an image; the bar is painted instead.
        private static Image emptyImage = new Bitmap(1, 1);

        public DataGridViewProgressCell()
        {
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return emptyImage;
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            int percent = value == null ? 0 : System.Convert.ToInt32(value);
            Rectangle bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, (cellBounds.Width - 5) * percent / 100, cellBounds.Height - 5);
            g.FillRectangle(Brushes.DeepSkyBlue, bar);
            TextRenderer.DrawText(g, percent + " %", cellStyle.Font, cellBounds, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
