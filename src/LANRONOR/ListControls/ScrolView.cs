using System.Windows.Forms;

namespace ListControls
{
    /// <summary>
    /// 挂接到文件列表窗口句柄的消息窗口。
    /// </summary>
    public class ScrolView : NativeWindow
    {
    }
}
