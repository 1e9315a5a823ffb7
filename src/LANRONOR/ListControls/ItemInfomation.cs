/*
 * Holds per-file state for the list. A new item always starts as Wait, and ListViewPlus.AddFile
 * copies its text properties into the row cells.
 */
namespace ListControls
{
    /// <summary>
    /// 文件项的处理状态。
    /// </summary>
    public enum StatusType
    {
        Wait,
        Finish
    }

    /// <summary>
    /// 文件列表中的一项：源文件、输出文件、状态和显示的各列文字。
    /// </summary>
    public class ItemInfomation
    {
        public ItemInfomation(string path)
        {
            this.FileFullPath = path;
            this.Status = StatusType.Wait;
        }

        public string FileFullPath { get; set; }
        public string FileFullConvertPath { get; set; }
        public StatusType Status { get; set; }
        /// <summary>
        /// Size, format and ratio are display text set by callers; AddFile shows null as an empty
        /// cell.
        /// </summary>
        public string FileSize { get; set; }
        public string CompressSize { get; set; }
        public string FileFormat { get; set; }
        public string CompressionRatio { get; set; }
    }
}
