/*
 * Gives a DataGridView column whose cells are all DataGridViewProgressCell instances.
 */
using System.Windows.Forms;

namespace VideoPlayer
{
    /// <summary>
    /// 添加一个新的列类型
    /// </summary>
    public class DataGridViewProgressColumn:DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
            : base()
        {
            // 在该列中的所有单元格对应的值
            CellTemplate = new DataGridViewProgressCell();
        }
    }
}
