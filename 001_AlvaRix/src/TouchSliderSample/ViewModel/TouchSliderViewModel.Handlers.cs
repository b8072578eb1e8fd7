/*
 * Handles the touch-slider page's actions. Picking a chip or package reloads ArgsList and empties
 * the three pin lists. Every pin or port choice passes through ReCordPinFunc, so no port pin
 * serves twice. Multi-FPPA, PMode and UART changes pass through UartFunction, which keeps the UART
 * in an FPPA that runs. GeneratorProgramFunction checks the settings before it writes the project,
 * and SetParameters saves the same state to an .ini file that GetParameters reads back. Messages
 * go through Tip, in the language App.SetZh_cn selects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows;
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;
using AlvaRix.View;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    /// <summary>
    /// The handlers the constructor binds to its commands, En_Us_Function and SetParameters.
    /// Free pins (ArgsList.PinList) move into the draw-slip, slip-ring or touch-pin list and back;
    /// the order of a list is the order the generator writes its pins in.
    /// </summary>
    public partial class TouchSliderViewModel
    {
        /// <summary>
        /// Shows one of the two texts in an exclamation box, with the caption in the same language,
        /// as App.SetZh_cn selects.
        /// </summary>
        private static void Tip(string zh, string en)
        {
            if (App.SetZh_cn)
                MessageBox.Show(zh, "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            else
                MessageBox.Show(en, "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// An open package window shows the previous chip, so it is closed; the three lists are
        /// emptied because their pins belong to the old ArgsList.
        /// </summary>
        private void SelectChipFunction(object obj)
        {
            if (objPack != null)
                objPack.Close();
            DrawSlipList.Clear();
            SlipRingList.Clear();
            TouchPinList.Clear();
            if (SetChip == null)
                return;
            // The first package is chosen and its ArgsList loaded, which brings a fresh set of
            // free pins; a chip with no packages leaves SetPack and ArgsList as they were.
            PackList = xmlHelper.GetPackLists(SetChip);
            if (PackList.Count > 0)
            {
                SetPack = PackList[0];
                ArgsList = xmlHelper.GetArgumentList(SetChip, SetPack);
            }
        }

        private void SelectPackFunction(object obj)
        {
            if (objPack != null)
                objPack.Close();
            DrawSlipList.Clear();
            SlipRingList.Clear();
            TouchPinList.Clear();
            // Only a chip found in ChipList reloads its arguments; a null or unknown SetChip
            // leaves ArgsList unchanged, though the lists stay emptied.
            if (ChipList.IndexOf(SetChip) == -1)
                return;
            ArgsList = xmlHelper.GetArgumentList(SetChip, SetPack);
        }

        private void ShowPackageFunction(object obj)
        {
            // A closed window reports IsVisible false, so a new one is built for the current chip
            // and package; a window still shown is only brought to the front.
            if (objPack == null || objPack.IsVisible == false)
            {
                objPack = new ShowPackWindow(SetChip, SetPack);
                objPack.Show();
            }
            else
            {
                objPack.Activate();
            }
        }

        /// <summary>
        /// Checks the settings, asks before replacing an existing project folder, then generates
        /// the project in the interface language.
        /// </summary>
        private void GeneratorProgramFunction(object obj)
        {
            // The checks run in this order and stop at the first failure, leaving everything as it
            // was, except that a missing folder also clears ProjectPath.
            if (string.IsNullOrEmpty(ProjectName))
            {
                Tip("工程名称不能为空！", "The project name cannot be empty!");
                return;
            }
            if (string.IsNullOrEmpty(ProjectPath))
            {
                Tip("工程路径不能为空！", "The project path cannot be empty!");
                return;
            }
            if (!Directory.Exists(ProjectPath))
            {
                Tip("项目路径不存在！", "The project path not exist!");
                ProjectPath = "";
                return;
            }
            if (ArgsList.SetMultiPro && string.IsNullOrEmpty(ArgsList.SetPMode))
            {
                Tip("请设置PMode！", "Please select PMode!");
                return;
            }
            // At least one pin in any of the three lists is needed.
            if (DrawSlipList.Count + SlipRingList.Count + TouchPinList.Count == 0)
            {
                Tip("未选择任何触摸通道！", "No touch channels are selected!");
                return;
            }
            if (ArgsList.SetUartEnable && string.IsNullOrEmpty(ArgsList.SetUartPort))
            {
                Tip("请设置Uart输出引脚！", "Please select the UART pin!");
                return;
            }
            // The Required and Range rules of the pins and of ArgsList.
            foreach (object item in DrawSlipList.Concat(SlipRingList).Concat(TouchPinList).Cast<object>().Concat(new[] { ArgsList }))
            {
                var results = new List<ValidationResult>();
                // Passing true validates every annotated property, not only the Required ones;
                // only the first failure is shown, as pin name (for a SliderPin), member name and
                // message.
                if (!Validator.TryValidateObject(item, new ValidationContext(item), results, true))
                {
                    string text = (item is SliderPin pin ? pin.PinName + " " : "") + results[0].MemberNames.First() + ": " + results[0].ErrorMessage;
                    Tip(text, text);
                    return;
                }
            }
            // The project goes in a subfolder named after the project; after the user confirms, an
            // existing one is deleted whole, so nothing of the old project remains.
            string folder = ProjectPath + "\\" + ProjectName;
            if (Directory.Exists(folder))
            {
                MessageBoxResult result = App.SetZh_cn
                    ? MessageBox.Show("已存在相同名称程序，确认覆盖吗？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation)
                    : MessageBox.Show("The same name program already exists. Confirm coverage?", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                if (result != MessageBoxResult.OK)
                    return;
                try
                {
                    // The last generation left its Touch_Slider.INC read-only, which the delete
                    // would refuse.
                    if (File.Exists(folder + @"\Header\Touch_Slider.INC"))
                        File.SetAttributes(folder + @"\Header\Touch_Slider.INC", FileAttributes.Normal);
                    Directory.Delete(folder, true);
                }
                catch
                {
                    // Any failure of the delete is reported as the project being open, and nothing
                    // is generated.
                    Tip("程序已被打开，无法覆盖！", "The program has been opened and cannot be overwritten!");
                    return;
                }
            }
            // CodeGenerator writes the Chinese project, CodeGeneratorEn the English one.
            if (App.SetZh_cn)
                CodeGenerator();
            else
                CodeGeneratorEn();
        }

        private void SelectIdeFunction(object obj)
        {
            // The chosen version is kept in Config.ini, and IDE_Path points at its FPPA IDE.exe
            // under C:\SYLEDEX_Tool, the folder LocalIde scans.
            iniConfig.SetIdeVersion(SetIde);
            IDE_Path = @"C:\SYLEDEX_Tool\" + SetIde + @"\FPPA IDE.exe";
        }

        private void EnableIdeFunction(object obj)
        {
            // Stored as "True"/"False", the text GetIdeSetting parses back. Turning it on rescans
            // the installed IDEs and picks the first one, which is the newest; turning it off
            // changes nothing else.
            iniConfig.SetIdeSetting(SetIdeNew.ToString());
            if (SetIdeNew)
            {
                LocalIdeList = GetLocalIDE();
                if (LocalIdeList.Count > 0)
                {
                    SetIde = LocalIdeList[0];
                    SelectIdeFunction(obj);
                }
            }
        }

        private void OpenMultiProFunction(object obj)
        {
            // Leaving multi-FPPA mode clears PMode; UartFunction then moves the UART back to FPPA0
            // if it sat in an FPPA that no longer runs.
            if (!ArgsList.SetMultiPro)
                ArgsList.SetPMode = "";
            UartFunction(obj);
        }

        private void SelectPModeFunction(object obj)
        {
            UartFunction(obj);
        }

        private void OpenUartFunction(object obj)
        {
            // A disabled UART holds no pin.
            if (!ArgsList.SetUartEnable)
                ArgsList.SetUartPort = "";
            UartFunction(obj);
        }

        private void SelectPortFunction(object obj)
        {
            // A newly picked UART pin that another role already holds is cleared again after the
            // message.
            if (!string.IsNullOrEmpty(ArgsList.SetUartPort) && !ReCordPinFunc())
                ArgsList.SetUartPort = "";
        }

        /// <summary>
        /// Uart_Auto is written only into the loop of the chosen FPPA, and FPPA1..3 run only in
        /// multi-FPPA mode (as many as the program mode starts, see Create_touch_slider_c_file).
        /// </summary>
        private void UartFunction(object obj)
        {
            // Highest running FPPA: 0 without multi-FPPA; otherwise 1 for the first PMode, 2 for
            // the second or third, and 3 for any other, including a PMode not in the list (index
            // -1). E.g. PMode index 0 with UartFPPA "2": 2 > 1, so the UART moves to FPPA0.
            int index = ArgsList.PModeList.IndexOf(ArgsList.SetPMode);
            int lastFppa = !(ArgsList.HaveMultiPro && ArgsList.SetMultiPro) ? 0 : index == 0 ? 1 : index == 1 || index == 2 ? 2 : 3;
            if (ArgsList.SetUartEnable && Convert.ToInt32(ArgsList.UartFPPA) > lastFppa)
            {
                Tip("该FPPA未启用，Uart改在FPPA0运行！", "That FPPA does not run; the UART runs in FPPA0.");
                ArgsList.UartFPPA = "0";
            }
        }

        private void SelectTouchPinFunction(object obj)
        {
            // obj is the pin just checked; on a clash only that pin is unchecked, so the role that
            // already held the port keeps it.
            if (!ReCordPinFunc())
            {
                foreach (var item in ArgsList.PinList)
                {
                    if (item.PinName == Convert.ToString(obj))
                        item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Moves the checked free pins to the end of the list obj names ("DrawSlip", "SlipRing",
        /// else the touch pins).
        /// </summary>
        private void AddPinFunction(object obj)
        {
            var list = Convert.ToString(obj) == "DrawSlip" ? DrawSlipList : Convert.ToString(obj) == "SlipRing" ? SlipRingList : TouchPinList;
            // ToList collects the checked pins first, because removing from PinList while its
            // Where query runs would break the enumeration. The pins keep PinList order, and only
            // name and Id are copied into the new SliderPin.
            foreach (TouchPin pin in ArgsList.PinList.Where(p => p.IsChecked).ToList())
            {
                list.Add(new SliderPin { PinName = pin.PinName, Id = pin.Id });
                ArgsList.PinList.Remove(pin);
            }
        }

        /// <summary>
        /// Unchecks every IO wake pin and clears its type, so none is counted or saved if
        /// power-saving mode is chosen again.
        /// </summary>
        private void SelectGeneralFunction(object obj)
        {
            foreach (var item in ArgsList.IoWakeLists)
            {
                if (item.IsChecked)
                {
                    item.IsChecked = false;
                    item.WakeType = "";
                }
            }
        }

        private void AddIoWakeFunction(object obj)
        {
            // obj names the wake pin toggled; a checked one that clashes with another role is
            // unchecked, and the type follows the check: "VIL" when checked, "" when not.
            foreach (var item in ArgsList.IoWakeLists.Where(w => w.WakePin == Convert.ToString(obj)))
            {
                if (item.IsChecked && !ReCordPinFunc())
                    item.IsChecked = false;
                item.WakeType = item.IsChecked ? "VIL" : "";
            }
        }

        /// <summary>
        /// Returns the pin named obj from list to the free pins, in pin order.
        /// </summary>
        private void DelPin(ObservableCollection<SliderPin> list, object obj)
        {
            // A name not in the list does nothing.
            SliderPin pin = list.FirstOrDefault(p => p.PinName == Convert.ToString(obj));
            if (pin == null)
                return;
            list.Remove(pin);
            ArgsList.PinList.Add(new TouchPin { PinName = pin.PinName, Id = pin.Id });
            // The free pins are rebuilt sorted by Id, so a returned pin goes back to its place:
            // free Ids 0 and 2 plus returned Id 1 give 0, 1, 2.
            ArgsList.PinList = new ObservableCollection<TouchPin>(ArgsList.PinList.OrderBy(p => p.Id));
        }

        private static void MovePin(ObservableCollection<SliderPin> list, object obj, int step)
        {
            // An unknown name gives IndexOf(null) = -1, and moves past either end are ignored, so
            // Up on the first pin or Down on the last does nothing; with three pins, Down on index
            // 1 moves it to 2.
            int index = list.IndexOf(list.FirstOrDefault(p => p.PinName == Convert.ToString(obj)));
            if (index >= 0 && index + step >= 0 && index + step < list.Count)
                list.Move(index, index + step);
        }

        private void DelDrawSlipFunction(object obj) { DelPin(DrawSlipList, obj); }

        private void UpDrawSlipFunction(object obj) { MovePin(DrawSlipList, obj, -1); }

        private void DownDrawSlipFunction(object obj) { MovePin(DrawSlipList, obj, 1); }

        private void DelSlipRingFunction(object obj) { DelPin(SlipRingList, obj); }

        private void UpSlipRingFunction(object obj) { MovePin(SlipRingList, obj, -1); }

        private void DownSlipRingFunction(object obj) { MovePin(SlipRingList, obj, 1); }

        private void DelTouchPinFunction(object obj) { DelPin(TouchPinList, obj); }

        private void UpTouchPinFunction(object obj) { MovePin(TouchPinList, obj, -1); }

        private void DownTouchPinFunction(object obj) { MovePin(TouchPinList, obj, 1); }

        private void SelectCSPinFunction(object obj)
        {
            // A CS pin that clashes with another role is cleared after the message.
            if (!string.IsNullOrEmpty(ArgsList.SetCsPin) && !ReCordPinFunc())
                ArgsList.SetCsPin = "";
        }

        /// <summary>
        /// False, with a message, when a pin serves twice: as CS pin, UART pin, IO wake pin
        /// (power-saving mode), checked free pin or a pin of the three lists.
        /// </summary>
        private bool ReCordPinFunc()
        {
            // Rebuilt on each call, in this order: the CS pin, the UART pin only while the UART is
            // on, wake pins only in power-saving mode, the checked free pins, then every pin of
            // the three lists.
            RecordPin.Clear();
            HentPin.Clear();
            if (!string.IsNullOrEmpty(ArgsList.SetCsPin))
                RecordPin.Add(ArgsList.SetCsPin);
            if (ArgsList.SetUartEnable && !string.IsNullOrEmpty(ArgsList.SetUartPort))
                RecordPin.Add(ArgsList.SetUartPort);
            if (!ArgsList.GeneralModel)
                RecordPin.AddRange(ArgsList.IoWakeLists.Where(w => w.IsChecked).Select(w => w.WakePin));
            RecordPin.AddRange(ArgsList.PinList.Where(p => p.IsChecked).Select(p => p.PinName));
            RecordPin.AddRange(DrawSlipList.Concat(SlipRingList).Concat(TouchPinList).Select(p => p.PinName));
            // Pins compare by port pin, the last three characters ("TK5 / PA3" is PA3).
            foreach (string pin in RecordPin.Select(p => p.Substring(p.Length - 3, 3)))
            {
                // The first port pin seen twice ends the check; e.g. UART pin "PB0" and a checked
                // free pin "TK2 / PB0" clash.
                if (HentPin.Contains(pin))
                {
                    Tip("该引脚已被使用，请重新设定 ...", "This pin is already in use. Please reset it ...");
                    return false;
                }
                HentPin.Enqueue(pin);
            }
            return true;
        }

        private void OpenArgsFunction(object obj)
        {
            // A chosen .ini file is handed to GetParameters, which loads the saved settings;
            // cancelling does nothing.
            var ofd = new Microsoft.Win32.OpenFileDialog
            {
                Title = App.SetZh_cn ? "请选择文件夹..." : "Please select the folder...",
                Filter = App.SetZh_cn ? "stemp文件(*.ini)|*.ini" : "stemp file(*.ini)|*.ini"
            };
            if (ofd.ShowDialog() == true)
                GetParameters(ofd.FileName);
        }

        private void SaveArgsFunction(object obj)
        {
            // Name and path are required because they are saved; the name also becomes the default
            // file name.
            if (string.IsNullOrEmpty(ProjectName))
            {
                Tip("请输入工程名称！", "Please enter project name!");
                return;
            }
            if (string.IsNullOrEmpty(ProjectPath))
            {
                Tip("请输入工程路径！", "Please enter project path!");
                return;
            }
            var sfd = new Microsoft.Win32.SaveFileDialog
            {
                Title = App.SetZh_cn ? "文件另存为..." : "Save the file as...",
                Filter = App.SetZh_cn ? "stemp文件(*.ini)|*.ini" : "stemp file(*.ini)|*.ini",
                FileName = ProjectName
            };
            if (sfd.ShowDialog() == true)
                SetParameters(sfd.FileName);
        }

        /// <summary>
        /// Puts the English texts in force: the en-us dictionary is moved last, where its keys win.
        /// </summary>
        private void En_Us_Function()
        {
            var dictionaries = Application.Current.Resources.MergedDictionaries;
            ResourceDictionary english = dictionaries.FirstOrDefault(d => d.Source != null && d.Source.OriginalString == "Languages/en-us.xaml");
            // Without a merged dictionary loaded from Languages/en-us.xaml, the order is left as
            // it is.
            if (english == null)
                return;
            dictionaries.Remove(english);
            dictionaries.Add(english);
        }

        /// <summary>
        /// Writes the settings to the .ini at path in the layout GetParameters reads, replacing any
        /// file there. The lists go to "DrawSlip TK0".., "SlipRing TK0".., "TouchPin TK0".. in
        /// their order.
        /// </summary>
        private void SetParameters(string path)
        {
            // The file is deleted first because IniWriteValue only replaces or adds keys;
            // otherwise sections from an earlier save, such as "DrawSlip TK3" when fewer pins
            // remain, would stay. Sections appear in the order they are first written.
            IniFiles ini = new IniFiles(path);
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
                ini.IniWriteValue("Summary", "Version", AlvaRixVersion);
                // The time is stored as text in the current culture's format.
                ini.IniWriteValue("Summary", "Data", DateTime.Now.ToString());
                ini.IniWriteValue("ProjectType", "Type", "TouchSlider");
                ini.IniWriteValue("Project", "Name", ProjectName);
                ini.IniWriteValue("Project", "Path", ProjectPath);
                ini.IniWriteValue("ChipModel Setting", "Name", SetChip);
                ini.IniWriteValue("ChipModel Setting", "Package", SetPack);
                ini.IniWriteValue("MultipleFPPA", "Enable", ArgsList.SetMultiPro.ToString());
                ini.IniWriteValue("MultipleFPPA", "PMode", ArgsList.SetPMode);
                ini.IniWriteValue("Uart Setting", "Enable", ArgsList.SetUartEnable.ToString());
                // Port, FPPA and baud rate are written only while the UART is on, so a file saved
                // with the UART off has no such keys.
                if (ArgsList.SetUartEnable)
                {
                    ini.IniWriteValue("Uart Setting", "UartPort", ArgsList.SetUartPort);
                    ini.IniWriteValue("Uart Setting", "FPPA", ArgsList.UartFPPA);
                    ini.IniWriteValue("Uart Setting", "Baudrate", ArgsList.BaudRate);
                }
                ini.IniWriteValue("WorkMode Setting", "WorkMode", ArgsList.GeneralModel ? "General" : "PowerSaving");

                // Lists with no pins are skipped entirely. E.g. two draw-slip pins write Count=2
                // under "DrawSlip Enable" and two pin sections; Modify is written only for touch
                // pins (l == 2).
                var lists = new[] { "DrawSlip", "SlipRing", "TouchPin" };
                var pins = new[] { DrawSlipList, SlipRingList, TouchPinList };
                for (int l = 0; l < lists.Length; l++)
                {
                    if (pins[l].Count == 0)
                        continue;
                    ini.IniWriteValue(lists[l] + " Enable", "Count", pins[l].Count.ToString());
                    for (int n = 0; n < pins[l].Count; n++)
                    {
                        string section = lists[l] + " TK" + n;
                        ini.IniWriteValue(section, "Pin", pins[l][n].PinName);
                        if (l == 2)
                            ini.IniWriteValue(section, "Modify", pins[l][n].Modify.ToString());
                        ini.IniWriteValue(section, "Sen", pins[l][n].Sen);
                        ini.IniWriteValue(section, "Wake", pins[l][n].Wake.ToString());
                    }
                }
                // Each list's arguments are written only when that list has pins.
                if (DrawSlipList.Count > 0)
                {
                    ini.IniWriteValue("DrawSlip Argument", "Resolution", ArgsList.DrawSlipResolution);
                    ini.IniWriteValue("DrawSlip Argument", "SlipLibe", ArgsList.DrawSlipLibe);
                    ini.IniWriteValue("DrawSlip Argument", "ForceRelease", ArgsList.DrawSlipForceRelease);
                }
                if (SlipRingList.Count > 0)
                {
                    ini.IniWriteValue("SlipRing Argument", "Resolution", ArgsList.SlipRingResolution);
                    ini.IniWriteValue("SlipRing Argument", "SlipLibe", ArgsList.SlipRingLibe);
                    ini.IniWriteValue("SlipRing Argument", "ForceRelease", ArgsList.SlipRingForceRelease);
                }
                if (TouchPinList.Count > 0)
                    ini.IniWriteValue("TouchPin", "ForceRelease", ArgsList.KeyForceRelease);

                // Sleep timing, interval and the checked IO wake pins, keyed by pin name with
                // their wake type as value, are written only in power-saving mode.
                if (!ArgsList.GeneralModel)
                {
                    ini.IniWriteValue("Wake Setting", "GotoSleepTiming", ArgsList.GotoSleepTiming);
                    ini.IniWriteValue("Wake Setting", "Interval", ArgsList.SetInterval);
                    foreach (var item in ArgsList.IoWakeLists.Where(w => w.IsChecked))
                        ini.IniWriteValue("IO Wake", item.WakePin, item.WakeType);
                }
                ini.IniWriteValue("General Setting", "TKSourceClk", ArgsList.SetSourceClk);
                ini.IniWriteValue("General Setting", "TKVRef", ArgsList.SetVRef);
                ini.IniWriteValue("General Setting", "TKDisCharge", ArgsList.SetDisCharge);
                ini.IniWriteValue("General Setting", "SystemClock", ArgsList.SystemClock);
                ini.IniWriteValue("General Setting", "SmoothRank", ArgsList.SetSmoothRank);
                ini.IniWriteValue("General Setting", "DitheringRank", ArgsList.SetShakeRang);
                ini.IniWriteValue("General Setting", "CsPin", ArgsList.SetCsPin);
                ini.IniWriteValue("General Setting", "CsMode", ArgsList.SetCsMode);
                ini.IniWriteValue("General Setting", "ScanBusyMode", ArgsList.SetScanBusyMode);
            }
            catch (Exception ex)
            {
                // Any write failure is shown as its message; keys already written stay in the
                // file.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
