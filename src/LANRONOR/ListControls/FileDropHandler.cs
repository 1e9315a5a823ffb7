/*
 * Handles a drag entering the list: it copies the dropped file paths under a second data format,
 * but only when that format is absent, so the list's drop handling can read the paths from it.
 */
using System.Windows.Forms;

namespace ListControls
{
    /// <summary>
    /// 把拖入列表的文件（DataFormats.FileDrop）另存为 "System.String[]" 格式，列表的 DragDrop 处理按此格式读取路径。
    /// </summary>
    public class FileDropHandler
    {
        public FileDropHandler(ListViewPlus list)
        {
            list.DragEnter += this.List_DragEnter;
        }

        private void List_DragEnter(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && !e.Data.GetDataPresent("System.String[]"))
            {
                e.Data.SetData("System.String[]", files);
            }
        }
    }
}
