/*
 * Builds a nine-column details list whose rows carry an ItemInfomation in Tag. Left clicks on the
 * status cell and the three text-button cells become events that carry the row index. AddFile
 * fills the cells in column order, callers remove rows by index, and completion is read from the
 * Tag statuses.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ListControls
{
    public delegate void ItemButtonClickedHandler(int index);
    public delegate void StatusButtonClickedHandler(int index, StatusType status);

    /// <summary>
    /// 文件列表：每行的 Tag 为 ItemInfomation，行末的“删除”“打开”“目录”单元格和状态单元格可点击。
    /// </summary>
    public class ListViewPlus : ListView
    {
        /// <summary>
        /// These indices must match the order of Columns.Add in the constructor: status is the
        /// sixth column, and the three unnamed button columns follow it.
        /// </summary>
        private const int StatusColumn = 5;
        private const int DeleteColumn = 6;
        private const int OpenFileColumn = 7;
        private const int OpenDirectoryColumn = 8;

        public event ItemButtonClickedHandler OnDeleteButtonClicked;
        public event ItemButtonClickedHandler OnOpenFileButtonClicked;
        public event ItemButtonClickedHandler OnOpenDirectoryButtonClicked;
        public event StatusButtonClickedHandler OnStatusButtonClicked;

        public ListViewPlus()
        {
            this.FullRowSelect = true;
            this.Columns.Add("文件名", 200);
            this.Columns.Add("大小", 80);
            this.Columns.Add("压缩后", 80);
            this.Columns.Add("格式", 60);
            this.Columns.Add("压缩率", 60);
            this.Columns.Add("状态", 60);
            this.Columns.Add("", 45);
            this.Columns.Add("", 45);
            this.Columns.Add("", 45);
        }

        /// <summary>
        /// 所有行都已完成（没有行时也为 true）。
        /// </summary>
        public bool IsAllFinished
        {
            // Every row's Tag is cast to ItemInfomation, so a row added without AddFile would make
            // this throw.
            get { return this.Items.Cast<ListViewItem>().All(i => ((ItemInfomation)i.Tag).Status == StatusType.Finish); }
        }

        public void AddFile(ItemInfomation item)
        {
            ListViewItem row = new ListViewItem(Path.GetFileName(item.FileFullPath));
            foreach (string text in new[] { item.FileSize, item.CompressSize, item.FileFormat, item.CompressionRatio })
            {
                row.SubItems.Add(text ?? "");
            }
            // The status text is set only here; changing Status later does not update this cell.
            row.SubItems.AddRange(new[] { item.Status == StatusType.Finish ? "完成" : "等待", "删除", "打开", "目录" });
            row.Tag = item;
            this.Items.Add(row);
        }

        public void RemoveFile(int index)
        {
            this.Items.RemoveAt(index);
        }

        /// <summary>
        /// 按钮单元格的点击在 MouseUp 事件之前处理。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            ListViewItem row = e.Button == MouseButtons.Left && this.View == View.Details ? this.GetItemAt(e.X, e.Y) : null;
            if (row != null)
            {
                int column = 0;
                // Finds the clicked column by summing column widths from left to right in Columns
                // order. Example: the widths 200, 80, 80, 60, 60, 60, 45 add up to 585, so a click
                // at X 560 stops at column 6, the delete cell. A click beyond the last column
                // leaves column equal to Columns.Count, which matches no case.
                for (int right = 0; column < this.Columns.Count; column++)
                {
                    right += this.Columns[column].Width;
                    if (e.X < right)
                    {
                        break;
                    }
                }
                switch (column)
                {
                    case StatusColumn:
                        this.OnStatusButtonClicked?.Invoke(row.Index, ((ItemInfomation)row.Tag).Status);
                        break;
                    case DeleteColumn:
                        this.OnDeleteButtonClicked?.Invoke(row.Index);
                        break;
                    case OpenFileColumn:
                        this.OnOpenFileButtonClicked?.Invoke(row.Index);
                        break;
                    case OpenDirectoryColumn:
                        this.OnOpenDirectoryButtonClicked?.Invoke(row.Index);
                        break;
                }
            }
            // The events fire before the base handler, so MouseUp subscribers already see what the
            // handlers changed, such as a row removed by the delete event.
            base.OnMouseUp(e);
        }
    }
}
