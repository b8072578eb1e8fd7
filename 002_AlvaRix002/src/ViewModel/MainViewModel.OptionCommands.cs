/*
 * Command handlers of the main view model edit the touch-key setup held in ArgumentList, tk_Items
 * and nItemsList, and run the menu actions that load, save and launch tools. Feature toggles fill
 * their dependent fields from xmlHelper for the current SetChip and SetPack when switched on, and
 * blank those fields when switched off. Each handler that assigns a pin routes it through
 * ReCordPinFunc and either drops the new entry or blanks the chosen pin when that call returns
 * false. The add handlers keep their lists sorted and move the selection to the next pin.
 * SetParameters writes all of this state to an INI file section by section, gated on the work
 * mode, the slider switch and the enable selections.
 */
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using AlvaRix_002.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /***** Command事件 *****/
        public CommandBase SelectEnvFixCommand { get; set; }
        /// <summary>
        /// When SetEnvFix equals "打开", this reads the list from xmlHelper by position: index 0 goes
        /// to SetFastRecover and index 1 to SetEnvDwFixCnt, so the list must hold at least two
        /// entries. Any other value blanks both fields.
        /// </summary>
        private void SelectEnvFixFunction(object obj)
        {
            if (ArgumentList.SetEnvFix == "打开")
            {
                List<string> SplitList = xmlHelper.GetEnvFixArgument(SetChip, SetPack);
                ArgumentList.SetFastRecover = SplitList[0];
                ArgumentList.SetEnvDwFixCnt = SplitList[1];
            }
            else
            {
                ArgumentList.SetFastRecover = "";
                ArgumentList.SetEnvDwFixCnt = "";
            }
        }

        public CommandBase SelectNoiseStrategyCommand { get; set; }
        /// <summary>
        /// When the strategy equals "打开", the reference voltage and fix count come from xmlHelper
        /// at positions 0 and 1. Any other value also unticks both reference channels and blanks
        /// their pins, so no stale reference pin is left behind.
        /// </summary>
        private void SelectNoiseStrategyFunction(object obj)
        {
            if (ArgumentList.SetNoiseStrategy == "打开")
            {
                List<string> SplitList = xmlHelper.GetNoiseStrategyArgument(SetChip, SetPack);
                ArgumentList.SetNoiseVRef = SplitList[0];
                ArgumentList.SetNoiseFixCn = SplitList[1];
            }
            else
            {
                ArgumentList.NoiseRef1 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
        }

        public CommandBase OpenNoiseRef1Command { get; set; }
        /// <summary>
        /// Runs after the first reference checkbox changes. Once it is unticked, any pin already
        /// chosen for it is blanked. SetParameters writes this pin only while NoiseRef1 is true.
        /// </summary>
        private void OpenNoiseRef1Function(object obj)
        {
            if (!ArgumentList.NoiseRef1)
            {
                if(!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                {
                    ArgumentList.SetNoiseRef1 = "";
                }
            }
        }

        public CommandBase OpenNoiseRef2Command { get; set; }
        /// <summary>
        /// Does the same as OpenNoiseRef1Function, for the second reference channel.
        /// </summary>
        private void OpenNoiseRef2Function(object obj)
        {
            if (!ArgumentList.NoiseRef2)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
                {
                    ArgumentList.SetNoiseRef2 = "";
                }
            }
        }

        public CommandBase SelectNoiseRefCommand { get; set; }
        /// <summary>
        /// obj picks the channel. A value of 1 means reference 1. Any other value, including null,
        /// which Convert.ToInt32 turns into 0, means reference 2. A non-empty pin is checked by
        /// ReCordPinFunc, and a false result blanks the pin just chosen.
        /// </summary>
        private void SelectNoiseRefFunction(object obj)
        {
            if(Convert.ToInt32(obj) == 1)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                {
                    if(!ReCordPinFunc())
                    {
                        ArgumentList.SetNoiseRef1 = "";
                        return;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
                {
                    if (!ReCordPinFunc())
                    {
                        ArgumentList.SetNoiseRef2 = "";
                    }
                }
            }
        }

        public CommandBase AddPinCommand { get; set; }
        /// <summary>
        /// Adds the selected touch pin as a TK_Item only after the sensitivity text passes both
        /// checks. Empty text and out-of-range text get separate messages.
        /// </summary>
        private void AddPinFunction(object obj)
        {
            if (string.IsNullOrEmpty(ArgumentList.SetSen))
            {
                MessageBox.Show("灵敏度不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else
            {
                // Non-numeric text is rejected. The accepted range is 0 to 210, both
                // ends included.
                int sen;
                if (!int.TryParse(ArgumentList.SetSen, out sen) || sen < 0 || sen > 210)
                {
                    MessageBox.Show("灵敏度的值不在有效范围内！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            // flg0 is raised only around the ReCordPinFunc call and is lowered on both outcomes,
            // so it is never left set when this method returns. A false result adds nothing.
            flg0 = true;
            if (!ReCordPinFunc())
            {
                flg0 = false;
                return;
            }
            flg0 = false;
            // Id is parsed from the pin text starting at the third character and ending before the
            // first space. For text such as "AB12 xyz", IndexOf(' ') is 4, so Substring(2, 2)
            // yields "12" and Id is 12.
            tk_Items.Add(new TK_Item()
            {
                Id = Convert.ToInt32(ArgumentList.SetPin.Substring(2, ArgumentList.SetPin.IndexOf(' ') - 2)),
                Pin = ArgumentList.SetPin,
                Modify = ArgumentList.SetModify,
                Sen = ArgumentList.SetSen,
                Wake = ArgumentList.SetWake,
            });
            // OrderBy builds a new ObservableCollection sorted by Id that replaces tk_Items, so
            // the rows stay in numeric channel order whatever order the pins were added in.
            tk_Items = new ObservableCollection<TK_Item>(tk_Items.OrderBy(item => item.Id));
            // Moves the selection one step down PinList so that repeated adds walk the list. With
            // 8 pins, the entry at index 7 is last and stays selected. A pin not found gives -1,
            // which is below Count - 1, so the selection jumps to index 0.
            if(ArgumentList.PinList.IndexOf(ArgumentList.SetPin) < ArgumentList.PinList.Count-1)
            {
                ArgumentList.SetPin = ArgumentList.PinList[ArgumentList.PinList.IndexOf(ArgumentList.SetPin) + 1];
            }
        }

        public CommandBase EditCommand { get; set; }
        private void EditFunction(object obj)
        {
            // obj carries the Id of the row to edit. The modal form returns its result through
            // SendMsgEvent, which is wired to EventResponse.
            TK_Item tk_item = tk_Items.FirstOrDefault(t => t.Id == Convert.ToInt32(obj));
            EditForm ef = new EditForm(tk_item, ArgumentList.SetWorkModel);
            ef.SendMsgEvent += new delegateSendMsg(EventResponse);
            ef.ShowDialog();
        }

        /// <summary>
        /// Puts the edited item at the index of the first row with the same Id, so its place in the
        /// sorted list is kept. An Id with no match changes nothing.
        /// </summary>
        public void EventResponse(TK_Item item)
        {
            for (int i = 0; i < tk_Items.Count; i++)
            {
                if(tk_Items[i].Id == item.Id)
                {
                    tk_Items[i] = item;
                    break;
                }
            }
        }

        public CommandBase DelCommand { get; set; }
        /// <summary>
        /// Removes the row whose Id equals obj. It then releases that row's pin from RecordPin.
        /// </summary>
        private void DelFunction(object obj)
        {
            TK_Item tk_item = tk_Items.FirstOrDefault(t => t.Id == Convert.ToInt32(obj));
            if (tk_item != null)
            {
                tk_Items.Remove(tk_item);
            }
            // The RecordPin key is the last three characters of Pin, for example "xyz" for "AB12
            // xyz".
            string s = tk_item.Pin.Substring(tk_item.Pin.Length - 3, 3);
            if (RecordPin.Contains(s))
            {
                RecordPin.Remove(s);
            }
        }

        public CommandBase AddIoWakeCommand { get; set; }
        private void AddIoWakeFunction(object obj)
        {
            // TipMessage2 is cleared first so that a warning from an earlier attempt does not
            // linger after a successful add. A pin already in nItemsList is refused.
            TipMessage2 = "";
            IO_WakeItem nWakeItem = nItemsList.FirstOrDefault(t => t.Pin == ArgumentList.SetIoWake);
            if(nWakeItem != null)
            {
                TipMessage2 = "提示：此通道已被使用！";
                return;
            }

            // Uses the same bracketing as flg0 in AddPinFunction, with flg1: it is raised only for
            // the ReCordPinFunc call.
            flg1 = true;
            if (!ReCordPinFunc())
            {
                flg1 = false;
                return;
            }
            flg1 = false;
            nItemsList.Add(new IO_WakeItem()
            {
                Pin = ArgumentList.SetIoWake,
                Wake = ArgumentList.SetIoWakeStyle,
            });
            // Sorting is by the Pin text, not by number, so a pin named "P10" comes before "P2".
            nItemsList = new ObservableCollection<IO_WakeItem>(nItemsList.OrderBy(item => item.Pin));
            // Advances the selection the same way AddPinFunction does, but walks IoWakeList.
            if (ArgumentList.IoWakeList.IndexOf(ArgumentList.SetIoWake) < ArgumentList.IoWakeList.Count - 1)
            {
                ArgumentList.SetIoWake = ArgumentList.IoWakeList[ArgumentList.IoWakeList.IndexOf(ArgumentList.SetIoWake) + 1];
            }
        }

        public CommandBase DelIoWakeCommand { get; set; }
        private void DelIoWakeFunction(object obj)
        {
            // obj is the Pin text of the row. Text that matches no row leaves the list unchanged.
            IO_WakeItem nWakeItem = nItemsList.FirstOrDefault(t => t.Pin == Convert.ToString(obj));
            if (nWakeItem != null)
            {
                nItemsList.Remove(nWakeItem);
            }
        }

        public CommandBase OpenSliderCommand { get; set; }
        private void OpenSliderFunction(object obj)
        {
            // Turning the slider on sets the type to "普通滑条" and reads the sensitivity from
            // xmlHelper for the current chip and package. Turning it off blanks both and resets
            // the channel count to 0.
            if (ArgumentList.SetSlider == true)
            {
                ArgumentList.SetSliderType = "普通滑条";
                ArgumentList.SetSliderSen = xmlHelper.GetSliderArgument(SetChip, SetPack);
            }
            else
            {
                ArgumentList.SetSliderType = "";
                ArgumentList.SetSliderSen = "";
                ArgumentList.SliderValue = 0;
            }
        }

        public CommandBase SliderValueChangedCommand { get; set; }
        private void SliderValueChangedFunction(object obj)
        {
            // Every rank whose number is above SliderValue is blanked. The tests are separate ifs,
            // not else-if, so several can fire in one call. Dropping to 3 passes the tests for
            // ranks 6, 5 and 4 and blanks all three, while ranks 1 to 3 keep their pins.
            if (ArgumentList.SliderValue <= 5)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank6))
                {
                    ArgumentList.SetSliderRank6 = "";
                }
            }
            if (ArgumentList.SliderValue <= 4)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank5))
                {
                    ArgumentList.SetSliderRank5 = "";
                }
            }
            if (ArgumentList.SliderValue <= 3)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank4))
                {
                    ArgumentList.SetSliderRank4 = "";
                }
            }
            if (ArgumentList.SliderValue <= 2)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank3))
                {
                    ArgumentList.SetSliderRank3 = "";
                }
            }
            if (ArgumentList.SliderValue <= 1)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank2))
                {
                    ArgumentList.SetSliderRank2 = "";
                }
            }
            if (ArgumentList.SliderValue <= 0)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank1))
                {
                    ArgumentList.SetSliderRank1 = "";
                }
            }
        }

        public CommandBase SelectSliderPinCommand { get; set; }
        private void SelectSliderPinFunction(object obj)
        {
            // obj is the rank number from 1 to 6, and null skips everything. If ReCordPinFunc
            // returns true the pin stays. Otherwise the matching rank is blanked, and numbers
            // outside 1 to 6 change nothing.
            if (obj != null)
            {
                int i = Convert.ToInt32(obj);
                if (ReCordPinFunc())
                {
                    return;
                }

                switch (i)
                {
                    case 1:
                        ArgumentList.SetSliderRank1 = "";
                        break;

                    case 2:
                        ArgumentList.SetSliderRank2 = "";
                        break;

                    case 3:
                        ArgumentList.SetSliderRank3 = "";
                        break;

                    case 4:
                        ArgumentList.SetSliderRank4 = "";
                        break;

                    case 5:
                        ArgumentList.SetSliderRank5 = "";
                        break;

                    case 6:
                        ArgumentList.SetSliderRank6 = "";
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 【打开】触发事件
        /// </summary>
        public CommandBase OpenArgsCommand { get; set; }
        private void OpenArgsFunction(object obj)
        {
            // Loads one .ini file through GetParameters. Any exception it throws is shown in a
            // message box instead of leaving the command.
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog
            {
                Multiselect = false,
                Title = "请选择文件夹...",
                Filter = "stemp文件(*.ini)|*.ini"
            };

            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
            {
                try
                {
                    GetParameters(dialog.FileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 【保存】触发事件
        /// </summary>
        public CommandBase SaveArgsCommand { get; set; }
        private void SaveArgsFunction(object obj)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog
            {
                SupportMultiDottedExtensions = false,
                Title = "文件另存为...",
                Filter = "stemp文件(*.ini)|*.ini",
                FilterIndex = 1,
                RestoreDirectory = true,
            };

            // Both the project name and the project path must be set before the dialog opens. The
            // proposed file name is ProjectName.
            if (string.IsNullOrEmpty(ProjectName))
            {
                System.Windows.Forms.MessageBox.Show("请输入项目名称！", "提示：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrEmpty(ProjectPath))
            {
                System.Windows.Forms.MessageBox.Show("请输入项目路径！", "提示：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            dialog.FileName = ProjectName;

            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
            {
                try
                {
                    // SetParameters catches everything after it creates IniFiles. This catch
                    // therefore only receives failures from the IniFiles constructor or from that
                    // method's own message box.
                    SetParameters(dialog.FileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        public CommandBase IDE_ClickCommand { get; set; }
        private void IDE_ClickFunction(object obj)
        {
            // Opens the IDE picker modally and passes it IDE_Show through SetIDE, so the version
            // the user chooses updates the title and the path.
            FrmIDE frm = new FrmIDE();
            frm.SetIDE = IDE_Show;
            frm.ShowDialog();
        }

        /// <summary>
        /// 设置标题栏显示和路径
        /// </summary>
        /// <param name="Msg">IDE版本</param>
        private void IDE_Show(string Msg)
        {
            // The title, the stored IDE version and the IDE path are updated together. The path is
            // built from the value read back from the config, in the folder FrmIDE lists.
            MainTitle = AlvaRixVersion + " -【" + Msg + "】";
            iniConfig.SetIdeVersion(Msg);
            IDE_Path = "C:\\SYLEDEX_Tool\\" + iniConfig.GetIdeVersion() + "\\FPPA IDE.exe";
        }

        /// <summary>
        /// 调用【脱机观察工具】触发事件
        /// </summary>
        public CommandBase TWatchCommand { get; set; }
        private void TWatchFunction(object obj)
        {
            try
            {
                // T_Watch.exe is looked up under Asserts\Tools in the application base folder. A
                // missing file gives a message instead of an attempt to start it.
                string t_Watch = AppDomain.CurrentDomain.BaseDirectory + @"Asserts\Tools\T_Watch.exe";

                if (System.IO.File.Exists(t_Watch))
                {
                    // The tool is started through a hidden cmd.exe that reads its command from
                    // redirected standard input, not through a direct process start.
                    Process p = new Process
                    {
                        StartInfo =
                        {
                            FileName = "cmd.exe",
                            UseShellExecute = false,
                            RedirectStandardInput = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            CreateNoWindow = true
                        }
                    };

                    p.Start();
                    // The path is quoted so that spaces in the base folder survive. "&exit" ends
                    // cmd after the line runs; without it, cmd would wait on its redirected input
                    // and WaitForExit would not return.
                    p.StandardInput.WriteLine("\"" + t_Watch + "\"" + @"&exit");
                    // WaitForExit blocks the calling thread until cmd has ended.
                    p.WaitForExit();
                    p.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("未能找到T_Watch !", "提示：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 【EmuPDK2】触发事件
        /// </summary>
        public CommandBase EmuTestCommand { get; set; }
        private void EmuTestFunction(object obj)
        {
            FrmEmuTest ft = new FrmEmuTest();
            ft.ShowDialog();
        }

        /// <summary>
        /// 【关于】按钮触发事件
        /// </summary>
        public CommandBase ShowAboutCommand { get; set; }
        private void ShowAboutFunction(object obj)
        {
            FrmAbout fa = new FrmAbout();
            fa.ShowDialog();
        }

        /// <summary> 
        /// 保存文件
        /// </summary>
        private void SetParameters(string path)
        {
            // IniFiles is created outside the try, so a constructor failure goes to the caller.
            // Any failure in the writes below is shown here and stops the remaining writes.
            IniFiles ini = new IniFiles(path);
            try
            {
                /***** 写入 *****/
                ini.IniWriteValue("Summary", "Version", AlvaRixVersion);
                // DateTime.Now.ToString() uses the current culture's format, so the stored text
                // depends on the system locale.
                ini.IniWriteValue("Summary", "Data", DateTime.Now.ToString());

                ini.IniWriteValue("Project", "Name", ProjectName);
                ini.IniWriteValue("Project", "Path", ProjectPath);
                ini.IniWriteValue("ChipModel", "Name", SetChip);
                ini.IniWriteValue("ChipModel", "Package", SetPack);
                ini.IniWriteValue("ChipModel", "Application", SetApplication);
                ini.IniWriteValue("WorkMode", "WorkMode", ArgumentList.SetWorkModel);
                // The CS pin key is written only when a pin is set. Otherwise it is left out of
                // the file.
                if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
                {
                    ini.IniWriteValue("CS引脚设置", "CS引脚", ArgumentList.SetCsPin);
                }

                if (tk_Items.Count > 0)
                {
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        // Each channel gets its own section, named "触摸通道" plus the pin text with
                        // its last six characters removed. For a 10-character pin, Remove(4, 6)
                        // keeps the first four characters.
                        ini.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "脚位", tk_Items[i].Pin);
                        ini.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "按下修正", tk_Items[i].Modify);
                        ini.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "灵敏度", tk_Items[i].Sen);
                        // The wake flag is stored only when SetWorkModel is the second entry of
                        // ModelList (index 1). Other modes leave it out.
                        if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
                        {
                            ini.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "唤醒使能", tk_Items[i].Wake);
                        }
                    }
                }

                // Under the same mode gate, the IO wake section holds the scan interval plus one
                // key per wake pin. The pin text is the key and its wake style is the value.
                if(ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
                {
                    ini.IniWriteValue("IO唤醒设置", "睡眠扫描间隔", ArgumentList.SetInterval);
                    if (nItemsList.Count > 0)
                    {
                        for (int i = 0; i < nItemsList.Count; i++)
                        {
                            ini.IniWriteValue("IO唤醒设置", nItemsList[i].Pin, nItemsList[i].Wake);
                        }
                    }
                }

                // With the slider on, only S1 to Sn are written, where n is SliderValue. A count
                // of 3 writes S1, S2 and S3, the same ranks that SliderValueChangedFunction keeps.
                // With the slider off, only "UnChecked" is written.
                if (ArgumentList.SetSlider == true)
                {
                    ini.IniWriteValue("滑条模块", "启用", "Checked");
                    ini.IniWriteValue("滑条模块", "滑条类型", ArgumentList.SetSliderType);
                    ini.IniWriteValue("滑条模块", "灵敏度", ArgumentList.SetSliderSen);
                    ini.IniWriteValue("滑条模块", "通道数", ArgumentList.SliderValue.ToString());

                    if(ArgumentList.SliderValue >= 1)
                    {
                        ini.IniWriteValue("滑条模块", "S1", ArgumentList.SetSliderRank1);
                    }
                    if (ArgumentList.SliderValue >= 2)
                    {
                        ini.IniWriteValue("滑条模块", "S2", ArgumentList.SetSliderRank2);
                    }
                    if (ArgumentList.SliderValue >= 3)
                    {
                        ini.IniWriteValue("滑条模块", "S3", ArgumentList.SetSliderRank3);
                    }
                    if (ArgumentList.SliderValue >= 4)
                    {
                        ini.IniWriteValue("滑条模块", "S4", ArgumentList.SetSliderRank4);
                    }
                    if (ArgumentList.SliderValue >= 5)
                    {
                        ini.IniWriteValue("滑条模块", "S5", ArgumentList.SetSliderRank5);
                    }
                    if (ArgumentList.SliderValue >= 6)
                    {
                        ini.IniWriteValue("滑条模块", "S6", ArgumentList.SetSliderRank6);
                    }
                }
                else
                {
                    ini.IniWriteValue("滑条模块", "启用", "UnChecked");
                }

                // The wake mode and the port are written only while SetTWatch is true. Otherwise
                // the section holds just "UnChecked".
                if (ArgumentList.SetTWatch == true)
                {
                    ini.IniWriteValue("上位机", "启用", "Checked");
                    ini.IniWriteValue("上位机", "唤醒", ArgumentList.SetTWatchWakeModel);
                    ini.IniWriteValue("上位机", "通讯口", ArgumentList.SetWakeTWatchPin);
                }
                else
                {
                    ini.IniWriteValue("上位机", "启用", "UnChecked");
                }

                ini.IniWriteValue("触摸寄存器设置", "TK扫描时钟源", ArgumentList.SetSourceClk);
                ini.IniWriteValue("触摸寄存器设置", "TK参考电压", ArgumentList.SetVRef);
                ini.IniWriteValue("触摸寄存器设置", "TK放电时间", ArgumentList.SetDisCharge);

                ini.IniWriteValue("基本防噪声设置", "TK滤波等级", ArgumentList.SetSmoothRank);
                ini.IniWriteValue("基本防噪声设置", "TK释放裕量", ArgumentList.SetReleaseMargin);
                ini.IniWriteValue("基本防噪声设置", "环境值修正使能", ArgumentList.SetEnvFix);
                // Fast recover and the down-fix count are written only when SetEnvFix is the first
                // entry of EnableList.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEnvFix) == 0)
                {
                    ini.IniWriteValue("基本防噪声设置", "快速恢复开关", ArgumentList.SetFastRecover);
                    ini.IniWriteValue("基本防噪声设置", "环境值下调难度", ArgumentList.SetEnvDwFixCnt);
                }
                ini.IniWriteValue("基本防噪声设置", "高灵敏度使能", ArgumentList.SetHighSen);

                ini.IniWriteValue("CS应对策略", "EMI使能", ArgumentList.SetEMI);
                ini.IniWriteValue("CS应对策略", "CS应对策略使能", ArgumentList.SetNoiseStrategy);
                // A reference pin is written only when the strategy is at EnableList index 0 and
                // that channel's checkbox is ticked.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetNoiseStrategy) == 0)
                {
                    if(ArgumentList.NoiseRef1)
                    {
                        ini.IniWriteValue("CS应对策略", "参考通道1", ArgumentList.SetNoiseRef1);
                    }
                    if (ArgumentList.NoiseRef2)
                    {
                        ini.IniWriteValue("CS应对策略", "参考通道2", ArgumentList.SetNoiseRef2);
                    }
                }
                // These two keys are written in every case. After SelectNoiseStrategyFunction has
                // switched the strategy off, they hold empty strings, which are stored as such.
                ini.IniWriteValue("CS应对策略", "参考通道基准电压", ArgumentList.SetNoiseVRef);
                ini.IniWriteValue("CS应对策略", "参考通道修正基数", ArgumentList.SetNoiseFixCn);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
