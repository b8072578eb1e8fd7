/*
 * Handles bytes arriving on the serial port. It appends them to the persistent buffer list and
 * scans that list for frames that start with 0xAA 0x55, checking each frame's length, checksum and
 * channel mask. The last valid frame of each read is decoded into per-channel readings. Each frame
 * carries a 24-bit mask in bytes 3 to 5 and one 5-byte group for each set bit; the groups fill
 * reCord, m_Rea, m_Env and m_Sen side by side and add scaled values to the m_pointN_Real and
 * m_pointN_Ref lists. When saveData is set, valid frames are also appended as hex text to LogFile.
 * The UI update then runs through Invoke on the form's thread, where up to 12 combo-box slots pick
 * channels by name and refresh their text boxes, lamp images and depth bars.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace T_Watch
{
    public partial class MainForm : Form
    {

        //串口操作函数
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Closing is checked before anything is read, so while it is set the bytes stay in the
            // port's buffer and the shared lists and flags are left untouched.
            if (Closing) return;//如果正在关闭，忽略串口接收事件处理  

            // The finally block clears Listening on every exit, including an exception from
            // decoding, file logging or the Invoke call; nothing here catches the exception
            // itself, so it leaves the event handler.
            try
            {
                // Listening is set before the read and stays true for the whole handler, including
                // the time this thread spends waiting inside Invoke for the UI delegate to finish.
                Listening = true;//设置标记，说明我已经开始处理数据，一会儿要使用系统UI的。  

                // Only the counted bytes are read, so bytes that arrive after this line are left
                // for the next DataReceived event; a count of zero gives an empty array, and the
                // handler then only re-scans what buffer already holds.
                int n = serialPort.BytesToRead;//先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致  
                byte[] buf = new byte[n];//声明一个临时数组存储当前来的串口数据  

                serialPort.Read(buf, 0, n);//读取缓冲数据  

                // Set only when a whole frame passes every check; it gates logging, decoding and
                // the UI update, so a read that completes no frame changes nothing on screen.
                bool data_1_catched = false;//缓存记录数据是否捕获到

                //分析数据
                int skip_byte_num = 8;
                // The four per-frame lists are emptied on every event, even one that completes no
                // frame, and are then filled in the same order, so entry k of each belongs to the
                // k-th channel present in the decoded frame; the m_pointN lists are not cleared
                // here and keep growing.
                reCord.Clear();
                m_Rea.Clear();
                m_Env.Clear();
                m_Sen.Clear();

                // buffer outlives the event, so a frame split across two reads stays here as a
                // tail and is completed when the rest of it arrives.
                buffer.AddRange(buf);
                // Eight bytes form the fixed header: 0xAA, 0x55, a channel count, three mask bytes
                // (byte 3 high to byte 5 low) and two checksum bytes. The loop ends when fewer
                // than eight bytes remain or, through the break below, when a header is found but
                // its frame is not yet complete.
                while (buffer.Count >= 8)
                {
                    // A count above 0x18, which is 24 or one per mask bit, is handled like a bad
                    // header: only the first byte is dropped and the scan resumes one byte later.
                    if ( buffer[0] == 0XAA && buffer[1] == 0X55 && buffer[2] <= 0X18)//验证包头
                    {
                        // Each channel adds five bytes after the header; a count of 3 gives 3 * 5
                        // + 8 = 23 bytes, and the largest accepted count, 24, gives 128.
                        int len = buffer[2] * 5 + 8;//一次有多少个数据
                        // An incomplete frame stops the scan without removing anything, which
                        // leaves it at the front of buffer until the next event supplies the
                        // missing bytes.
                        if (buffer.Count < len)//验证数据包有效性
                            break;
                        // The checksum is the byte sum of the payload only, offsets 8 to len - 1,
                        // wrapping modulo 256; with a count of zero there is no payload and the
                        // sum stays 0.
                        byte checksum = 0;
                        for (int i = 8; i < len; i++)
                            checksum += buffer[i];
                        // A frame is rejected on any of three tests. Byte 6 must equal the sum.
                        // Byte 7 must equal 0xFF minus the sum: a payload of 0x10, 0x20, 0xF0 sums
                        // to 0x120, kept as 0x20, so bytes 6 and 7 must be 0x20 and 0xDF. The set
                        // bits in the 24-bit mask may not outnumber the count in byte 2, which
                        // keeps every decoded 5-byte group inside the frame. A mask with fewer
                        // bits than the count is accepted, and its trailing groups are ignored.
                        if (checksum != buffer[6] || (0xff - checksum) != buffer[7] || Convert.ToString(buffer[3] << 16 | buffer[4] << 8 | buffer[5], 2).Count(c => c == '1') > buffer[2])
                        {
                            // A rejected frame is dropped whole by its declared length, not byte
                            // by byte, so a valid header lying inside it is never searched for.
                            buffer.RemoveRange(0, len);//如果校验不通过，则清楚此数据包
                            continue;
                        }
                        else
                        {
                            // GetRange copies the frame out before RemoveRange shifts buffer. If
                            // several frames complete in one read, each one overwrites
                            // binary_data, so only the last is logged and decoded.
                            binary_data = buffer.GetRange(0, len);
                            data_1_catched = true;
                            // Removing the accepted frame lets the same loop go on to check any
                            // further frame already waiting in buffer.
                            buffer.RemoveRange(0, len);//整个数据包清除
                        }
                    }
                    else
                    {
                        // Dropping one byte at a time resynchronises on stray data: when AA 55
                        // follows a stray byte, that byte is removed and the next pass sees the
                        // header at position 0.
                        buffer.RemoveAt(0);//如果不是包头，则清除此字节，下次接着继续比较
                    }
                }
                if (data_1_catched)
                {
                    // When saveData is set, each decoded frame is appended to LogFile as one text
                    // line of two-digit uppercase hex bytes separated by spaces, beginning AA 55;
                    // countSD counts the lines written.
                    if (saveData == true)
                    {
                        countSD += 1;
                        // FileMode.Append creates the file if it is missing and writes at its end;
                        // the file is opened and closed for every frame, so no handle stays open
                        // between events.
                        FileStream fs = new FileStream(LogFile, FileMode.Append);
                        StreamWriter sw = new StreamWriter(fs);
                        foreach (byte by in binary_data)
                        {
                            // sBuilder is a form field reused across events, so it must be empty
                            // on entry; the Clear after writing makes it empty again on the normal
                            // path.
                            sBuilder.Append(string.Format("{0:X2} ", by));
                        }
                        // Writing the StringBuilder writes its text followed by a newline, which
                        // gives one line per frame with a trailing space before the newline.
                        sw.WriteLine(sBuilder);
                        sBuilder.Clear();
                        // The writer is closed before the stream so that its buffered text reaches
                        // the file.
                        sw.Close();
                        fs.Close();
                    }

                    // data_length counts events that decoded a frame, not bytes or frames; a read
                    // that completes several frames adds only one.
                    data_length += 1;

                    // Channels are decoded in a fixed order: bits 0 to 7 of byte 5 are TK0 to TK7,
                    // byte 4 holds TK8 to TK15 and byte 3 holds TK16 to TK23. skip_byte_num walks
                    // the payload so that each set bit takes the next 5-byte group. TK0 is bit
                    // 0x01 of byte 5, so when present its group always starts at offset 8.
                    if ((binary_data[5] & 0x01) == 0x01)
                    {
                        reCord.Add("TK0");
                        // The two bytes are joined as two-digit hex text and parsed in base 16,
                        // which gives a big-endian 16-bit value: 0x01 then 0x2C becomes "012C",
                        // that is 300. m_Env is built from the next two bytes in the same way.
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        // The fifth byte alone becomes m_Sen, from 0 to 255; the UI uses it as
                        // this channel's threshold, with 0 meaning the fixed value 120.
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        // The same two raw values are scaled by integer division by cnt and
                        // subtracted from 256; with cnt equal to 4, a raw 300 gives 256 - 75 =
                        // 181. cnt must be nonzero here, because integer division by zero throws.
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        // A raw value above 256 * cnt would make the result negative, so both
                        // results are clamped at 0; with a positive cnt they stay between 0 and
                        // 256.
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        // Unlike the four per-frame lists, m_point0_Real and m_point0_Ref are
                        // never cleared in this handler and grow by one entry for each frame that
                        // contains TK0.
                        m_point0_Real.Add(m_Real);
                        m_point0_Ref.Add(m_Ref);
                        // The offset advances by five only after a set bit, which keeps the groups
                        // packed: the next present channel reads the group that follows.
                        skip_byte_num += 5;
                    }

                    // TK1 is bit 0x02 of byte 5; its group starts at offset 13 if TK0 was present
                    // and at 8 otherwise, and its scaled values go to m_point1_Real and
                    // m_point1_Ref.
                    if ((binary_data[5] & 0x02) == 0x02)
                    {
                        reCord.Add("TK1");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point1_Real.Add(m_Real);
                        m_point1_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK2 is bit 0x04 of byte 5. With byte 5 equal to 0x05, TK0 reads offsets 8 to
                    // 12 and TK2 reads 13 to 17, because the absent TK1 takes no space.
                    if ((binary_data[5] & 0x04) == 0x04)
                    {
                        reCord.Add("TK2");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point2_Real.Add(m_Real);
                        m_point2_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK3 is bit 0x08 of byte 5 and lands at 8 plus five times the number of lower
                    // bits set; for byte 5 equal to 0x0F that is 8 + 15 = 23.
                    if ((binary_data[5] & 0x08) == 0x08)
                    {
                        reCord.Add("TK3");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point3_Real.Add(m_Real);
                        m_point3_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK4 is bit 0x10 of byte 5; its entry in reCord sits at the index equal to
                    // the number of lower channels present, and the UI later finds that index by
                    // name.
                    if ((binary_data[5] & 0x10) == 0x10)
                    {
                        reCord.Add("TK4");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point4_Real.Add(m_Real);
                        m_point4_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK5 is bit 0x20 of byte 5 and fills m_point5_Real and m_point5_Ref; channels
                    // absent from a frame get no entry, so the per-channel point lists can differ
                    // in length.
                    if ((binary_data[5] & 0x20) == 0x20)
                    {
                        reCord.Add("TK5");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point5_Real.Add(m_Real);
                        m_point5_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK6 is bit 0x40 of byte 5; if the six lower bits are also set, making byte 5
                    // 0x7F, its group starts at 8 + 30 = 38.
                    if ((binary_data[5] & 0x40) == 0x40)
                    {
                        reCord.Add("TK6");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point6_Real.Add(m_Real);
                        m_point6_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK7 is the top bit, 0x80, of the low mask byte; with byte 5 equal to 0xFF,
                    // the eight groups fill offsets 8 to 47.
                    if ((binary_data[5] & 0x80) == 0x80)
                    {
                        reCord.Add("TK7");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point7_Real.Add(m_Real);
                        m_point7_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // From TK8 on, the mask moves to byte 4, where bit 0x01 is TK8. Channel
                    // numbers continue across mask bytes, and offsets continue from wherever the
                    // byte 5 channels left off.
                    if ((binary_data[4] & 0x01) == 0x01)
                    {
                        reCord.Add("TK8");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point8_Real.Add(m_Real);
                        m_point8_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK9 is bit 0x02 of byte 4; with bytes 5 and 4 equal to 0x00 and 0x02 it is
                    // the only channel present and reads offsets 8 to 12.
                    if ((binary_data[4] & 0x02) == 0x02)
                    {
                        reCord.Add("TK9");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point9_Real.Add(m_Real);
                        m_point9_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK10 is bit 0x04 of byte 4 and feeds m_point10_Real and m_point10_Ref.
                    if ((binary_data[4] & 0x04) == 0x04)
                    {
                        reCord.Add("TK10");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point10_Real.Add(m_Real);
                        m_point10_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK11 is bit 0x08 of byte 4. As for every channel, its Rea, Env and Sen
                    // entries are added together, so those three lists always match reCord in
                    // length.
                    if ((binary_data[4] & 0x08) == 0x08)
                    {
                        reCord.Add("TK11");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point11_Real.Add(m_Real);
                        m_point11_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK12 is bit 0x10 of byte 4; with every lower channel present it starts at 8
                    // + 12 * 5 = 68.
                    if ((binary_data[4] & 0x10) == 0x10)
                    {
                        reCord.Add("TK12");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point12_Real.Add(m_Real);
                        m_point12_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK13 is bit 0x20 of byte 4 and writes to m_point13_Real and m_point13_Ref.
                    if ((binary_data[4] & 0x20) == 0x20)
                    {
                        reCord.Add("TK13");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point13_Real.Add(m_Real);
                        m_point13_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK14 is bit 0x40 of byte 4; with all lower channels present its group runs
                    // from 78 to 82.
                    if ((binary_data[4] & 0x40) == 0x40)
                    {
                        reCord.Add("TK14");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point14_Real.Add(m_Real);
                        m_point14_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK15 is bit 0x80 of byte 4, the last channel of the middle mask byte; with
                    // bytes 4 and 5 both 0xFF, the sixteen groups end at offset 87.
                    if ((binary_data[4] & 0x80) == 0x80)
                    {
                        reCord.Add("TK15");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point15_Real.Add(m_Real);
                        m_point15_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // The high mask byte 3 covers TK16 to TK23. Bit 0x01 there is TK16, whose
                    // group starts at 88 when all sixteen lower channels are present.
                    if ((binary_data[3] & 0x01) == 0x01)
                    {
                        reCord.Add("TK16");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point16_Real.Add(m_Real);
                        m_point16_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK17 is bit 0x02 of byte 3; with a mask of 0x02 0x00 0x00 and a count of 1,
                    // the frame is 13 bytes long and TK17 reads offsets 8 to 12.
                    if ((binary_data[3] & 0x02) == 0x02)
                    {
                        reCord.Add("TK17");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point17_Real.Add(m_Real);
                        m_point17_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK18 is bit 0x04 of byte 3 and fills m_point18_Real and m_point18_Ref.
                    if ((binary_data[3] & 0x04) == 0x04)
                    {
                        reCord.Add("TK18");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point18_Real.Add(m_Real);
                        m_point18_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK19 is bit 0x08 of byte 3; with all lower channels present it starts at 8 +
                    // 19 * 5 = 103.
                    if ((binary_data[3] & 0x08) == 0x08)
                    {
                        reCord.Add("TK19");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point19_Real.Add(m_Real);
                        m_point19_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK20 is bit 0x10 of byte 3 and writes to m_point20_Real and m_point20_Ref.
                    if ((binary_data[3] & 0x10) == 0x10)
                    {
                        reCord.Add("TK20");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point20_Real.Add(m_Real);
                        m_point20_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK21 is bit 0x20 of byte 3; with all lower channels present it starts at 8 +
                    // 21 * 5 = 113.
                    if ((binary_data[3] & 0x20) == 0x20)
                    {
                        reCord.Add("TK21");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point21_Real.Add(m_Real);
                        m_point21_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK22 is bit 0x40 of byte 3, the second to last channel, read from offset 118
                    // when every lower bit is set.
                    if ((binary_data[3] & 0x40) == 0x40)
                    {
                        reCord.Add("TK22");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point22_Real.Add(m_Real);
                        m_point22_Ref.Add(m_Ref);
                        skip_byte_num += 5;
                    }

                    // TK23 is bit 0x80 of byte 3 and the last channel, so the offset is not
                    // advanced after it; with all 24 bits set it reads offsets 123 to 127, the end
                    // of a 128-byte frame.
                    if ((binary_data[3] & 0x80) == 0x80)
                    {
                        reCord.Add("TK23");
                        m_Rea.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16));
                        m_Env.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16));
                        m_Sen.Add(Convert.ToInt32(((byte)binary_data[skip_byte_num + 4]).ToString("X2"), 16));
                        int m_Real = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num]).ToString("X2") + ((byte)binary_data[skip_byte_num + 1]).ToString("X2"), 16) / cnt);
                        int m_Ref = 256 - (Convert.ToInt32(((byte)binary_data[skip_byte_num + 2]).ToString("X2") + ((byte)binary_data[skip_byte_num + 3]).ToString("X2"), 16) / cnt);
                        if (m_Real < 0) m_Real = 0;
                        if (m_Ref < 0) m_Ref = 0;
                        m_point23_Real.Add(m_Real);
                        m_point23_Ref.Add(m_Ref);
                    }

                    //需要刷新ComboBox
                    this.Invoke((EventHandler)(delegate
                    {
                        // This delegate runs on the form's UI thread, and the serial thread waits
                        // in Invoke until it returns. When parameter_catched is set, the channel
                        // names of the current frame are loaded into the slot combo boxes.
                        if (parameter_catched == true)
                        {
                            // AddRange appends without clearing, so the 12 boxes receive the names
                            // once each time parameter_catched is raised; resetting the flag below
                            // keeps later frames from adding the names again.
                            cbo_Tag0.Items.AddRange(reCord.ToArray());
                            cbo_Tag1.Items.AddRange(reCord.ToArray());
                            cbo_Tag2.Items.AddRange(reCord.ToArray());
                            cbo_Tag3.Items.AddRange(reCord.ToArray());
                            cbo_Tag4.Items.AddRange(reCord.ToArray());
                            cbo_Tag5.Items.AddRange(reCord.ToArray());
                            cbo_Tag6.Items.AddRange(reCord.ToArray());
                            cbo_Tag7.Items.AddRange(reCord.ToArray());
                            cbo_Tag8.Items.AddRange(reCord.ToArray());
                            cbo_Tag9.Items.AddRange(reCord.ToArray());
                            cbo_Tag10.Items.AddRange(reCord.ToArray());
                            cbo_Tag11.Items.AddRange(reCord.ToArray());
                            parameter_catched = false;
                            // lb_PinNum shows how many channels the frame carried, for example 5
                            // for a mask with five set bits.
                            lb_PinNum.Text = reCord.Count().ToString();
                            // When ck_ShowIniPin is checked, box k is preset to the k-th channel
                            // name. With 5 channels only boxes 0 to 4 change, and names after the
                            // twelfth fall through to default and are not shown.
                            if (ck_ShowIniPin.Checked)
                            {
                                for (int index = 0; index < reCord.Count; index++)
                                {
                                    switch (index)
                                    {
                                        case 0:
                                            cbo_Tag0.Text = reCord[0]; break;
                                        case 1:
                                            cbo_Tag1.Text = reCord[1]; break;
                                        case 2:
                                            cbo_Tag2.Text = reCord[2]; break;
                                        case 3:
                                            cbo_Tag3.Text = reCord[3]; break;
                                        case 4:
                                            cbo_Tag4.Text = reCord[4]; break;
                                        case 5:
                                            cbo_Tag5.Text = reCord[5]; break;
                                        case 6:
                                            cbo_Tag6.Text = reCord[6]; break;
                                        case 7:
                                            cbo_Tag7.Text = reCord[7]; break;
                                        case 8:
                                            cbo_Tag8.Text = reCord[8]; break;
                                        case 9:
                                            cbo_Tag9.Text = reCord[9]; break;
                                        case 10:
                                            cbo_Tag10.Text = reCord[10]; break;
                                        case 11:
                                            cbo_Tag11.Text = reCord[11]; break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // pb_Env alternates between orange and yellow on each decoded frame; any
                        // other colour turns to orange first.
                        if (pb_Env.BackColor == Color.Orange)
                            pb_Env.BackColor = Color.Yellow;
                        else
                            pb_Env.BackColor = Color.Orange;

                        // tag1_state selects the full display, with text, lamp and depth bar per
                        // slot, over the text-only display below, which instead calls ShowGraphics
                        // every fourth frame.
                        if (tag1_state == true)
                        {
                            // A slot is updated only when its sign entry is nonzero and its selected
                            // text names a channel present in this packet.
                            if ((int)sign[0] != 0 && reCord.IndexOf(cbo_Tag0.Text) >= 0)
                            {
                                // IndexOf matches the selected text exactly, and its result
                                // indexes m_Rea, m_Env and m_Sen because all four lists were
                                // filled in the same order.
                                int index0 = reCord.IndexOf(cbo_Tag0.Text);
                                tb_Rea0.Text = m_Rea[index0].ToString();
                                tb_Env0.Text = m_Env[index0].ToString();
                                // A nonzero m_Sen is this channel's own threshold on Env minus
                                // Rea, and zero falls back to 120. With Env 900 and Rea 700, the
                                // difference of 200 beats a Sen of 150 and also the fallback of
                                // 120, which selects image 1; otherwise image 0 is used.
                                if (m_Sen[index0] != 0)
                                {
                                    if ((m_Env[index0] - m_Rea[index0]) > m_Sen[index0])
                                        pb_Light0.Image = imageList.Images[1];
                                    else
                                        pb_Light0.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index0] - m_Rea[index0]) > 120)
                                    pb_Light0.Image = imageList.Images[1];
                                else
                                    pb_Light0.Image = imageList.Images[0];
                                // The bar is drawn straight onto the control surface with
                                // CreateGraphics, not through the control's own painting, so it
                                // lasts until the next frame clears it or the control repaints.
                                using (Graphics g = this.pb_Depth0.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth0.BackColor);
                                    // The bar's height is a third of Env minus Rea, measured up
                                    // from the bottom: with a 100-pixel box and a difference of
                                    // 150, ratiox is 50 and the fill starts at y = 50. A
                                    // difference above three times the height is clamped and fills
                                    // the box; a negative difference puts the top below the box
                                    // and shows nothing.
                                    int ratiox = (m_Env[index0] - m_Rea[index0]) / 3;
                                    int display = this.pb_Depth0.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth0.Width, this.pb_Depth0.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    // The red line marks the threshold at the same scale, Sen / 3
                                    // pixels above the bottom; a Sen of 90 in a 100-pixel box
                                    // draws it at y = 70. It uses m_Sen as received, so a zero
                                    // threshold draws at the bottom edge, not at the 120 fallback.
                                    g.DrawLine(red_pen, 0, this.pb_Depth0.Height - (m_Sen[index0] / 3), this.pb_Depth0.Width, this.pb_Depth0.Height - (m_Sen[index0] / 3));
                                }
                            }
                            // Slot 1 follows the slot 0 steps with cbo_Tag1, tb_Rea1, tb_Env1,
                            // pb_Light1 and pb_Depth1 and is gated by sign[1]. If cbo_Tag1 names a
                            // channel this frame lacks, IndexOf gives -1 and the slot keeps its
                            // previous values.
                            if ((int)sign[1] != 0 && reCord.IndexOf(cbo_Tag1.Text) >= 0)
                            {
                                int index1 = reCord.IndexOf(cbo_Tag1.Text);
                                tb_Rea1.Text = m_Rea[index1].ToString();
                                tb_Env1.Text = m_Env[index1].ToString();
                                if (m_Sen[index1] != 0)
                                {
                                    // Env 500 and Rea 480 differ by 20, so a Sen of 30 leaves
                                    // pb_Light1 on image 0 and a Sen of 10 switches it to image 1;
                                    // a difference equal to Sen also gives image 0 because the
                                    // test is strictly greater.
                                    if ((m_Env[index1] - m_Rea[index1]) > m_Sen[index1])
                                        pb_Light1.Image = imageList.Images[1];
                                    else
                                        pb_Light1.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index1] - m_Rea[index1]) > 120)
                                    pb_Light1.Image = imageList.Images[1];
                                else
                                    pb_Light1.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth1.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth1.BackColor);
                                    // For a 60-pixel box and a difference of 240, ratiox is 80 and
                                    // display would be -20, so it is clamped to 0 and the whole
                                    // box turns blue.
                                    int ratiox = (m_Env[index1] - m_Rea[index1]) / 3;
                                    int display = this.pb_Depth1.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth1.Width, this.pb_Depth1.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth1.Height - (m_Sen[index1] / 3), this.pb_Depth1.Width, this.pb_Depth1.Height - (m_Sen[index1] / 3));
                                }
                            }
                            // Slot 2: if cbo_Tag2 shows TK5 and the frame carries TK0, TK3 and
                            // TK5, IndexOf returns 2 and the slot reads the third group's values.
                            if ((int)sign[2] != 0 && reCord.IndexOf(cbo_Tag2.Text) >= 0)
                            {
                                int index2 = reCord.IndexOf(cbo_Tag2.Text);
                                tb_Rea2.Text = m_Rea[index2].ToString();
                                tb_Env2.Text = m_Env[index2].ToString();
                                if (m_Sen[index2] != 0)
                                {
                                    if ((m_Env[index2] - m_Rea[index2]) > m_Sen[index2])
                                        pb_Light2.Image = imageList.Images[1];
                                    else
                                        pb_Light2.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index2] - m_Rea[index2]) > 120)
                                    pb_Light2.Image = imageList.Images[1];
                                else
                                    pb_Light2.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth2.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth2.BackColor);
                                    int ratiox = (m_Env[index2] - m_Rea[index2]) / 3;
                                    int display = this.pb_Depth2.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth2.Width, this.pb_Depth2.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth2.Height - (m_Sen[index2] / 3), this.pb_Depth2.Width, this.pb_Depth2.Height - (m_Sen[index2] / 3));
                                }
                            }
                            // Slot 3 finds its channel by name, not by position, so two slots
                            // showing the same channel name display the same readings.
                            if ((int)sign[3] != 0 && reCord.IndexOf(cbo_Tag3.Text) >= 0)
                            {
                                int index3 = reCord.IndexOf(cbo_Tag3.Text);
                                tb_Rea3.Text = m_Rea[index3].ToString();
                                tb_Env3.Text = m_Env[index3].ToString();
                                if (m_Sen[index3] != 0)
                                {
                                    if ((m_Env[index3] - m_Rea[index3]) > m_Sen[index3])
                                        pb_Light3.Image = imageList.Images[1];
                                    else
                                        pb_Light3.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index3] - m_Rea[index3]) > 120)
                                    pb_Light3.Image = imageList.Images[1];
                                else
                                    pb_Light3.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth3.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth3.BackColor);
                                    int ratiox = (m_Env[index3] - m_Rea[index3]) / 3;
                                    int display = this.pb_Depth3.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth3.Width, this.pb_Depth3.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth3.Height - (m_Sen[index3] / 3), this.pb_Depth3.Width, this.pb_Depth3.Height - (m_Sen[index3] / 3));
                                }
                            }
                            // Slot 4 uses sign[4]; a zero there leaves tb_Rea4, tb_Env4, pb_Light4
                            // and pb_Depth4 unchanged whatever the frame holds.
                            if ((int)sign[4] != 0 && reCord.IndexOf(cbo_Tag4.Text) >= 0)
                            {
                                int index4 = reCord.IndexOf(cbo_Tag4.Text);
                                tb_Rea4.Text = m_Rea[index4].ToString();
                                tb_Env4.Text = m_Env[index4].ToString();
                                if (m_Sen[index4] != 0)
                                {
                                    if ((m_Env[index4] - m_Rea[index4]) > m_Sen[index4])
                                        pb_Light4.Image = imageList.Images[1];
                                    else
                                        pb_Light4.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index4] - m_Rea[index4]) > 120)
                                    pb_Light4.Image = imageList.Images[1];
                                else
                                    pb_Light4.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth4.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth4.BackColor);
                                    int ratiox = (m_Env[index4] - m_Rea[index4]) / 3;
                                    int display = this.pb_Depth4.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth4.Width, this.pb_Depth4.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth4.Height - (m_Sen[index4] / 3), this.pb_Depth4.Width, this.pb_Depth4.Height - (m_Sen[index4] / 3));
                                }
                            }
                            // Slot 5 mirrors slot 0 with the index 5 controls; the lookup runs
                            // twice, once in the test and once for index5, and both give the same
                            // position.
                            if ((int)sign[5] != 0 && reCord.IndexOf(cbo_Tag5.Text) >= 0)
                            {
                                int index5 = reCord.IndexOf(cbo_Tag5.Text);
                                tb_Rea5.Text = m_Rea[index5].ToString();
                                tb_Env5.Text = m_Env[index5].ToString();
                                if (m_Sen[index5] != 0)
                                {
                                    if ((m_Env[index5] - m_Rea[index5]) > m_Sen[index5])
                                        pb_Light5.Image = imageList.Images[1];
                                    else
                                        pb_Light5.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index5] - m_Rea[index5]) > 120)
                                    pb_Light5.Image = imageList.Images[1];
                                else
                                    pb_Light5.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth5.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth5.BackColor);
                                    int ratiox = (m_Env[index5] - m_Rea[index5]) / 3;
                                    int display = this.pb_Depth5.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth5.Width, this.pb_Depth5.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth5.Height - (m_Sen[index5] / 3), this.pb_Depth5.Width, this.pb_Depth5.Height - (m_Sen[index5] / 3));
                                }
                            }
                            // Slot 6: with TK12 selected and a frame whose mask holds only TK8 and
                            // TK12, index6 is 1, the second entry of each list.
                            if ((int)sign[6] != 0 && reCord.IndexOf(cbo_Tag6.Text) >= 0)
                            {
                                int index6 = reCord.IndexOf(cbo_Tag6.Text);
                                tb_Rea6.Text = m_Rea[index6].ToString();
                                tb_Env6.Text = m_Env[index6].ToString();
                                if (m_Sen[index6] != 0)
                                {
                                    if ((m_Env[index6] - m_Rea[index6]) > m_Sen[index6])
                                        pb_Light6.Image = imageList.Images[1];
                                    else
                                        pb_Light6.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index6] - m_Rea[index6]) > 120)
                                    pb_Light6.Image = imageList.Images[1];
                                else
                                    pb_Light6.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth6.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth6.BackColor);
                                    int ratiox = (m_Env[index6] - m_Rea[index6]) / 3;
                                    int display = this.pb_Depth6.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth6.Width, this.pb_Depth6.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth6.Height - (m_Sen[index6] / 3), this.pb_Depth6.Width, this.pb_Depth6.Height - (m_Sen[index6] / 3));
                                }
                            }
                            // Slot 7 is gated by sign[7]; its lamp compares against m_Sen[index7]
                            // unless that byte is 0, in which case the limit is 120.
                            if ((int)sign[7] != 0 && reCord.IndexOf(cbo_Tag7.Text) >= 0)
                            {
                                int index7 = reCord.IndexOf(cbo_Tag7.Text);
                                tb_Rea7.Text = m_Rea[index7].ToString();
                                tb_Env7.Text = m_Env[index7].ToString();
                                if (m_Sen[index7] != 0)
                                {
                                    if ((m_Env[index7] - m_Rea[index7]) > m_Sen[index7])
                                        pb_Light7.Image = imageList.Images[1];
                                    else
                                        pb_Light7.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index7] - m_Rea[index7]) > 120)
                                    pb_Light7.Image = imageList.Images[1];
                                else
                                    pb_Light7.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth7.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth7.BackColor);
                                    int ratiox = (m_Env[index7] - m_Rea[index7]) / 3;
                                    int display = this.pb_Depth7.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth7.Width, this.pb_Depth7.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth7.Height - (m_Sen[index7] / 3), this.pb_Depth7.Width, this.pb_Depth7.Height - (m_Sen[index7] / 3));
                                }
                            }
                            // Slot 8's selected name can be any of TK0 to TK23, independent of the
                            // slot number, so slot 8 may show TK0 while slot 0 shows TK8.
                            if ((int)sign[8] != 0 && reCord.IndexOf(cbo_Tag8.Text) >= 0)
                            {
                                int index8 = reCord.IndexOf(cbo_Tag8.Text);
                                tb_Rea8.Text = m_Rea[index8].ToString();
                                tb_Env8.Text = m_Env[index8].ToString();
                                if (m_Sen[index8] != 0)
                                {
                                    if ((m_Env[index8] - m_Rea[index8]) > m_Sen[index8])
                                        pb_Light8.Image = imageList.Images[1];
                                    else
                                        pb_Light8.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index8] - m_Rea[index8]) > 120)
                                    pb_Light8.Image = imageList.Images[1];
                                else
                                    pb_Light8.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth8.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth8.BackColor);
                                    int ratiox = (m_Env[index8] - m_Rea[index8]) / 3;
                                    int display = this.pb_Depth8.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth8.Width, this.pb_Depth8.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth8.Height - (m_Sen[index8] / 3), this.pb_Depth8.Width, this.pb_Depth8.Height - (m_Sen[index8] / 3));
                                }
                            }
                            // Slot 9 reads from the same per-frame lists as every other slot, but
                            // only the entry that its own combo box names.
                            if ((int)sign[9] != 0 && reCord.IndexOf(cbo_Tag9.Text) >= 0)
                            {
                                int index9 = reCord.IndexOf(cbo_Tag9.Text);
                                tb_Rea9.Text = m_Rea[index9].ToString();
                                tb_Env9.Text = m_Env[index9].ToString();
                                if (m_Sen[index9] != 0)
                                {
                                    if ((m_Env[index9] - m_Rea[index9]) > m_Sen[index9])
                                        pb_Light9.Image = imageList.Images[1];
                                    else
                                        pb_Light9.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index9] - m_Rea[index9]) > 120)
                                    pb_Light9.Image = imageList.Images[1];
                                else
                                    pb_Light9.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth9.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth9.BackColor);
                                    int ratiox = (m_Env[index9] - m_Rea[index9]) / 3;
                                    int display = this.pb_Depth9.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth9.Width, this.pb_Depth9.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth9.Height - (m_Sen[index9] / 3), this.pb_Depth9.Width, this.pb_Depth9.Height - (m_Sen[index9] / 3));
                                }
                            }
                            // Slot 10 is gated by sign[10]; a cbo_Tag10 text that names no channel
                            // in this frame, an empty one included, matches no entry, so nothing
                            // in the slot changes.
                            if ((int)sign[10] != 0 && reCord.IndexOf(cbo_Tag10.Text) >= 0)
                            {
                                int index10 = reCord.IndexOf(cbo_Tag10.Text);
                                tb_Rea10.Text = m_Rea[index10].ToString();
                                tb_Env10.Text = m_Env[index10].ToString();
                                if (m_Sen[index10] != 0)
                                {
                                    if ((m_Env[index10] - m_Rea[index10]) > m_Sen[index10])
                                        pb_Light10.Image = imageList.Images[1];
                                    else
                                        pb_Light10.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index10] - m_Rea[index10]) > 120)
                                    pb_Light10.Image = imageList.Images[1];
                                else
                                    pb_Light10.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth10.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth10.BackColor);
                                    int ratiox = (m_Env[index10] - m_Rea[index10]) / 3;
                                    int display = this.pb_Depth10.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth10.Width, this.pb_Depth10.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth10.Height - (m_Sen[index10] / 3), this.pb_Depth10.Width, this.pb_Depth10.Height - (m_Sen[index10] / 3));
                                }
                            }
                            // Slot 11 is the last; sign is read at indices 0 to 11 here, so it
                            // must hold at least 12 entries.
                            if ((int)sign[11] != 0 && reCord.IndexOf(cbo_Tag11.Text) >= 0)
                            {
                                int index11 = reCord.IndexOf(cbo_Tag11.Text);
                                tb_Rea11.Text = m_Rea[index11].ToString();
                                tb_Env11.Text = m_Env[index11].ToString();
                                if (m_Sen[index11] != 0)
                                {
                                    if ((m_Env[index11] - m_Rea[index11]) > m_Sen[index11])
                                        pb_Light11.Image = imageList.Images[1];
                                    else
                                        pb_Light11.Image = imageList.Images[0];
                                }
                                else if ((m_Env[index11] - m_Rea[index11]) > 120)
                                    pb_Light11.Image = imageList.Images[1];
                                else
                                    pb_Light11.Image = imageList.Images[0];
                                using (Graphics g = this.pb_Depth11.CreateGraphics())
                                {
                                    g.Clear(this.pb_Depth11.BackColor);
                                    int ratiox = (m_Env[index11] - m_Rea[index11]) / 3;
                                    int display = this.pb_Depth11.Height - ratiox;
                                    if (display < 0) display = 0;
                                    g.FillRectangle(new SolidBrush(Color.Blue), 0, display, this.pb_Depth11.Width, this.pb_Depth11.Height);
                                    Pen red_pen = new Pen(Color.Red);
                                    g.DrawLine(red_pen, 0, this.pb_Depth11.Height - (m_Sen[index11] / 3), this.pb_Depth11.Width, this.pb_Depth11.Height - (m_Sen[index11] / 3));
                                }
                            }
                        }
                        else
                        {
                            // Without tag1_state, each enabled slot only gets its Rea and Env
                            // text; lamps and depth bars keep whatever they last showed.
                            if ((int)sign[0] != 0 && reCord.IndexOf(cbo_Tag0.Text) >= 0)
                            {
                                int index0 = reCord.IndexOf(cbo_Tag0.Text);
                                tb_Rea0.Text = m_Rea[index0].ToString();
                                tb_Env0.Text = m_Env[index0].ToString();
                            }
                            // Slot 1 in text mode: tb_Rea1 and tb_Env1 receive the raw 16-bit
                            // values, from 0 to 65535, not the scaled point values.
                            if ((int)sign[1] != 0 && reCord.IndexOf(cbo_Tag1.Text) >= 0)
                            {
                                int index1 = reCord.IndexOf(cbo_Tag1.Text);
                                tb_Rea1.Text = m_Rea[index1].ToString();
                                tb_Env1.Text = m_Env[index1].ToString();
                            }
                            // Slot 2 in text mode is gated, like the others, by its sign entry and
                            // by a selected name that is present in this frame.
                            if ((int)sign[2] != 0 && reCord.IndexOf(cbo_Tag2.Text) >= 0)
                            {
                                int index2 = reCord.IndexOf(cbo_Tag2.Text);
                                tb_Rea2.Text = m_Rea[index2].ToString();
                                tb_Env2.Text = m_Env[index2].ToString();
                            }
                            // Slot 3 text only; with Rea bytes 0x03 0xE8 the box shows 1000.
                            if ((int)sign[3] != 0 && reCord.IndexOf(cbo_Tag3.Text) >= 0)
                            {
                                int index3 = reCord.IndexOf(cbo_Tag3.Text);
                                tb_Rea3.Text = m_Rea[index3].ToString();
                                tb_Env3.Text = m_Env[index3].ToString();
                            }
                            if ((int)sign[4] != 0 && reCord.IndexOf(cbo_Tag4.Text) >= 0)
                            {
                                int index4 = reCord.IndexOf(cbo_Tag4.Text);
                                tb_Rea4.Text = m_Rea[index4].ToString();
                                tb_Env4.Text = m_Env[index4].ToString();
                            }
                            // Slot 5 text only; a channel missing from this frame leaves the old
                            // numbers in tb_Rea5 and tb_Env5.
                            if ((int)sign[5] != 0 && reCord.IndexOf(cbo_Tag5.Text) >= 0)
                            {
                                int index5 = reCord.IndexOf(cbo_Tag5.Text);
                                tb_Rea5.Text = m_Rea[index5].ToString();
                                tb_Env5.Text = m_Env[index5].ToString();
                            }
                            if ((int)sign[6] != 0 && reCord.IndexOf(cbo_Tag6.Text) >= 0)
                            {
                                int index6 = reCord.IndexOf(cbo_Tag6.Text);
                                tb_Rea6.Text = m_Rea[index6].ToString();
                                tb_Env6.Text = m_Env[index6].ToString();
                            }
                            // Slot 7 text only, using the index that IndexOf returns for
                            // cbo_Tag7's name.
                            if ((int)sign[7] != 0 && reCord.IndexOf(cbo_Tag7.Text) >= 0)
                            {
                                int index7 = reCord.IndexOf(cbo_Tag7.Text);
                                tb_Rea7.Text = m_Rea[index7].ToString();
                                tb_Env7.Text = m_Env[index7].ToString();
                            }
                            if ((int)sign[8] != 0 && reCord.IndexOf(cbo_Tag8.Text) >= 0)
                            {
                                int index8 = reCord.IndexOf(cbo_Tag8.Text);
                                tb_Rea8.Text = m_Rea[index8].ToString();
                                tb_Env8.Text = m_Env[index8].ToString();
                            }
                            // Slot 9 text only, gated by sign[9].
                            if ((int)sign[9] != 0 && reCord.IndexOf(cbo_Tag9.Text) >= 0)
                            {
                                int index9 = reCord.IndexOf(cbo_Tag9.Text);
                                tb_Rea9.Text = m_Rea[index9].ToString();
                                tb_Env9.Text = m_Env[index9].ToString();
                            }
                            if ((int)sign[10] != 0 && reCord.IndexOf(cbo_Tag10.Text) >= 0)
                            {
                                int index10 = reCord.IndexOf(cbo_Tag10.Text);
                                tb_Rea10.Text = m_Rea[index10].ToString();
                                tb_Env10.Text = m_Env[index10].ToString();
                            }
                            // Slot 11 text only, the last slot before the ShowGraphics counter.
                            if ((int)sign[11] != 0 && reCord.IndexOf(cbo_Tag11.Text) >= 0)
                            {
                                int index11 = reCord.IndexOf(cbo_Tag11.Text);
                                tb_Rea11.Text = m_Rea[index11].ToString();
                                tb_Env11.Text = m_Env[index11].ToString();
                            }

                            // len here is not the frame-length local of the parsing loop, whose
                            // scope has ended, but a member of the form used as a counter across
                            // frames. When it reads 4, ShowGraphics runs and the counter restarts
                            // at 0; the increment then makes it 1, so the call repeats every
                            // fourth frame in this mode.
                            if (len == 4)
                            {
                                ShowGraphics();
                                len = 0;
                            }
                            len += 1;
                        }
                    }));
                }

            }
            finally
            {
                // Clearing Listening in finally means an exception in decoding, logging or the UI
                // delegate cannot leave it stuck at true.
                Listening = false;//表明数据处理完毕，在离开之前要清除此标记
            }

        }

    }
}
