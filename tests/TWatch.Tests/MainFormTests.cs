/*
 * Drives the TWatch MainForm end to end. Most tests open a PtyPair's near end through the form's
 * own port buttons, send frames built by Board.Frame from the far end, and wait with
 * Board.PumpUntil until the slots, lights or count label show them. Other tests feed frames
 * straight into LoadDataReceived or paint onto a bitmap with no port open. Logging, replay,
 * plotting and screenshots are checked through fields and controls read by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using T_Watch;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TWatch.Tests
{
    public class MainFormTests
    {
        // TK0 touched (1000 - 850 > 100), TK1 idle with threshold 0 (falls back to 120), TK9 idle.
        static readonly byte[] Three = Board.Frame(new[] { 0, 850, 1000, 100 }, new[] { 1, 1000, 1000, 0 }, new[] { 9, 4660, 4864, 5 });

        /// <summary>
        /// Tests compare the centre pixel to learn which of the image list's pictures a PictureBox
        /// shows.
        /// </summary>
        static int Pixel(Image im) => ((Bitmap)im).GetPixel(im.Width / 2, im.Height / 2).ToArgb();

        /// <summary>
        /// Opens the board's port as a user would and returns only after the board has read the 'Z'
        /// that the form sends on Connect.
        /// </summary>
        static MainForm OpenBoard(PtyPair board)
        {
            MainForm f = Board.Start();
            f.Press("btn_RefreshPort_Click");
            ComboBox port = f.Get<ComboBox>("cb_Port");
            Assert.Contains(board.Near, port.Items.Cast<string>());
            port.SelectedItem = board.Near;
            f.Press("bt_Open_Com_Click");
            // The open button's text changes once the port is open, and the live-board test checks
            // that it changes back on close.
            Assert.Equal("关闭串口", f.TextOf("bt_Open_Com"));
            f.Press("bt_Connect_Click");
            Assert.Equal('Z', board.ReadByte());
            return f;
        }

        [Fact]
        public void Start_BuildsFormWithListsFilled()
        {
            using (MainForm f = Board.Start())
            {
                Assert.Equal("56000", f.TextOf("cb_Baud"));
                Assert.Equal(9, f.Get<ComboBox>("cb_Baud").Items.Count);
                Assert.Equal("11 bit", f.TextOf("cb_cnt"));
                // The field cnt is expected to be 8 while "11 bit" is the resolution shown.
                Assert.Equal(8, f.Get<int>("cnt"));
                Assert.Equal("1.0x", f.TextOf("cb_Speed"));
                Assert.Equal(2, f.Get<ImageList>("imageList").Images.Count);
                Assert.NotNull(f.Get<PictureBox>("pb_Light0").Image);
            }
        }

        [Fact]
        public void LiveBoard_OpenConnectShowsChannelsAndTouch()
        {
            using (PtyPair board = new PtyPair())
            using (MainForm f = OpenBoard(board))
            {
                board.Send(Three);
                Board.PumpUntil(() => f.TextOf("lb_PinNum") == "3");
                // Slots take the frame's channels in channel order, so TK9 lands in slot 2 and its
                // environment 4864 shows in tb_Env2.
                Assert.Equal(new[] { "TK0", "TK1", "TK9" }, new[] { "cbo_Tag0", "cbo_Tag1", "cbo_Tag2" }.Select(f.TextOf));
                Assert.Equal("850", f.TextOf("tb_Rea0"));
                Assert.Equal("4864", f.TextOf("tb_Env2"));
                ImageList lights = f.Get<ImageList>("imageList");
                // Slot 0 (touched TK0) shows light image 1 and slot 1 (idle TK1) shows image 0.
                Assert.Equal(Pixel(lights.Images[1]), Pixel(f.Get<PictureBox>("pb_Light0").Image));
                Assert.Equal(Pixel(lights.Images[0]), Pixel(f.Get<PictureBox>("pb_Light1").Image));
                f.Press("bt_Open_Com_Click");
                Assert.Equal("打开串口", f.TextOf("bt_Open_Com"));
                Assert.False(f.Get<System.IO.Ports.SerialPort>("serialPort").IsOpen);
            }
        }

        [Fact]
        public void FrameParser_SkipsJunkAndBadChecksum_JoinsSplitFrame()
        {
            using (PtyPair board = new PtyPair())
            using (MainForm f = OpenBoard(board))
            {
                byte[] bad = Board.Frame(new[] { 3, 1, 2, 3 });
                // Flipping one bit of byte 6, the checksum, must make the frame fail its check.
                bad[6] ^= 1;
                // The mask bytes are outside the checksum: a frame naming more channels than its count is dropped too.
                byte[] overMask = Board.Frame(new[] { 3, 1, 2, 3 });
                // OR-ing 0x03 into the low mask byte adds TK0 and TK1 to TK3, naming three
                // channels in a frame whose count byte is 1.
                overMask[5] |= 0x03;
                // The 0x55 0xAA 0x00 lead-in is a reversed header the parser must skip, and
                // Three.Take(10) leaves the 8-byte header plus 2 record bytes pending.
                board.Send(new byte[] { 0x55, 0xAA, 0x00 }.Concat(bad).Concat(overMask).Concat(Three.Take(10)).ToArray());
                // Once the port is drained, exactly those 10 bytes must stay in buffer, held for
                // the rest of the frame.
                Board.PumpUntil(() => f.Get<System.IO.Ports.SerialPort>("serialPort").BytesToRead == 0 && f.Get<System.Collections.Generic.List<byte>>("buffer").Count == 10);
                Assert.Equal("0", f.TextOf("lb_PinNum"));
                board.Send(Three.Skip(10).ToArray());
                Board.PumpUntil(() => f.TextOf("lb_PinNum") == "3");
                Assert.Equal("TK9", f.TextOf("cbo_Tag2"));
            }
        }

        [Fact]
        public void SlotChoiceAndReinitialise_FollowTheFrames()
        {
            using (PtyPair board = new PtyPair())
            using (MainForm f = OpenBoard(board))
            {
                board.Send(Three);
                Board.PumpUntil(() => f.TextOf("lb_PinNum") == "3");
                // Choosing TK9 for slot 0 makes that slot follow TK9, so the next Three shows
                // TK9's raw 4660 there.
                f.Get<ComboBox>("cbo_Tag0").SelectedItem = "TK9";
                board.Send(Three);
                Board.PumpUntil(() => f.TextOf("tb_Rea0") == "4660");
                // A frame without the slot's channel leaves the slot as it was.
                board.Send(Board.Frame(new[] { 0, 850, 1000, 100 }, new[] { 1, 999, 1000, 0 }));
                Board.PumpUntil(() => f.TextOf("tb_Rea1") == "999");
                Assert.Equal("4660", f.TextOf("tb_Rea0"));
                // Reinitialising empties the slot lists, and the next frame, with TK2 and TK5,
                // fills slots 0 and 1 anew.
                f.Press("btn_UpdatePinMsg_Click");
                Assert.Empty(f.Get<ComboBox>("cbo_Tag0").Items);
                board.Send(Board.Frame(new[] { 2, 700, 1000, 50 }, new[] { 5, 900, 950, 50 }));
                Board.PumpUntil(() => f.TextOf("lb_PinNum") == "2");
                Assert.Equal("TK5", f.TextOf("cbo_Tag1"));
                Assert.Equal("950", f.TextOf("tb_Env1"));
            }
        }

        [Fact]
        public void PlotLimit_ThreeChannels_EvenAfterTickingAnEmptySlot()
        {
            using (MainForm f = Board.Start())
            {
                // This frame fills slots 0 to 3 without any port being opened.
                f.Call("LoadDataReceived", Board.Frame(new[] { 0, 1, 1, 1 }, new[] { 1, 1, 1, 1 }, new[] { 2, 1, 1, 1 }, new[] { 3, 1, 1, 1 }));
                CheckBox empty = f.Get<CheckBox>("ck_Tag11");
                empty.Checked = true;
                // Ticking a slot with no channel is undone at once and must not count toward the
                // limit tested next.
                Assert.False(empty.Checked);
                foreach (string box in new[] { "ck_Tag0", "ck_Tag1", "ck_Tag2", "ck_Tag3" })
                {
                    f.Get<CheckBox>(box).Checked = true;
                }
                // Only three flag entries end up set, and the fourth box is unticked instead of
                // accepted.
                Assert.Equal(3, f.Get<bool[]>("flag").Count(b => b));
                Assert.False(f.Get<CheckBox>("ck_Tag3").Checked);
            }
        }

        [Fact]
        public void Plot_DrawsChosenChannelAndReferenceAtTheResolution()
        {
            using (MainForm f = Board.Start())
            {
                f.Get<ComboBox>("cb_cnt").SelectedItem = "10 bit";
                f.Get<CheckBox>("cb_Env_Value").Checked = true;
                f.Call("LoadDataReceived", Three);
                f.Call("LoadDataReceived", Three);
                f.Get<CheckBox>("ck_Tag0").Checked = true;
                Color[,] colors = f.Get<Color[,]>("dotColor");
                using (Bitmap bm = new Bitmap(100, 300))
                using (Graphics g = Graphics.FromImage(bm))
                {
                    f.Call("pb_DrawData_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 100, 300)));
                    // With "10 bit" chosen, a value v is expected at row 256 - v/4 in column 0:
                    // raw 850 at row 44 in the first colour, and environment 1000, shown because
                    // cb_Env_Value is ticked, at row 6 in the second.
                    Assert.Equal(colors[0, 0].ToArgb(), bm.GetPixel(0, 256 - 850 / 4).ToArgb());
                    Assert.Equal(colors[0, 1].ToArgb(), bm.GetPixel(0, 256 - 1000 / 4).ToArgb());
                }
            }
        }

        [Fact]
        public void SaveWhileReceiving_ThenImportReplaysTheLog()
        {
            string log = Path.GetTempFileName();
            byte[] second = Board.Frame(new[] { 0, 990, 1000, 100 }, new[] { 1, 1000, 1000, 0 }, new[] { 9, 4000, 4864, 5 });
            using (PtyPair board = new PtyPair())
            using (MainForm f = OpenBoard(board))
            {
                f.Get<TextBox>("tb_SelectPath").Text = log;
                // The first press starts logging and the second, after two frames, stops it, so
                // the log holds one line per frame.
                f.Press("btn_SaveData_Click");
                board.Send(Three);
                Board.PumpUntil(() => f.TextOf("lb_PinNum") == "3");
                board.Send(second);
                Board.PumpUntil(() => f.TextOf("tb_Rea2") == "4000");
                f.Press("btn_SaveData_Click");
                f.Press("bt_Open_Com_Click");
                Assert.Equal(2, File.ReadAllLines(log).Length);

                f.Press("btn_UpdatePinMsg_Click");
                f.Get<ComboBox>("cb_Speed").SelectedItem = "2.0x";
                // Choosing "2.0x" replay speed sets interval to 25.
                Assert.Equal(25, f.Get<int>("interval"));
                // ThreadMethod replays the log on its own thread while the test keeps pumping
                // messages. Afterwards slot 0 holds the last line's raw 990 and data_length counts
                // both lines.
                Thread import = new Thread(() => f.Call("ThreadMethod", log)) { IsBackground = true };
                import.Start();
                Board.PumpUntil(() => !import.IsAlive);
                Assert.Equal("990", f.TextOf("tb_Rea0"));
                Assert.Equal(2, f.Get<int>("data_length"));
            }
            File.Delete(log);
        }

        static string[] Shots()
        {
            // Saved screenshots are found by this file-name prefix on the desktop, and a missing
            // folder gives an empty list.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\TWatch_ScreenShot_";
            string dir = Path.GetDirectoryName(path), name = Path.GetFileName(path);
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Where(p => Path.GetFileName(p).StartsWith(name, StringComparison.Ordinal)).ToArray() : new string[0];
        }

        static Size SavedShot(string[] before)
        {
            // Exactly one new file must have appeared since before. It is read for its size and
            // then deleted even if loading fails, with the Image disposed before the finally runs.
            string shot = Shots().Except(before).Single();
            try
            {
                using (Image im = Image.FromFile(shot))
                {
                    return im.Size;
                }
            }
            finally
            {
                File.Delete(shot);
            }
        }

        [Fact]
        public void Shot_SavesTheWindowAsPng()
        {
            using (MainForm f = Board.Start())
            {
                f.Size = new Size(600, 400);
                Application.DoEvents();
                string[] before = Shots();
                f.Press("btn_Shot_Click");
                // The full-window shot must match the form's 600 × 400 size exactly.
                Assert.Equal(f.Size, SavedShot(before));
            }
        }

        [Fact]
        public void CustomShot_SavesTheDraggedRegion()
        {
            using (MainForm f = Board.Start())
            {
                string[] before = Shots();
                f.Press("btn_ScreenShot_Click");
                T_Watch.CutScreen.CutScreen cut = Application.OpenForms.OfType<T_Watch.CutScreen.CutScreen>().Single();
                // The protected mouse overrides are invoked by reflection: press at (10, 20), then
                // drag and release at (110, 70), a 100 × 50 region.
                foreach (var step in new[] { Tuple.Create("OnMouseDown", 10, 20), Tuple.Create("OnMouseMove", 110, 70), Tuple.Create("OnMouseUp", 110, 70) })
                {
                    typeof(T_Watch.CutScreen.CutScreen).GetMethod(step.Item1, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cut, new object[] { new MouseEventArgs(MouseButtons.Left, 1, step.Item2, step.Item3, 0) });
                }
                Assert.Equal(new Size(100, 50), SavedShot(before));
                // The cut window disposes itself once the region is saved.
                Assert.True(cut.IsDisposed);
            }
        }

        [Fact]
        public void ExplainAndScroll_OpenTheirWindows()
        {
            using (MainForm f = Board.Start())
            {
                f.Press("btn_Explain_Click");
                f.Press("btn_Scroll_Click");
                // Pressing scroll twice must still leave a single FrmScroll open.
                f.Press("btn_Scroll_Click");
                Application.DoEvents();
                Form[] opened = Application.OpenForms.Cast<Form>().Where(x => x is FrmInstructions || x is FrmScroll).ToArray();
                Assert.Equal(new[] { 1, 1 }, new[] { opened.OfType<FrmInstructions>().Count(), opened.OfType<FrmScroll>().Count() });
                // These windows are closed here so later searches of OpenForms find none of them.
                foreach (Form x in opened)
                {
                    x.Close();
                }
            }
        }
    }
}
