/*
 * Draws live multi-channel curves and handles the main window's buttons: connecting, toggling
 * logging, resetting channels, choosing a log path, replaying a log file, screenshots, speed, tabs
 * and the scroll window. Drawing reads the shared flag[] and sign[] arrays to pick visible slots,
 * and the twelve m_pointN_Real/m_pointN_Ref lists for y pixel values, bounded by data_length.
 * btn_UpdatePinMsg_Click is the common reset, and both connecting and importing call it first.
 * Import runs ThreadMethod on a worker thread that turns each log line of hex tokens into bytes
 * for LoadDataReceived, pacing itself by interval from the speed box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Globalization;
using System.Threading;
using T_Watch.CutScreen;
using System.Text;
using System.Drawing.Drawing2D;

namespace T_Watch
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// 控件绘图函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_DrawData_Paint(object sender, PaintEventArgs e)
		{
            // Gray 1-pixel pen with a custom dash pattern of 5 units drawn then 5 units skipped,
            // used only for the background grid.
            Pen p = new Pen(Color.Gray, 1);
            p.DashStyle = DashStyle.Custom;
            p.DashPattern=new float[] { 5f, 5f };
            //绘制画布背景
            for (int i = 1; i < 16; i++)
            {
                // i runs from 1 to 15, so the 15 dashed grid lines fall at y = 32, 64, … 480,
                // spanning the full control width.
                e.Graphics.DrawLine(p, 0, i * 32, pb_DrawData.Width, i * 32);
            }
            //绘制实时数据曲线
            if (data_length - 1 >= 418)
            {
                // Once data_length - 1 reaches 418 (data_length is 419 or more), it is clamped to
                // 418. Each visible channel's lists are then cut from the front to their newest
                // 418 entries, so the oldest points scroll off the left edge. Example: Count 420
                // gives RemoveRange(0, 2), which leaves 418. This relies on every visible
                // channel's lists holding at least 418 entries, since a shorter list makes the
                // count negative.
                data_length = 418;


                // flag[i] says whether slot i is shown, and sign[i] picks which of the twelve list
                // pairs that slot maps to. Values other than TK0–TK11, such as the Key.Nul set on
                // reset, match no case and are skipped.
                for (int i = 0; i < flag.Length; i++)
                {

                    if (flag[i])
                    {
                        switch ((int)sign[i])
                        {

                            case (int)Key.TK0:
                                m_point0_Real.RemoveRange(0, m_point0_Real.Count - 418);
                                m_point0_Ref.RemoveRange(0, m_point0_Ref.Count - 418);
                                break;
                            case (int)Key.TK1:
                                m_point1_Real.RemoveRange(0, m_point1_Real.Count - 418);
                                m_point1_Ref.RemoveRange(0, m_point1_Ref.Count - 418);

                                break;
                            case (int)Key.TK2:
                                m_point2_Real.RemoveRange(0, m_point2_Real.Count - 418);
                                m_point2_Ref.RemoveRange(0, m_point2_Ref.Count - 418);

                                break;
                            case (int)Key.TK3:
                                m_point3_Real.RemoveRange(0, m_point3_Real.Count - 418);
                                m_point3_Ref.RemoveRange(0, m_point3_Ref.Count - 418);

                                break;
                            case (int)Key.TK4:
                                m_point4_Real.RemoveRange(0, m_point4_Real.Count - 418);
                                m_point4_Ref.RemoveRange(0, m_point4_Ref.Count - 418);

                                break;
                            case (int)Key.TK5:
                                m_point5_Real.RemoveRange(0, m_point5_Real.Count - 418);
                                m_point5_Ref.RemoveRange(0, m_point5_Ref.Count - 418);

                                break;
                            case (int)Key.TK6:
                                m_point6_Real.RemoveRange(0, m_point6_Real.Count - 418);
                                m_point6_Ref.RemoveRange(0, m_point6_Ref.Count - 418);

                                break;
                            case (int)Key.TK7:
                                m_point7_Real.RemoveRange(0, m_point7_Real.Count - 418);
                                m_point7_Ref.RemoveRange(0, m_point7_Ref.Count - 418);

                                break;
                            case (int)Key.TK8:
                                m_point8_Real.RemoveRange(0, m_point8_Real.Count - 418);
                                m_point8_Ref.RemoveRange(0, m_point8_Ref.Count - 418);

                                break;
                            case (int)Key.TK9:
                                m_point9_Real.RemoveRange(0, m_point9_Real.Count - 418);
                                m_point9_Ref.RemoveRange(0, m_point9_Ref.Count - 418);

                                break;
                            case (int)Key.TK10:
                                m_point10_Real.RemoveRange(0, m_point10_Real.Count - 418);
                                m_point10_Ref.RemoveRange(0, m_point10_Ref.Count - 418);

                                break;
                            case (int)Key.TK11:
                                m_point11_Real.RemoveRange(0, m_point11_Real.Count - 418);
                                m_point11_Ref.RemoveRange(0, m_point11_Ref.Count - 418);

                                break;

                        }
                    }
                }
            }

            // Draws points 0 to data_length - 2, two pixels apart on x. With data_length clamped
            // to 418, that is 417 points at x = 0, 2, … 832. Each visible channel's lists must
            // hold at least data_length - 1 entries, or indexing throws.
            for (int i = 0; i < data_length - 1; i++)
            {

                for (int j = 0; j < flag.Length; j++)
                {
                    if (flag[j])
                    {
                        // For each point index, every visible channel draws in turn, so a channel
                        // listed in a later slot paints over an earlier one where their dots
                        // overlap.
                        switch ((int)sign[j])
                        {

                            case (int)Key.TK0:
                                // List values are used directly as y pixels. The 2×2 square starts
                                // at y - 1 so it sits centred on the value, in the channel's first
                                // colour dotColor[n, 0].
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[0, 0]), i * 2, m_point0_Real[i] - 1, 2, 2);
                                // The second list of each pair is drawn only while cb_Env_Value is
                                // checked, using the channel's second colour dotColor[n, 1].
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[0, 1]), i * 2, m_point0_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK1:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[1, 0]), i * 2, m_point1_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[1, 1]), i * 2, m_point1_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK2:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[2, 0]), i * 2, m_point2_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[2, 1]), i * 2, m_point2_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK3:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[3, 0]), i * 2, m_point3_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[3, 1]), i * 2, m_point3_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK4:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[4, 0]), i * 2, m_point4_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[4, 1]), i * 2, m_point4_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK5:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[5, 0]), i * 2, m_point5_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[5, 1]), i * 2, m_point5_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK6:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[6, 0]), i * 2, m_point6_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[6, 1]), i * 2, m_point6_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK7:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[7, 0]), i * 2, m_point7_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[7, 1]), i * 2, m_point7_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK8:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[8, 0]), i * 2, m_point8_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[8, 1]), i * 2, m_point8_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK9:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[9, 0]), i * 2, m_point9_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[9, 1]), i * 2, m_point9_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK10:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[10, 0]), i * 2, m_point10_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[10, 1]), i * 2, m_point10_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK11:
                                e.Graphics.FillRectangle(new SolidBrush(dotColor[11, 0]), i * 2, m_point11_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    e.Graphics.FillRectangle(new SolidBrush(dotColor[11, 1]), i * 2, m_point11_Ref[i] - 1, 2, 2);
                                break;


                        }
                    }
                }

            }

        }
        #region 公用函数

        //画直线
        private void ShowGraphics()
		{

			// Same grid, trimming and dot drawing as pb_DrawData_Paint, but into an off-screen
			// bitmap the size of the client area that is then copied to the control in one call.
			// This avoids showing a half-drawn frame.
			Bitmap bm = new Bitmap(pb_DrawData.ClientSize.Width, pb_DrawData.ClientSize.Height);
			Graphics g = Graphics.FromImage(bm);
            // A new Bitmap starts fully transparent. Without this clear, the final DrawImage would
            // let the control's previous frame show through the empty pixels, leaving old dots
            // behind.
            g.Clear(pb_DrawData.BackColor);
            Pen p = new Pen(Color.Gray, 1);
            p.DashStyle = DashStyle.Custom;
            p.DashPattern = new float[] { 5f, 5f };
            //绘制画布背景
            for (int i = 1; i < 16; i++)
            {
                g.DrawLine(p, 0, i * 32, pb_DrawData.Width, i * 32);
            }
            //绘制实时数据曲线
            if (data_length - 1 >= 418)
            {
                data_length = 418;


                for (int i = 0; i < flag.Length; i++)
                {

                    if (flag[i])
                    {
                        switch ((int)sign[i])
                        {

                            case (int)Key.TK0:
                                m_point0_Real.RemoveRange(0, m_point0_Real.Count - 418);
                                m_point0_Ref.RemoveRange(0, m_point0_Ref.Count - 418);
                                break;
                            case (int)Key.TK1:
                                m_point1_Real.RemoveRange(0, m_point1_Real.Count - 418);
                                m_point1_Ref.RemoveRange(0, m_point1_Ref.Count - 418);

                                break;
                            case (int)Key.TK2:
                                m_point2_Real.RemoveRange(0, m_point2_Real.Count - 418);
                                m_point2_Ref.RemoveRange(0, m_point2_Ref.Count - 418);

                                break;
                            case (int)Key.TK3:
                                m_point3_Real.RemoveRange(0, m_point3_Real.Count - 418);
                                m_point3_Ref.RemoveRange(0, m_point3_Ref.Count - 418);

                                break;
                            case (int)Key.TK4:
                                m_point4_Real.RemoveRange(0, m_point4_Real.Count - 418);
                                m_point4_Ref.RemoveRange(0, m_point4_Ref.Count - 418);

                                break;
                            case (int)Key.TK5:
                                m_point5_Real.RemoveRange(0, m_point5_Real.Count - 418);
                                m_point5_Ref.RemoveRange(0, m_point5_Ref.Count - 418);

                                break;
                            case (int)Key.TK6:
                                m_point6_Real.RemoveRange(0, m_point6_Real.Count - 418);
                                m_point6_Ref.RemoveRange(0, m_point6_Ref.Count - 418);

                                break;
                            case (int)Key.TK7:
                                m_point7_Real.RemoveRange(0, m_point7_Real.Count - 418);
                                m_point7_Ref.RemoveRange(0, m_point7_Ref.Count - 418);

                                break;
                            case (int)Key.TK8:
                                m_point8_Real.RemoveRange(0, m_point8_Real.Count - 418);
                                m_point8_Ref.RemoveRange(0, m_point8_Ref.Count - 418);

                                break;
                            case (int)Key.TK9:
                                m_point9_Real.RemoveRange(0, m_point9_Real.Count - 418);
                                m_point9_Ref.RemoveRange(0, m_point9_Ref.Count - 418);

                                break;
                            case (int)Key.TK10:
                                m_point10_Real.RemoveRange(0, m_point10_Real.Count - 418);
                                m_point10_Ref.RemoveRange(0, m_point10_Ref.Count - 418);

                                break;
                            case (int)Key.TK11:
                                m_point11_Real.RemoveRange(0, m_point11_Real.Count - 418);
                                m_point11_Ref.RemoveRange(0, m_point11_Ref.Count - 418);

                                break;

                        }
                    }
                }
            }

            for (int i = 0; i < data_length - 1; i++)
            {

                for (int j = 0; j < flag.Length; j++)
                {
                    if (flag[j])
                    {
                        switch ((int)sign[j])
                        {

                            case (int)Key.TK0:
                                g.FillRectangle(new SolidBrush(dotColor[0, 0]), i * 2, m_point0_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[0, 1]), i * 2, m_point0_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK1:
                                g.FillRectangle(new SolidBrush(dotColor[1, 0]), i * 2, m_point1_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[1, 1]), i * 2, m_point1_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK2:
                                g.FillRectangle(new SolidBrush(dotColor[2, 0]), i * 2, m_point2_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[2, 1]), i * 2, m_point2_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK3:
                                g.FillRectangle(new SolidBrush(dotColor[3, 0]), i * 2, m_point3_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[3, 1]), i * 2, m_point3_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK4:
                                g.FillRectangle(new SolidBrush(dotColor[4, 0]), i * 2, m_point4_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[4, 1]), i * 2, m_point4_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK5:
                                g.FillRectangle(new SolidBrush(dotColor[5, 0]), i * 2, m_point5_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[5, 1]), i * 2, m_point5_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK6:
                                g.FillRectangle(new SolidBrush(dotColor[6, 0]), i * 2, m_point6_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[6, 1]), i * 2, m_point6_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK7:
                                g.FillRectangle(new SolidBrush(dotColor[7, 0]), i * 2, m_point7_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[7, 1]), i * 2, m_point7_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK8:
                                g.FillRectangle(new SolidBrush(dotColor[8, 0]), i * 2, m_point8_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[8, 1]), i * 2, m_point8_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK9:
                                g.FillRectangle(new SolidBrush(dotColor[9, 0]), i * 2, m_point9_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[9, 1]), i * 2, m_point9_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK10:
                                g.FillRectangle(new SolidBrush(dotColor[10, 0]), i * 2, m_point10_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[10, 1]), i * 2, m_point10_Ref[i] - 1, 2, 2);
                                break;
                            case (int)Key.TK11:
                                g.FillRectangle(new SolidBrush(dotColor[11, 0]), i * 2, m_point11_Real[i] - 1, 2, 2);
                                if (cb_Env_Value.Checked)
                                    g.FillRectangle(new SolidBrush(dotColor[11, 1]), i * 2, m_point11_Ref[i] - 1, 2, 2);
                                break;


                        }
                    }
                }

            }

            // Output drawn through CreateGraphics is not kept by the control. The next Paint event
            // replaces it with pb_DrawData_Paint's drawing of the same data.
            pb_DrawData.CreateGraphics().DrawImage(bm, 0, 0);
            // The graphics and bitmap are released only after the copy, because DrawImage still
            // reads from bm.
            g.Dispose();
            bm.Dispose();
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Does nothing unless the serial port is open. Channel state is reset before "Z" is
        /// written, so anything arriving after the write goes into cleared lists and an empty
        /// buffer.
        /// </summary>
        private void bt_Connect_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen)
            {
                this.btn_UpdatePinMsg_Click(null, null);
                serialPort.Write("Z");
            } 
        }
        //窗口关闭事件
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is raised, then the UI thread keeps pumping messages while Listening stays
            // true. This lets a receive handler that is waiting on an Invoke to this thread
            // finish, rather than blocking the form from closing. Any exception here is swallowed.
            if (serialPort.IsOpen)
            {
                try
                {
                    Closing = true;
                    while (Listening)
                    {
                        Application.DoEvents();
                    }
                }
                catch
                { }
            }
        }
        //打开使用说明
        private void btn_Explain_Click(object sender, EventArgs e)
        {
            // Non-modal; each click opens another instructions window.
            FrmInstructions localFrm = new FrmInstructions();
            localFrm.Show();
        }
        //截屏
        private void btn_ScreenShot_Click(object sender, EventArgs e)
        {
            // Fully qualified because the class shares its name with its namespace
            // T_Watch.CutScreen. Each click opens a new capture window.
            CutScreen.CutScreen localFrm = new CutScreen.CutScreen();
            localFrm.Show();
        }
        //保存数据
        private void btn_SaveData_Click(object sender, EventArgs e)
        {


            // Logging cannot start without a path, chosen through btn_SelectPath_Click.
            if (string.IsNullOrEmpty(tb_SelectPath.Text))
            {
                MessageBox.Show("请选择保存路径 ...");
                return;
            }

            // Toggles logging. LogFile takes the current path only when logging starts, so editing
            // the path box while active has no effect until the next start.
            if (!saveData)
            {
                LogFile = tb_SelectPath.Text;
                saveData = true;
                btn_SaveData.Text = "停止保存";
                // Orange-red marks active logging, and light gray (225, 225, 225) marks the idle
                // state. The import handlers reuse the same two colours.
                btn_SaveData.BackColor = Color.FromArgb(255, 69, 0);
            }
            else
            {
                saveData = false;
                btn_SaveData.Text = "保存数据";
                btn_SaveData.BackColor = Color.FromArgb(225, 225, 225);
            }

        }
        //更新通道信息
        private void btn_UpdatePinMsg_Click(object sender, EventArgs e)
        {
            // Common reset used by connect and import. All twelve slots go back to Key.Nul and
            // hidden, so the drawing code shows nothing until the slots are filled again.
            for (int i = 0; i < 12; i++)
            {
                sign[i] = Key.Nul;
                flag[i] = false;
            }

            // Refresh forces the twelve pb_Depth controls to repaint right away with the cleared
            // state.
            pb_Depth0.Refresh();
            pb_Depth1.Refresh();
            pb_Depth2.Refresh();
            pb_Depth3.Refresh();
            pb_Depth4.Refresh();
            pb_Depth5.Refresh();
            pb_Depth6.Refresh();
            pb_Depth7.Refresh();
            pb_Depth8.Refresh();
            pb_Depth9.Refresh();
            pb_Depth10.Refresh();
            pb_Depth11.Refresh();

            // With data_length at 0, the dot loop draws nothing and the trimming branch cannot run
            // on the now-empty lists.
            data_length = 0;
            buffer.Clear();

            m_point0_Real.Clear();
            m_point1_Real.Clear();
            m_point2_Real.Clear();
            m_point3_Real.Clear();
            m_point4_Real.Clear();
            m_point5_Real.Clear();
            m_point6_Real.Clear();
            m_point7_Real.Clear();
            m_point8_Real.Clear();
            m_point9_Real.Clear();
            m_point10_Real.Clear();
            m_point11_Real.Clear();
            // Index 12 lists are cleared as well, although the drawing code only reads pairs 0–11.
            m_point12_Real.Clear();

            m_point0_Ref.Clear();
            m_point1_Ref.Clear();
            m_point2_Ref.Clear();
            m_point3_Ref.Clear();
            m_point4_Ref.Clear();
            m_point5_Ref.Clear();
            m_point6_Ref.Clear();
            m_point7_Ref.Clear();
            m_point8_Ref.Clear();
            m_point9_Ref.Clear();
            m_point10_Ref.Clear();
            m_point11_Ref.Clear();
            m_point12_Ref.Clear();

            ck_Tag0.Checked = false;
            ck_Tag1.Checked = false;
            ck_Tag2.Checked = false;
            ck_Tag3.Checked = false;
            ck_Tag4.Checked = false;
            ck_Tag5.Checked = false;
            ck_Tag6.Checked = false;
            ck_Tag7.Checked = false;
            ck_Tag8.Checked = false;
            ck_Tag9.Checked = false;
            ck_Tag10.Checked = false;
            ck_Tag11.Checked = false;

            tb_Env0.Text = "0";
            tb_Env1.Text = "0";
            tb_Env2.Text = "0";
            tb_Env3.Text = "0";
            tb_Env4.Text = "0";
            tb_Env5.Text = "0";
            tb_Env6.Text = "0";
            tb_Env7.Text = "0";
            tb_Env8.Text = "0";
            tb_Env9.Text = "0";
            tb_Env10.Text = "0";
            tb_Env11.Text = "0";

            tb_Rea0.Text = "0";
            tb_Rea1.Text = "0";
            tb_Rea2.Text = "0";
            tb_Rea3.Text = "0";
            tb_Rea4.Text = "0";
            tb_Rea5.Text = "0";
            tb_Rea6.Text = "0";
            tb_Rea7.Text = "0";
            tb_Rea8.Text = "0";
            tb_Rea9.Text = "0";
            tb_Rea10.Text = "0";
            tb_Rea11.Text = "0";

            // Image 0 of imageList is the indicator state shown after reset.
            pb_Light0.Image = imageList.Images[0];
            pb_Light1.Image = imageList.Images[0];
            pb_Light2.Image = imageList.Images[0];
            pb_Light3.Image = imageList.Images[0];
            pb_Light4.Image = imageList.Images[0];
            pb_Light5.Image = imageList.Images[0];
            pb_Light6.Image = imageList.Images[0];
            pb_Light7.Image = imageList.Images[0];
            pb_Light8.Image = imageList.Images[0];
            pb_Light9.Image = imageList.Images[0];
            pb_Light10.Image = imageList.Images[0];
            pb_Light11.Image = imageList.Images[0];


            cbo_Tag0.Items.Clear();
            cbo_Tag1.Items.Clear();
            cbo_Tag2.Items.Clear();
            cbo_Tag3.Items.Clear();
            cbo_Tag4.Items.Clear();
            cbo_Tag5.Items.Clear();
            cbo_Tag6.Items.Clear();
            cbo_Tag7.Items.Clear();
            cbo_Tag8.Items.Clear();
            cbo_Tag9.Items.Clear();
            cbo_Tag10.Items.Clear();
            cbo_Tag11.Items.Clear();


            // Set last, after every list, control and flag has been reset.
            parameter_catched = true;



        }

        //选择路径
        private void btn_SelectPath_Click(object sender, EventArgs e)
        {

            // Only picks and prepares the file. Logging starts separately in btn_SaveData_Click,
            // which copies tb_SelectPath.Text into LogFile.
            SaveFileDialog save_dialog = new SaveFileDialog();

            save_dialog.SupportMultiDottedExtensions = false;
            save_dialog.Title = "保存数据为...";
            save_dialog.Filter = "文本文件(*.log)|*.log";
            save_dialog.FilterIndex = 1;
            save_dialog.RestoreDirectory = true;
            // The default name is "TWatch_Log_" followed by the 14-digit yyyyMMddHHmmss stamp from
            // GetTimeString. The .log extension comes from the filter.
            save_dialog.FileName = "TWatch_Log_" + GetTimeString();

            if (save_dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The path box is filled before the file is created, so it keeps the chosen
                    // name even if the create below throws and the error is swallowed.
                    tb_SelectPath.Text = save_dialog.FileName;
                    // CreateText creates the file or truncates an existing one, and Close releases
                    // the handle at once. The result is an empty file at the chosen path.
                    File.CreateText(save_dialog.FileName).Close();
                }
                catch
                { }
            }
        }
        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <returns></returns>
        private String GetTimeString()
        {
            // The invariant format info keeps the output as 14 ASCII digits whatever the user's
            // culture, so it is safe to use in file names.
            return DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.InvariantInfo);//获取当前时间
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        private void btn_ImportData_Click(object sender, EventArgs e)
        {


            // The button text doubles as the state: "导入数据" means idle, and any other text means an
            // import is running and this click cancels it.
            if (btn_ImportData.Text == "导入数据")
            {

                // Channels are reset and any earlier import thread is stopped before the dialog
                // opens. Both happen even if the user then cancels the dialog.
                this.btn_UpdatePinMsg_Click(null, null);
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
                OpenFileDialog open_dialog = new OpenFileDialog();

                open_dialog.Title = "打开...";
                open_dialog.Filter = "文本文件(*.log)|*.log";

                if (open_dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        btn_ImportData.Text = "正在导入中";
                        btn_ImportData.BackColor = Color.FromArgb(255, 69, 0);
                        bt_Open_Com.Enabled = false;

                        // Logging is switched off and its button disabled while importing, so
                        // replayed data is not written into the log file.
                        if (saveData)
                        {
                            saveData = false;
                            btn_SaveData.Text = "保存数据";
                            btn_SaveData.BackColor = Color.FromArgb(225, 225, 225);
                        }
                        btn_SaveData.Enabled = false;
                        // Both counters restart at zero so the percentage shown on the button
                        // begins from 0 for the new file.
                        totalSize = 0;
                        startSize = 0;
                        // The file name is passed as the thread's start argument. ThreadMethod
                        // casts it back to a string.
                        thread = new Thread(ThreadMethod);
                        thread.Start(open_dialog.FileName);

                    }
                    catch
                    { }
                }
            }
            else
            {
                // Cancel path: aborts the worker, which ThreadMethod catches silently, then
                // restores the buttons here on the UI thread.
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }

                btn_ImportData.Text = "导入数据";
                btn_ImportData.BackColor = Color.FromArgb(225, 225, 225);
                bt_Open_Com.Enabled = true;
                btn_SaveData.Enabled = true;
            }




        }
        /// <summary>
        /// 导入日志线程函数
        /// </summary>
        /// <param name="loadFile"></param>
        private void ThreadMethod(object loadFile)
        {
            // Runs on the worker thread. Lines are read until end of file or the first empty line,
            // so a blank line stops the import early. Each line must be space-separated hex bytes
            // with at most one trailing space. Example: "AA 01 FF " is trimmed to "AA 01 FF" and
            // becomes {0xAA, 0x01, 0xFF}. A missing file returns without restoring the buttons.
            try
            {
                string fileNamePath = loadFile as string;
                if (File.Exists(fileNamePath))
                {
                    using (FileStream stream = new FileStream(fileNamePath, FileMode.Open))
                    {

                        using (StreamReader sr = new StreamReader(stream))
                        {
                            // totalSize is the file size in bytes, and it is the denominator for
                            // the progress percentage.
                            totalSize = stream.Length;
                            for (string tempS = sr.ReadLine(); !string.IsNullOrEmpty(tempS); tempS = sr.ReadLine())
                            {
                                // Safe on the last character because empty lines have already
                                // ended the loop. Only one trailing space is removed.
                                if (tempS.Substring(tempS.Length - 1, 1) == " ")
                                {
                                    tempS = tempS.Substring(0, tempS.Length - 1);
                                }


                                string[] buf = tempS.Split(' ');

                                byte[] temp = new byte[buf.Length];

                                // Progress counts each line's bytes in the system default encoding
                                // plus 2 for a CR LF pair. Example: three 50-byte lines give 156
                                // bytes; in a 520-byte file that is 156 / 520 × 100 = 30, so the
                                // button shows "正在导入 30%".
                                startSize += Encoding.Default.GetByteCount(tempS) + 2;
                                for (int i = 0; i < buf.Length; i++)
                                {
                                    // A token that is not hex or is above FF throws. The general
                                    // catch below then reports a format error and restores the
                                    // buttons.
                                    temp[i] = System.Convert.ToByte(buf[i], 16);
                                }

                                // Each parsed line is handed to LoadDataReceived as one byte
                                // packet.
                                LoadDataReceived(temp);

                                // Invoke blocks the worker until the UI thread has updated the
                                // button text, because controls may only be touched from the
                                // thread that owns them.
                                this.Invoke(new EventHandler(delegate
                                {
                                    // Math.Ceiling rounds any partial percentage up, so the first
                                    // line of data already shows at least 1%.
                                    double s = Math.Ceiling(startSize * 1.0 / totalSize * 100);

                                    btn_ImportData.Text = "正在导入 " + s + "%";
                                }));


                                // Sleeps between lines to pace the replay. The delay is the
                                // interval chosen in cb_Speed, from 200 ms down to 25 ms.
                                Thread.Sleep(interval);

                            }

                            // Normal end of file: restores the idle button text and colour and
                            // re-enables the port and logging buttons.
                            this.Invoke(new EventHandler(delegate
                            {
                                btn_ImportData.Text = "导入数据";
                                btn_ImportData.BackColor = Color.FromArgb(225, 225, 225);
                                bt_Open_Com.Enabled = true;
                                btn_SaveData.Enabled = true;

                            }));
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Cancelled by btn_ImportData, which has already restored the controls.
            }
            catch
            {
                // The message box is shown from the worker thread, and the button restore is then
                // marshalled to the UI thread.
                MessageBox.Show("数据格式有误，导入出错！");

                this.Invoke(new EventHandler(delegate
                {
                    btn_ImportData.Text = "导入数据";
                    btn_ImportData.BackColor = Color.FromArgb(225, 225, 225);
                    bt_Open_Com.Enabled = true;
                    btn_SaveData.Enabled = true;

                }));
            }
        }

        public void Test()
        {
            // Target.log is a relative path, so it resolves against the process's current
            // directory.
            string path = @"C:\Users\demo_user\Desktop\TWatchLog_001.log";
            string path1 = @"Target.log";
            //@ 表示路径中的斜杠不需要转换

            if (System.IO.File.Exists(path))
            {
                // Copies the source file into Target.log in 1024-byte blocks. The target is
                // created or overwritten by FileMode.Create.
                using (FileStream fsRead = new FileStream(path, FileMode.Open))
                {
                    using (FileStream fsWrite = new FileStream(path1, FileMode.Create))
                    {

                        byte[] buffer = new byte[1024 * 1];
                        //一次性读取1024*1的大小，然后把它写入到文件，减少对硬盘的操作 ，直接操作内存 提高速度
                        int length = fsRead.Read(buffer, 0, buffer.Length);

                        // Decodes the first block as UTF-8. The string does not affect what is
                        // written.
                        string str = System.Text.Encoding.UTF8.GetString(buffer);

                        fsWrite.Write(buffer, 0, length);
                        // Keeps reading while the last read filled the whole buffer. For a file
                        // whose length is an exact multiple of 1024, the final read returns 0,
                        // writes nothing, and ends the loop.
                        while (length >= buffer.Length)//如果真实读取的大小 大于 我设置的大小
                        {
                            length = fsRead.Read(buffer, 0, 1024);
                            fsWrite.Write(buffer, 0, length);

                        }
                    }
                }
            }
            else
            {
                // Written to the console, which a Windows Forms app normally does not show.
                Console.WriteLine("源路径或者目标路径不存在。");
            }
        }
        /// <summary>
        /// 截图
        /// </summary>
        private void btn_Shot_Click(object sender, EventArgs e)
        {
            //窗体快照.png

            Bitmap im = new Bitmap(this.Width, this.Height);
            // CopyFromScreen grabs the screen area under the form's outer bounds, so any window
            // covering the form is captured too.
            Graphics g = Graphics.FromImage(im);
            //指定高质量、低速度呈现。 
            g.CompositingQuality = CompositingQuality.HighQuality;
            //z左上角是以this的左上角为起始坐标
            g.CopyFromScreen(this.Left, this.Top, 0, 0,
                             new Size(this.Width, this.Height));
            // Saved to the desktop as "TWatch_ScreenShot_" plus the 14-digit time stamp. Save
            // without a format writes PNG for an in-memory bitmap like this one.
            im.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\TWatch_ScreenShot_" + GetTimeString() + ".png");

        }

        private void cb_Speed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the speed choice to the replay delay in milliseconds: index 0 → 200, 1 → 150, 2
            // → 100, 3 → 50, and any other index, including -1 when nothing is selected, → 25.
            this.interval = cb_Speed.SelectedIndex == 0 ? 200 : cb_Speed.SelectedIndex==1?150: cb_Speed.SelectedIndex == 2 ? 100 : cb_Speed.SelectedIndex == 3 ? 50 : 25; ;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // tag1_state and tag2_state mirror whether tab 0 or tab 1 is selected. Selecting any
            // other tab leaves both unchanged.
            if (this.tabControl.SelectedIndex == 0) { tag1_state = true; tag2_state = false; }
            else if (this.tabControl.SelectedIndex == 1) { tag2_state = true; tag1_state = false; }
        }

        private void btn_Scroll_Click(object sender, EventArgs e)
        {
            // Keeps a single scroll window. A new one is created when none exists yet or the last
            // one was closed and disposed; otherwise the open one is brought to the front.
            if (this.objScroll == null || this.objScroll.IsDisposed)
            {
                this.objScroll = new FrmScroll();

                this.objScroll.Show();

            }
            else
            {
                this.objScroll.Activate();
            }
        }

        #endregion

    }
}
