/*
 * Reads text files line by line into either a list or a single newline-joined string, dropping
 * empty lines, and lists installed IDE version folders. The UTF-8 readers report any failure to
 * the user with an error box and return what they had gathered. The overloads that take an
 * encoding name throw a new exception carrying the path instead. GetLocalIDE scans the subfolders
 * of a fixed tool directory and shares no state with the readers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Smart_Touch_2023_H1
{
    public class Read
    {
        /// <summary>
        /// Shorthand for the UTF-8 list reader, so a missing file gives an error box and an empty
        /// list rather than an exception.
        /// </summary>
        public static List<String> ReadFile(String strPath)
        {
            return ReadFileOutList (strPath);
        }

        /// <summary>
        /// Returns the names of subfolders of the tool directory that directly hold the IDE
        /// executable and whose names start with a version of 0.9 or more; the list is empty when
        /// the directory is missing or has no subfolders.
        /// </summary>
        public static List<String> GetLocalIDE()
        {
            List<String> strSaveList = new List<String>();

            string strToolPath = @"C:\SYLEDEX_Tool";
            if (Directory.Exists(strToolPath) && Directory.GetDirectories(strToolPath).Length > 0)
            {
                string[] sDirectory = Directory.GetDirectories(strToolPath);
                for (int i = 0; i < sDirectory.Length; i++)
                {
                    DirectoryInfo dirSys = new DirectoryInfo(sDirectory[i]);
                    // Only the top level of each folder is searched, so an executable nested
                    // deeper does not count.
                    FileInfo[] fiPFI = dirSys.GetFiles("FPPA IDE.exe");
                    if (fiPFI.Length > 0)
                    {
                        // This strips the root path and separator, then keeps four characters. For
                        // example, "C:\SYLEDEX_Tool\0.95b" gives "0.95". A folder name shorter
                        // than four characters is skipped.
                        string strDirName = sDirectory[i].Remove(0, strToolPath.Length + 1);
                        if (strDirName.Length < 4)
                        {
                            continue;
                        }
                        string strFileName = strDirName.Substring(0, 4);
                        double dVer;
                        if (double.TryParse(strFileName, out dVer))
                        {
                            // With the 0.9 floor, "0.95b" passes and so does "1.00", while "0.85"
                            // is dropped.
                            if (Convert.ToDouble(strFileName) >= 0.9)
                            {
                                // The whole folder name is stored, not the four-character prefix,
                                // so "0.95b" stays "0.95b" in the result.
                                strSaveList.Add(sDirectory[i].Remove(0, strToolPath.Length + 1));
                            }
                        }
                    }
                }
            }
            // Reverses the order the directory listing gave, so the folder listed last comes
            // first.
            strSaveList.Reverse();
            return strSaveList;
        }

        /// <summary>
        /// Only lines that are exactly empty are dropped; lines holding just spaces are kept.
        /// </summary>
        public static List<String> ReadFileOutList(String strPath)
        {
            FileStream fs;
            List<String> strarray = new List<String>();

            try
            {
                //开始读文件
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                string str;
                // The loop ends when ReadLine returns null at the end of the stream, and that
                // final null is not added.
                do
                {
                    //开始读取每一行的数据
                    //这行读取会自动把一行的数据传入
                    str = sr.ReadLine();
                    //判断是否为空
                    if (str != "" && str!=null)
                    {
                        strarray.Add(str);
                    }
                }
                while (str != null);
                fs.Dispose();
            }
            catch (Exception)
            {
                // Any failure lands here, not only a missing file; the error box names the path
                // and the method then returns the lines read so far, usually none.
                MessageBox.Show("配置文件\"" + strPath + "\"不存在!!!", "err", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strarray;
        }

        /// <summary>
        /// Works like the UTF-8 list reader but decodes with the encoding looked up by the given
        /// name.
        /// </summary>
        public static List<String> ReadFileOutList(String strPath,String StrCode)
        {
            FileStream fs;
            List<String> strarray = new List<String>();

            try
            {
                //开始读文件
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                // An unknown encoding name throws inside the try, so the catch reports it the same
                // way as a missing file.
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(StrCode));
                string str;
                do
                {
                    //开始读取每一行的数据
                    //这行读取会自动把一行的数据传入
                    str = sr.ReadLine();
                    //判断是否为空
                    if (str != "" && str != null)
                    {
                        strarray.Add(str);
                    }
                }
                while (str != null);
                fs.Dispose();
            }
            catch (Exception)
            {
                // The original exception is dropped, and the caller gets a plain Exception whose
                // message holds only the path and no partial list.
                throw new Exception(strPath + "不存在!!!");
            }
            return strarray;
        }

        /// <summary>
        /// Joins the non-empty lines with Environment.NewLine; for the lines "a", "", "b" the
        /// result is "a", a newline, then "b", with no trailing newline.
        /// </summary>
        public static String ReadFileOutString(String strPath)
        {
            FileStream fs;
            // Starts as null so that the first line goes in without a leading separator; a file
            // with no non-empty lines, or a failed read, therefore returns null rather than an
            // empty string.
            String strarray = null;

            try
            {
                //开始读文件
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                string str;
                do
                {
                    //开始读取每一行的数据
                    //这行读取会自动把一行的数据传入
                    str = sr.ReadLine();
                    //判断是否为空
                    if (str != "" && str != null)
                    {
                        if (strarray != null)
                        {
                            strarray += Environment.NewLine;//换行
                        }
                        strarray += str;
                    }
                }
                while (str != null);
                fs.Dispose();
            }
            catch (Exception)
            {
                // Shows the same error box as the list reader and returns the text joined so far,
                // which is null if nothing was read.
                MessageBox.Show("配置文件\"" + strPath + "\"不存在!!!", "err", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strarray;
        }

        /// <summary>
        /// Version of the string reader that takes an encoding name; failures, including a bad
        /// encoding name, surface as an exception carrying the path instead of an error box.
        /// </summary>
        public static String ReadFileOutString(String strPath, String StrCode)
        {
            FileStream fs;
            String strarray = null;

            try
            {
                //开始读文件
                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding(StrCode));
                string str;
                do
                {
                    //开始读取每一行的数据
                    //这行读取会自动把一行的数据传入
                    str = sr.ReadLine();
                    //判断是否为空
                    if (str != "" && str != null)
                    {
                        if (strarray != null)
                        {
                            strarray += Environment.NewLine;//换行
                        }
                        
                            strarray += str;
                    }
                }
                while (str != null);
                fs.Dispose();
            }
            catch (Exception)
            {
                throw new Exception(strPath + "不存在!!!");
            }
            return strarray;
        }
   }
}
