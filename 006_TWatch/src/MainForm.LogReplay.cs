/*
 * Reassembles framed binary packets from byte chunks, checks each frame's additive checksum, and
 * turns the last good frame into per-key readings shown on the form. LoadDataReceived appends each
 * chunk to the shared buffer field, takes complete frames from its front, and leaves any partial
 * tail there for the next call. From the chosen frame it fills reCord, m_Rea, m_Env and m_Sen in
 * step, so one index names the same key in all four lists, and it appends scaled values to the
 * per-key m_pointN_Real and m_pointN_Ref lists. It can append the frame as a hex line to LogFile.
 * It then runs on the UI thread through Invoke to fill the combo boxes, update up to twelve
 * display slots, and either draw lights and depth bars or call ShowGraphics every fourth frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace T_Watch
{
    public partial class MainForm : Form
    {
        //要接收的資料
        void LoadDataReceived(byte[] data)
        {
            // Handles one chunk of received bytes in three stages: extract frames from buffer,
            // decode the last good frame, then update the form synchronously through Invoke.
            // Nothing is returned; every result ends up in form fields and controls, so callers
            // see the effect only through that shared state.
            byte[] data_received = data;
            // Becomes true once any frame in this call passes the checksum and stays true. The
            // decode stage therefore runs if at least one good frame was found, and it uses
            // whichever frame was extracted last.
            Boolean bCRC = false;
            // Read cursor into binary_data. Records begin right after the 8-byte header, at index
            // 8, and each decoded key moves the cursor forward by one 5-byte record.
            int FCS_Location = 8;

            #region 顯示資料

            // The per-frame lists are emptied on every call, including a call that completes no
            // frame. In that case bCRC stays false, nothing below runs, and the lists stay empty
            // until a later call decodes a frame.
            reCord.Clear();

            m_Rea.Clear();
            m_Env.Clear();
            m_Sen.Clear();

            // buffer is a field that outlives the call, so a frame split across two chunks is
            // joined here and finished on the second call.
            buffer.AddRange(data_received);//先將data_received，新增至buffer中。

            // 8 bytes is the header size, the least needed to read the start code, the record
            // count and both checksum bytes. A shorter remainder is kept for the next call.
            while (buffer.Count >= 8)
            {

                // Byte 2 is the record count. Capping it at 24 keeps a frame at most 24 * 5 + 8 =
                // 128 bytes and matches the 24 mask bits read later. A count above 24 is handled
                // like a bad start code: only the first byte is dropped and scanning goes on from
                // the next one.
                if (buffer[0] == 0xAA && buffer[1] == 0x55 && buffer[2] <= 24)//起始碼為 0xAA 0x55，且資料筆數不大於 24
                {
                    // Frame length is the 8-byte header plus 5 bytes per record. For example, a
                    // count of 3 gives 3 * 5 + 8 = 23 bytes, and a count of 0 gives a bare 8-byte
                    // header with an empty payload.
                    int data_total = buffer[2] * 5 + 8;
                    // An incomplete frame stays at the front of buffer untouched, and the loop
                    // stops so a later chunk can complete it. A frame already extracted earlier in
                    // this call is still decoded, because bCRC keeps its value.
                    if (buffer.Count < data_total)
                    {
                        // 資料尚未集齊		
                        break;
                    }

                    // The sum is kept in a byte, so each addition wraps modulo 256.
                    Byte fcs_value = 0;
                    // Only the record bytes after the header take part in the sum. The header,
                    // including the mask bytes 3 to 5, is not covered, and for a count of 0 the
                    // sum stays 0.
                    for (int i = 8; i < data_total; i++)
                    {
                        fcs_value += buffer[i];
                    }

                    // Byte 6 must equal the wrapped sum and byte 7 must equal 0xFF minus it.
                    // Example: payload bytes 0x80 and 0x90 add to 0x110, which wraps to 0x10, so
                    // byte 6 must be 0x10 and byte 7 0xEF. On a mismatch the whole claimed frame
                    // length is discarded, not just one byte, so a start code inside a corrupt
                    // frame is skipped.
                    if (((fcs_value != buffer[6]) || ((byte)(0xff - fcs_value) != buffer[7])))  // FCS error
                    {
                        // 將抓到的分段刪除
                        buffer.RemoveRange(0, data_total);
                    }
                    else   // FCS OK
                    {
                        // 取出資料存到binary_data
                        binary_data = buffer.GetRange(0, data_total);
                        // GetRange returns a new list, so removing the frame from buffer next
                        // leaves binary_data intact. If several good frames arrive in one call,
                        // each one replaces binary_data and only the last is decoded below.
                        bCRC = true;
                        // 將這一段刪除
                        buffer.RemoveRange(0, data_total);
                    }

                }
                else
                {
                    // 開頭不是 0xAA 0x55，所以刪除第一個值，再重新做迴圈直到滿足條件
                    buffer.RemoveAt(0);

                }

            }//end of while (buffer.Count >= 8)

            // Decode stage. It runs only when this call produced a good frame in binary_data.
            if (bCRC)
            {
                //顯示
                if (saveData)//存檔
                {
                    // countSD counts frames written to the log, not frames received.
                    countSD++;
                    // The log is opened in append mode and closed again for every saved frame.
                    // Each frame adds one line, and no file handle stays open between calls.
                    FileStream fs = new FileStream(LogFile, FileMode.Append);
                    StreamWriter sw = new StreamWriter(fs);
                    foreach (byte b in binary_data)
                    {
                        // Each byte becomes two uppercase hex digits followed by a space. A
                        // 13-byte frame therefore gives a 39-character line that ends in a space.
                        sBuilder.Append(b.ToString("X2") + " ");
                    }
                    sw.WriteLine(sBuilder);
                    // sBuilder is shared form state. Clearing it after the write keeps the next
                    // frame's line from starting with this one's text.
                    sBuilder.Clear();
                    // Closing the writer flushes its buffered text to the file before the stream
                    // is closed.
                    sw.Close();
                    fs.Close();
                }

                // data_length counts decoded frames across calls. It is not the byte length of a
                // frame.
                data_length++;

                // Scratch values for the two plot points computed for each present key: point from
                // the first pair of bytes and point1 from the second.
                int point, point1;

                // Header bytes 5, 4 and 3 form a 24-bit presence mask: bit 0 of byte 5 is TK0 and
                // bit 7 of byte 3 is TK23. The checks run in key order, and each present key uses
                // the next 5-byte record, so records appear in ascending key order and absent keys
                // take no space. The frame length comes from byte 2, but the records read come
                // from the mask, so the number of set bits needs to match byte 2 for every read to
                // stay inside binary_data.
                if ((binary_data[5] & 0x01) == 0x01)//TK0
                {

                    // reCord, m_Rea, m_Env and m_Sen each get exactly one entry per present key,
                    // which keeps them index-aligned for the lookups in the UI code.
                    reCord.Add("TK0");
                    // The two bytes are written as hex text and parsed again in base 16, which
                    // gives the big-endian value first * 256 + second. For bytes 0x03 and 0x20 the
                    // result is 800; the range is 0 to 65535.
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    // The fifth byte of the record is a single unsigned value from 0 to 255. The
                    // UI code uses it as the alarm threshold.
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    // Division binds tighter than subtraction, so the point is 256 minus the value
                    // divided by cnt, using integer division. Example: value 800 with cnt 4 gives
                    // 256 - 200 = 56. Larger values give lower points.
                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    // A large value can drive the point below zero, so it is clamped at 0. Value
                    // 1280 with cnt 4 gives 256 - 320 = -64, which is stored as 0. The value is
                    // never negative, so the point never goes above 256 and needs no upper clamp.
                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    // This method never clears the per-key plot lists. Each decoded frame appends
                    // one point to each present key's pair, so the history grows across calls.
                    m_point0_Real.Add(point);
                    m_point0_Ref.Add(point1);

                    // Move past this record so the next present key reads its own 5 bytes.
                    FCS_Location += 5;
                }
                // Bit 1 of byte 5 selects TK1. Its record starts at index 8 when TK0 is absent, or
                // at 13 when TK0 is present.
                if ((binary_data[5] & 0x02) == 0x02)//TK1
                {
                    reCord.Add("TK1");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    // The same scaling as TK0: 256 minus the value divided by cnt, clamped at 0
                    // just below.
                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    // TK1 points go only to m_point1_Real and m_point1_Ref. Each key has its own
                    // pair, while m_Rea, m_Env and m_Sen are shared by all keys in the frame.
                    m_point1_Real.Add(point);
                    m_point1_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 2 of byte 5 selects TK2. The record has the same layout: two bytes for
                // m_Rea, two for m_Env and one for m_Sen.
                if ((binary_data[5] & 0x04) == 0x04)//TK2
                {
                    reCord.Add("TK2");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point2_Real.Add(point);
                    m_point2_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 3 of byte 5 selects TK3. Example: a mask byte 5 of 0x0B sets bits 0, 1 and
                // 3, so TK0, TK1 and TK3 read records at indexes 8, 13 and 18.
                if ((binary_data[5] & 0x08) == 0x08)//TK3
                {
                    reCord.Add("TK3");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point3_Real.Add(point);
                    m_point3_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 4 of byte 5 selects TK4.
                if ((binary_data[5] & 0x10) == 0x10)//TK4
                {
                    reCord.Add("TK4");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point4_Real.Add(point);
                    m_point4_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 5 of byte 5 selects TK5.
                if ((binary_data[5] & 0x20) == 0x20)//TK5
                {
                    reCord.Add("TK5");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point5_Real.Add(point);
                    m_point5_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 6 of byte 5 selects TK6.
                if ((binary_data[5] & 0x40) == 0x40)//TK6
                {
                    reCord.Add("TK6");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point6_Real.Add(point);
                    m_point6_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 7 of byte 5 selects TK7, the last key carried by byte 5.
                if ((binary_data[5] & 0x80) == 0x80)//TK7
                {
                    reCord.Add("TK7");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point7_Real.Add(point);
                    m_point7_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Byte 4 covers the next eight keys, and its bit 0 selects TK8. The TK8 record
                // follows the records of every present key from TK0 to TK7.
                if ((binary_data[4] & 0x01) == 0x01)//TK8
                {
                    reCord.Add("TK8");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point8_Real.Add(point);
                    m_point8_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 1 of byte 4 selects TK9.
                if ((binary_data[4] & 0x02) == 0x02)//TK9          
                {

                    reCord.Add("TK9");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point9_Real.Add(point);
                    m_point9_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 2 of byte 4 selects TK10.
                if ((binary_data[4] & 0x04) == 0x04)//TK10
                {
                    reCord.Add("TK10");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point10_Real.Add(point);
                    m_point10_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 3 of byte 4 selects TK11.
                if ((binary_data[4] & 0x08) == 0x08)//TK11
                {

                    reCord.Add("TK11");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point11_Real.Add(point);
                    m_point11_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 4 of byte 4 selects TK12.
                if ((binary_data[4] & 0x10) == 0x10)//TK12
                {
                    reCord.Add("TK12");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point12_Real.Add(point);
                    m_point12_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 5 of byte 4 selects TK13.
                if ((binary_data[4] & 0x20) == 0x20)//TK13
                {
                    reCord.Add("TK13");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point13_Real.Add(point);
                    m_point13_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 6 of byte 4 selects TK14.
                if ((binary_data[4] & 0x40) == 0x40)//TK14
                {
                    reCord.Add("TK14");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point14_Real.Add(point);
                    m_point14_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 7 of byte 4 selects TK15, the last key carried by byte 4.
                if ((binary_data[4] & 0x80) == 0x80)//TK15
                {
                    reCord.Add("TK15");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point15_Real.Add(point);
                    m_point15_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Byte 3 covers the last eight keys, and its bit 0 selects TK16. A frame with all
                // 24 bits set holds 24 records, the most the count check allows, and its last
                // record starts at index 8 + 23 * 5 = 123.
                if ((binary_data[3] & 0x01) == 0x01)//TK16
                {
                    reCord.Add("TK16");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point16_Real.Add(point);
                    m_point16_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 1 of byte 3 selects TK17.
                if ((binary_data[3] & 0x02) == 0x02)//TK17
                {
                    reCord.Add("TK17");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point17_Real.Add(point);
                    m_point17_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 2 of byte 3 selects TK18.
                if ((binary_data[3] & 0x04) == 0x04)//TK18
                {
                    reCord.Add("TK18");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point18_Real.Add(point);
                    m_point18_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 3 of byte 3 selects TK19.
                if ((binary_data[3] & 0x08) == 0x08)//TK19
                {
                    reCord.Add("TK19");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point19_Real.Add(point);
                    m_point19_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 4 of byte 3 selects TK20.
                if ((binary_data[3] & 0x10) == 0x10)//TK20
                {
                    reCord.Add("TK20");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point20_Real.Add(point);
                    m_point20_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 5 of byte 3 selects TK21.
                if ((binary_data[3] & 0x20) == 0x20)//TK21
                {
                    reCord.Add("TK21");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point21_Real.Add(point);
                    m_point21_Ref.Add(point1);

                    FCS_Location += 5;
                }
                // Bit 6 of byte 3 selects TK22.
                if ((binary_data[3] & 0x40) == 0x40)//TK22
                {
                    reCord.Add("TK22");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point22_Real.Add(point);
                    m_point22_Ref.Add(point1);
                    FCS_Location += 5;
                }
                // Bit 7 of byte 3 selects TK23, the final key. No record is read after this one.
                if ((binary_data[3] & 0x80) == 0x80)//TK23
                {
                    reCord.Add("TK23");
                    m_Rea.Add(Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16));//顯示動態值
                    m_Env.Add(Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16));//顯示靜態值
                    m_Sen.Add(Convert.ToInt32(binary_data[FCS_Location + 4].ToString("X2"), 16));

                    point = 256 - Convert.ToInt32(binary_data[FCS_Location].ToString("X2") + binary_data[FCS_Location + 1].ToString("X2"), 16) / cnt;
                    point1 = 256 - Convert.ToInt32(binary_data[FCS_Location + 2].ToString("X2") + binary_data[FCS_Location + 3].ToString("X2"), 16) / cnt;

                    if (point < 0) point = 0;
                    if (point1 < 0) point1 = 0;
                    m_point23_Real.Add(point);
                    m_point23_Ref.Add(point1);

                }

                // Invoke runs the delegate on the UI thread and waits for it to finish. The lists
                // filled above are therefore read before this method returns and before the next
                // call clears them.
                this.Invoke(new EventHandler(delegate
                {
                    // parameter_catched controls a one-time load of the key names. It is reset
                    // below, so only the first decoded frame after the flag is set fills the
                    // combos.
                    if (parameter_catched)
                    {

                        // All twelve combos get the same key list, in mask order. AddRange
                        // appends, so any items already in a combo remain.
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

                        // Resetting the flag here keeps later frames from appending the same names
                        // again.
                        parameter_catched = false;


                        // Shows how many keys this frame carried.
                        lb_PinNum.Text = reCord.Count().ToString();
                        // With ck_ShowIniPin checked, slot i is preset to the i-th key of the
                        // frame. For example, keys TK0, TK3 and TK8 land in slots 0, 1 and 2. Keys
                        // after the twelfth get no slot, because the switch has no case for them.
                        if (ck_ShowIniPin.Checked)
                        {
                            for (int i = 0; i < reCord.Count; i++)
                            {
                                switch (i)
                                {
                                    case 0: cbo_Tag0.Text = reCord[0];
                                        break;
                                    case 1: cbo_Tag1.Text = reCord[1];
                                        break;
                                    case 2: cbo_Tag2.Text = reCord[2];
                                        break;
                                    case 3: cbo_Tag3.Text = reCord[3];
                                        break;
                                    case 4: cbo_Tag4.Text = reCord[4];
                                        break;
                                    case 5: cbo_Tag5.Text = reCord[5];
                                        break;
                                    case 6: cbo_Tag6.Text = reCord[6];
                                        break;
                                    case 7: cbo_Tag7.Text = reCord[7];
                                        break;
                                    case 8: cbo_Tag8.Text = reCord[8];
                                        break;
                                    case 9: cbo_Tag9.Text = reCord[9];
                                        break;
                                    case 10: cbo_Tag10.Text = reCord[10];
                                        break;
                                    case 11: cbo_Tag11.Text = reCord[11];
                                        break;
                                }
                            }
                        }
                    }

                    // The background alternates between orange and yellow once per decoded frame,
                    // as an activity indicator. Any other starting color becomes orange first.
                    if (pb_Env.BackColor == Color.Orange)
                    {
                        pb_Env.BackColor = Color.Yellow;
                    }
                    else
                    {
                        pb_Env.BackColor = Color.Orange;
                    }

                    // tag1_state chooses the detailed display: values, an alarm light and a depth
                    // bar for each enabled slot. Otherwise only the numbers are updated, and
                    // ShowGraphics is called every fourth frame.
                    if (tag1_state)
                    {

                        #region MyRegion
                        // A slot is skipped when its sign entry is zero or when the key named in
                        // its combo is not in this frame.
                        if (sign[0] != 0 && reCord.IndexOf(cbo_Tag0.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index;
                            // IndexOf returns the first entry with the selected name. That index
                            // can read all three value lists because they were filled in step with
                            // reCord.
                            index = reCord.IndexOf(cbo_Tag0.Text);
                            //讀取並顯示
                            tb_Rea0.Text = m_Rea[index].ToString();
                            tb_Env0.Text = m_Env[index].ToString();
                            ////實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                // Image 1 is chosen when Env minus Rea exceeds this key's m_Sen
                                // threshold. Example: Env 900, Rea 700 and Sen 150 give a
                                // difference of 200, which is above 150, so image 1 is shown.
                                pb_Light0.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                // A zero m_Sen falls back to a fixed threshold of 120. Env 900 and
                                // Rea 780 give exactly 120, which is not above 120, so this branch
                                // is not taken.
                                pb_Light0.Image = imageList.Images[1];
                            }
                            else
                            {
                                // Image 0 is the normal state. It is also chosen whenever Rea
                                // exceeds Env and the difference is negative.
                                pb_Light0.Image = imageList.Images[0];
                            }

                            // CreateGraphics paints directly on the control, and the control does
                            // not keep the drawing. The bar lasts until the control repaints or
                            // the next frame draws it again.
                            Graphics g0 = pb_Depth0.CreateGraphics();
                            // Clearing to the back color first removes the previous frame's bar
                            // and line.
                            g0.Clear(pb_Depth0.BackColor);
                            // The bar's top sits difference / 3 pixels above the bottom. Example:
                            // Height 120, Env 900 and Rea 720 give 180 / 3 = 60, so the top is at
                            // y = 60 and the lower half is filled.
                            int high = pb_Depth0.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            // A difference over three times the height would put the top above the
                            // control, so it is clamped to 0 and the bar fills the box. A negative
                            // difference puts the top below the bottom edge, and no bar shows.
                            if (high < 0) high = 0;
                            // The rectangle is given the full control height starting from its
                            // top, so it runs past the bottom edge, and the control clips the
                            // excess.
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth0.Width, pb_Depth0.Height);

                            // The red line marks the m_Sen threshold on the same scale of one
                            // pixel per 3 units. Sen 150 in a 120-pixel box lands at y = 70. The
                            // line is not clamped, so with Sen 0 it sits at y = Height, just below
                            // the last visible row.
                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth0.Height - ((m_Sen[index]) / 3), pb_Depth0.Width, pb_Depth0.Height - ((m_Sen[index]) / 3));
                        }

                        // Slot 1 repeats slot 0 using sign[1], cbo_Tag1, tb_Rea1, tb_Env1,
                        // pb_Light1 and pb_Depth1.
                        if (sign[1] != 0 && reCord.IndexOf(cbo_Tag1.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index;
                            index = reCord.IndexOf(cbo_Tag1.Text);
                            //讀取並顯示
                            tb_Rea1.Text = m_Rea[index].ToString();
                            // Both boxes show the raw decoded values. Any scaling applies only to
                            // the drawing below.
                            tb_Env1.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light1.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                // Same fallback: with no per-key threshold, only a difference
                                // above 120 turns the light to image 1.
                                pb_Light1.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light1.Image = imageList.Images[0];
                            }

                            Graphics g0 = pb_Depth1.CreateGraphics();
                            g0.Clear(pb_Depth1.BackColor);
                            // Example for a 90-pixel box: a difference of 30 gives 30 / 3 = 10, so
                            // the top sits at y = 80 and only the bottom 10 rows are filled.
                            int high = pb_Depth1.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth1.Width, pb_Depth1.Height);

                            // Integer division puts thresholds 0 to 2 at the same bottom position,
                            // because each one divides to 0.
                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth1.Height - ((m_Sen[index]) / 3), pb_Depth1.Width, pb_Depth1.Height - ((m_Sen[index]) / 3));
                        }



                        // Slot 2 repeats the same steps with sign[2], cbo_Tag2 and the controls
                        // ending in 2.
                        if (sign[2] != 0 && reCord.IndexOf(cbo_Tag2.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag2.Text);
                            //讀取並顯示
                            tb_Rea2.Text = m_Rea[index].ToString();
                            tb_Env2.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                // The light goes to image 1 only when the difference strictly
                                // exceeds the key's own threshold. A difference equal to Sen keeps
                                // image 0.
                                pb_Light2.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light2.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light2.Image = imageList.Images[0];
                            }

                            Graphics g0 = pb_Depth2.CreateGraphics();
                            g0.Clear(pb_Depth2.BackColor);

                            // The bar height uses the same difference that drives the light, so a
                            // bar rising above the red line matches an alarm when Sen is nonzero.
                            int high = pb_Depth2.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth2.Width, pb_Depth2.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth2.Height - ((m_Sen[index]) / 3), pb_Depth2.Width, pb_Depth2.Height - ((m_Sen[index]) / 3));
                        }


                        // Slot 3 follows the same pattern with sign[3], cbo_Tag3 and the controls
                        // ending in 3.
                        if (sign[3] != 0 && reCord.IndexOf(cbo_Tag3.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag3.Text);
                            //讀取並顯示
                            tb_Rea3.Text = m_Rea[index].ToString();
                            tb_Env3.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                // Example: Env 500, Rea 400 and Sen 80 give a difference of 100,
                                // which is above 80, so image 1.
                                pb_Light3.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light3.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light3.Image = imageList.Images[0];
                            }

                            Graphics g0 = pb_Depth3.CreateGraphics();
                            g0.Clear(pb_Depth3.BackColor);
                            // The difference is computed in int, so the subtraction cannot
                            // overflow for 16-bit values.
                            int high = pb_Depth3.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth3.Width, pb_Depth3.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth3.Height - ((m_Sen[index]) / 3), pb_Depth3.Width, pb_Depth3.Height - ((m_Sen[index]) / 3));
                        }



                        // Slot 4 follows the same pattern with sign[4], cbo_Tag4 and the controls
                        // ending in 4.
                        if (sign[4] != 0 && reCord.IndexOf(cbo_Tag4.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag4.Text);
                            //讀取並顯示
                            tb_Rea4.Text = m_Rea[index].ToString();
                            tb_Env4.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light4.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light4.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light4.Image = imageList.Images[0];
                            }
                            // Each slot draws only into its own box, so boxes of disabled or
                            // unmatched slots keep whatever they showed last.
                            Graphics g0 = pb_Depth4.CreateGraphics();
                            g0.Clear(pb_Depth4.BackColor);

                            int high = pb_Depth4.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth4.Width, pb_Depth4.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth4.Height - ((m_Sen[index]) / 3), pb_Depth4.Width, pb_Depth4.Height - ((m_Sen[index]) / 3));
                        }

                        // Slot 5 follows the same pattern with sign[5], cbo_Tag5 and the controls
                        // ending in 5.
                        if (sign[5] != 0 && reCord.IndexOf(cbo_Tag5.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag5.Text);
                            //讀取並顯示
                            tb_Rea5.Text = m_Rea[index].ToString();
                            tb_Env5.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                // With Sen 255, the largest one-byte threshold, the difference
                                // must reach 256 before image 1 is shown.
                                pb_Light5.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light5.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light5.Image = imageList.Images[0];
                            }

                            // The box is redrawn in full each frame, from the clear through the
                            // bar to the threshold line, in that order, so the line stays on top
                            // of the bar.
                            Graphics g0 = pb_Depth5.CreateGraphics();
                            g0.Clear(pb_Depth5.BackColor);
                            int high = pb_Depth5.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth5.Width, pb_Depth5.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth5.Height - ((m_Sen[index]) / 3), pb_Depth5.Width, pb_Depth5.Height - ((m_Sen[index]) / 3));
                        }


                        // Slot 6 follows the same pattern with sign[6], cbo_Tag6 and the controls
                        // ending in 6.
                        if (sign[6] != 0 && reCord.IndexOf(cbo_Tag6.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag6.Text);
                            //讀取並顯示
                            tb_Rea6.Text = m_Rea[index].ToString();
                            tb_Env6.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light6.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light6.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light6.Image = imageList.Images[0];
                            }

                            // This box is drawn in the same three steps as slot 0, at the scale of
                            // one pixel per 3 units of difference.
                            Graphics g0 = pb_Depth6.CreateGraphics();
                            g0.Clear(pb_Depth6.BackColor);
                            int high = pb_Depth6.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth6.Width, pb_Depth6.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth6.Height - ((m_Sen[index]) / 3), pb_Depth6.Width, pb_Depth6.Height - ((m_Sen[index]) / 3));
                        }



                        // Slot 7 follows the same pattern with sign[7], cbo_Tag7 and the controls
                        // ending in 7.
                        if (sign[7] != 0 && reCord.IndexOf(cbo_Tag7.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag7.Text);
                            //讀取並顯示
                            tb_Rea7.Text = m_Rea[index].ToString();
                            tb_Env7.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light7.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light7.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light7.Image = imageList.Images[0];
                            }
                            Graphics g0 = pb_Depth7.CreateGraphics();
                            g0.Clear(pb_Depth7.BackColor);
                            // The bar top is computed the same way as in the other slots; the
                            // extra parentheses do not change the result.
                            int high = (pb_Depth7.Height) - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth7.Width, pb_Depth7.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth7.Height - ((m_Sen[index]) / 3), pb_Depth7.Width, pb_Depth7.Height - ((m_Sen[index]) / 3));
                        }


                        // Slot 8 follows the same pattern with sign[8], cbo_Tag8 and the controls
                        // ending in 8.
                        if (sign[8] != 0 && reCord.IndexOf(cbo_Tag8.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag8.Text);
                            //讀取並顯示
                            tb_Rea8.Text = m_Rea[index].ToString();
                            tb_Env8.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                // A slot can name a key from byte 4 or byte 3 of the mask; the
                                // lookup is by name, so the slot number need not match the key
                                // number.
                                pb_Light8.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light8.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light8.Image = imageList.Images[0];
                            }

                            Graphics g0 = pb_Depth8.CreateGraphics();
                            g0.Clear(pb_Depth8.BackColor);
                            int high = pb_Depth8.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth8.Width, pb_Depth8.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth8.Height - ((m_Sen[index]) / 3), pb_Depth8.Width, pb_Depth8.Height - ((m_Sen[index]) / 3));
                        }

                        // Slot 9 follows the same pattern with sign[9], cbo_Tag9 and the controls
                        // ending in 9.
                        if (sign[9] != 0 && reCord.IndexOf(cbo_Tag9.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag9.Text);
                            //讀取並顯示
                            tb_Rea9.Text = m_Rea[index].ToString();
                            tb_Env9.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light9.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light9.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light9.Image = imageList.Images[0];
                            }
                            Graphics g0 = pb_Depth9.CreateGraphics();
                            g0.Clear(pb_Depth9.BackColor);
                            // Example: Height 100 with a difference of 450 gives 100 - 150 = -50,
                            // which is clamped to 0, so the bar fills the whole box.
                            int high = pb_Depth9.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth9.Width, pb_Depth9.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth9.Height - ((m_Sen[index]) / 3), pb_Depth9.Width, pb_Depth9.Height - ((m_Sen[index]) / 3));
                        }

                        // Slot 10 follows the same pattern with sign[10], cbo_Tag10 and the
                        // controls ending in 10.
                        if (sign[10] != 0 && reCord.IndexOf(cbo_Tag10.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag10.Text);
                            //讀取並顯示
                            tb_Rea10.Text = m_Rea[index].ToString();
                            tb_Env10.Text = m_Env[index].ToString();

                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light10.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light10.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light10.Image = imageList.Images[0];
                            }

                            // Each call builds a new Graphics from the box, so nothing drawn here
                            // carries over between frames apart from what is still on screen.
                            Graphics g0 = pb_Depth10.CreateGraphics();
                            g0.Clear(pb_Depth10.BackColor);
                            int high = pb_Depth10.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth10.Width, pb_Depth10.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth10.Height - ((m_Sen[index]) / 3), pb_Depth10.Width, pb_Depth10.Height - ((m_Sen[index]) / 3));
                        }

                        // Slot 11 is the last of the twelve slots and follows the same pattern
                        // with sign[11], cbo_Tag11 and the controls ending in 11.
                        if (sign[11] != 0 && reCord.IndexOf(cbo_Tag11.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag11.Text);
                            //讀取並顯示
                            tb_Rea11.Text = m_Rea[index].ToString();
                            tb_Env11.Text = m_Env[index].ToString();
                            //實際位移判斷
                            if (m_Sen[index] != 0 && (m_Env[index] - m_Rea[index]) > m_Sen[index])
                            {
                                pb_Light11.Image = imageList.Images[1];
                            }
                            else if ((m_Sen[index] == 0) && (m_Env[index] - m_Rea[index]) > 120)
                            {
                                pb_Light11.Image = imageList.Images[1];
                            }
                            else
                            {
                                pb_Light11.Image = imageList.Images[0];
                            }

                            // As in the other slots, the red line uses only m_Sen, so when Sen is
                            // 0 it does not show the 120 fallback threshold used for the light.
                            Graphics g0 = pb_Depth11.CreateGraphics();
                            g0.Clear(pb_Depth11.BackColor);
                            int high = pb_Depth11.Height - ((m_Env[index] - m_Rea[index]) / 3);
                            if (high < 0) high = 0;
                            g0.FillRectangle(new SolidBrush(Color.Blue), 0, high, pb_Depth11.Width, pb_Depth11.Height);

                            g0.DrawLine(new Pen(Color.Red), 0, pb_Depth11.Height - ((m_Sen[index]) / 3), pb_Depth11.Width, pb_Depth11.Height - ((m_Sen[index]) / 3));
                        }
                        #endregion
                    }
                    else
                    {
                        #region MyRegion
                        // Without tag1_state, each enabled slot with a matching key only gets its
                        // two numbers. Lights and depth boxes keep whatever was drawn last.
                        if (sign[0] != 0 && reCord.IndexOf(cbo_Tag0.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index;
                            index = reCord.IndexOf(cbo_Tag0.Text);
                            //讀取並顯示
                            tb_Rea0.Text = m_Rea[index].ToString();
                            tb_Env0.Text = m_Env[index].ToString();
                        }

                        // Slot 1 in the numbers-only mode, with the same checks on sign[1] and
                        // cbo_Tag1.
                        if (sign[1] != 0 && reCord.IndexOf(cbo_Tag1.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index;
                            index = reCord.IndexOf(cbo_Tag1.Text);
                            //讀取並顯示
                            tb_Rea1.Text = m_Rea[index].ToString();
                            tb_Env1.Text = m_Env[index].ToString();
                        }

                        // Slot 2 numbers only.
                        if (sign[2] != 0 && reCord.IndexOf(cbo_Tag2.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag2.Text);
                            //讀取並顯示
                            tb_Rea2.Text = m_Rea[index].ToString();
                            tb_Env2.Text = m_Env[index].ToString();
                        }

                        // Slot 3 numbers only.
                        if (sign[3] != 0 && reCord.IndexOf(cbo_Tag3.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag3.Text);
                            //讀取並顯示
                            tb_Rea3.Text = m_Rea[index].ToString();
                            tb_Env3.Text = m_Env[index].ToString();
                        }

                        // Slot 4 numbers only.
                        if (sign[4] != 0 && reCord.IndexOf(cbo_Tag4.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag4.Text);
                            //讀取並顯示
                            tb_Rea4.Text = m_Rea[index].ToString();
                            tb_Env4.Text = m_Env[index].ToString();
                        }

                        // Slot 5 numbers only.
                        if (sign[5] != 0 && reCord.IndexOf(cbo_Tag5.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag5.Text);
                            //讀取並顯示
                            tb_Rea5.Text = m_Rea[index].ToString();
                            tb_Env5.Text = m_Env[index].ToString();
                        }

                        // Slot 6 numbers only.
                        if (sign[6] != 0 && reCord.IndexOf(cbo_Tag6.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag6.Text);
                            //讀取並顯示
                            tb_Rea6.Text = m_Rea[index].ToString();
                            tb_Env6.Text = m_Env[index].ToString();
                        }

                        // Slot 7 numbers only.
                        if (sign[7] != 0 && reCord.IndexOf(cbo_Tag7.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag7.Text);
                            //讀取並顯示
                            tb_Rea7.Text = m_Rea[index].ToString();
                            tb_Env7.Text = m_Env[index].ToString();
                        }

                        // Slot 8 numbers only.
                        if (sign[8] != 0 && reCord.IndexOf(cbo_Tag8.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag8.Text);
                            //讀取並顯示
                            tb_Rea8.Text = m_Rea[index].ToString();
                            tb_Env8.Text = m_Env[index].ToString();
                        }

                        // Slot 9 numbers only.
                        if (sign[9] != 0 && reCord.IndexOf(cbo_Tag9.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag9.Text);
                            //讀取並顯示
                            tb_Rea9.Text = m_Rea[index].ToString();
                            tb_Env9.Text = m_Env[index].ToString();
                        }

                        // Slot 10 numbers only.
                        if (sign[10] != 0 && reCord.IndexOf(cbo_Tag10.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag10.Text);
                            //讀取並顯示
                            tb_Rea10.Text = m_Rea[index].ToString();
                            tb_Env10.Text = m_Env[index].ToString();
                        }

                        // Slot 11 numbers only. A slot whose combo names a key missing from this
                        // frame keeps its old text.
                        if (sign[11] != 0 && reCord.IndexOf(cbo_Tag11.Text) >= 0)
                        {
                            //讀取釘選列表資訊
                            int index = reCord.IndexOf(cbo_Tag11.Text);
                            //讀取並顯示
                            tb_Rea11.Text = m_Rea[index].ToString();
                            tb_Env11.Text = m_Env[index].ToString();
                        }
                        #endregion

                        // len counts frames shown in this mode. ShowGraphics runs when len reaches
                        // 4, after which counting restarts at 1. For example, after a call that
                        // calls ShowGraphics, the next three frames skip it and the fourth calls
                        // it again.
                        if (len == 4)
                        {
                            ShowGraphics();
                            // Reset to 0; the increment just below makes it 1, so three more
                            // frames pass before the next call.
                            len = 0;
                        }
                        // len advances only in this branch. Frames shown while tag1_state is set
                        // do not move the count.
                        len++;
                    }//end of tag1_state



                }));


            }//end of bCRC

            #endregion


        }//end of function 1


    }//end of class
}//end of namespace
