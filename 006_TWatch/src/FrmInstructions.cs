/*
 * Builds a window holding one label that fills it, with 10-pixel padding, showing eight numbered
 * usage steps in Chinese joined by CRLF, and asks for CenterParent placement.
 */
using System.Drawing;
using System.Windows.Forms;

namespace T_Watch
{
    /// <summary>
    /// 使用说明: a window with the program's usage instructions, opened by btn_Explain.
    /// </summary>
    public class FrmInstructions : Form
    {
        public FrmInstructions()
        {
            Label lb_Text = new Label();
            lb_Text.Dock = DockStyle.Fill;
            lb_Text.Padding = new Padding(10);
            lb_Text.Font = new Font("微软雅黑", 10F);
            lb_Text.Text = string.Join("\r\n", new string[]
            {
                "1. 选择通讯口和波特率，点击“打开串口”；“刷新通讯口”重新查找可用的通讯口。",
                "2. 点击“数据连接”，设备开始发送数据；“初始化”清除通道并重新读取通道信息。",
                "3. 勾选“显示初始通道”时，前12个通道自动对应到12个显示位置，也可在下拉框中为每个位置选择通道。",
                "4. “强度值”页显示各通道的实际值、环境值、强度条和触摸指示灯。",
                "5. “数据图”页勾选通道显示曲线，最多同时显示3个通道；可选择分辨率，并可显示环境值曲线。",
                "6. 点击“...”选择保存路径，再点击“保存数据”开始或停止保存。",
                "7. 关闭串口后点击“导入数据”回放保存的数据，可选择回放速度；回放中再次点击则停止。",
                "8. 截图按钮把窗口保存为桌面上的 PNG 图片。"
            });
            this.Controls.Add(lb_Text);
            // The label fills this fixed 760 by 200 client area and has no scroll bar, so text
            // beyond that height is clipped.
            this.ClientSize = new Size(760, 200);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "使用说明";
        }
    }
}
