/*
 * Handles the main window's selection and toggle commands; most handlers read the current bound
 * values on the view model or on ArgumentList, while the pin and rank handlers also take a pin
 * name or rank number through obj. Choosing a chip reloads the package list, fills the
 * application-scenario list from a resource string and loads the argument set for the first
 * package; choosing a package reloads only the arguments. Pin handlers call ReCordPinFunc (or
 * ReCordPinFunc2) and undo the selection that triggered them when it returns false. Other handlers
 * keep dependent settings consistent: switching a feature off blanks its sub-settings, slider
 * ranks stay filled from rank 1 upward, and pins move between ArgumentList.PinList and
 * TouchPinItemList through the add and delete commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using AlvaRix.Common;
using AlvaRix.Model;
using Microsoft.Win32;
using AlvaRix.View;
using AutoUpdaterDotNET;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region 芯片改變命令
        public CommandBase SelectChipCommand { get; set; }

        /// <summary>
        /// Rebuilds everything that depends on the chip. The steps run in order: close any open
        /// package window (it shows the old chip), drop the configured touch pins, load packages,
        /// refill the scenario list, then select the first package and load its arguments. If
        /// SetChip is null the method stops after clearing, leaving PackList, ApplicationList and
        /// ArgumentList from the previous chip untouched.
        /// </summary>
        public void SelectChipFunction(object obj)
        {
            // The package window was built for the previous chip and package, so it is closed
            // rather than left showing stale data.
            if (objPack != null)
                objPack.Close();

            // Touch pins belong to the old chip's pin set, so they are discarded before anything
            // new is loaded.
            TouchPinItemList.Clear();

            if (SetChip == null)
                return;

            PackList = xmlHelper.GetPackLists(SetChip);


            // The list is cleared before refilling so entries from the previous chip do not
            // accumulate.
            ApplicationList.Clear();
            // Only PMS160 gets its own scenario list; every other chip name, including unknown
            // ones, uses the general list.
            if(SetChip == "PMS160")
            {
                
                ((string)Application.Current.FindResource("AppList_PMS160")).Split('|').ToList().ForEach(p => {
                    this.ApplicationList.Add(p);
                });
                // The first scenario becomes the default each time the chip changes, so a previous
                // scenario choice is not carried over.
                SetApplication = ApplicationList[0];
            }
            else
            {
                ((string)Application.Current.FindResource("AppList_General")).Split('|').ToList().ForEach(p => {
                    this.ApplicationList.Add(p);
                });
                SetApplication = ApplicationList[0];
            }


            // A chip with no packages leaves SetPack and ArgumentList as they were; arguments are
            // only reloaded when a first package exists to pair with the chip.
            if (PackList != null && PackList.Count > 0)
            {
                SetPack = PackList[0];

                // Arguments are keyed by chip and package together, so this must run after SetPack
                // has been set to the new chip's first package.
                ArgumentList = xmlHelper.GetArgumentList(SetChip, SetPack);
            }
        }
        #endregion

        #region 封裝改變命令
        public CommandBase SelectPackCommand { get; set; }

        /// <summary>
        /// Reloads the argument set for the current chip with the newly chosen package, after
        /// closing the package window and dropping configured touch pins for the same reasons as a
        /// chip change.
        /// </summary>
        private void SelectPackFunction(object obj)
        {
            if (objPack != null)
                objPack.Close();

            TouchPinItemList.Clear();

            // If the current chip is not in ChipList (for example null or not yet selected),
            // nothing is loaded, but the window and touch pins have already been cleared above.
            if (ChipList.IndexOf(SetChip) == -1)
                return;

            ArgumentList = xmlHelper.GetArgumentList(SetChip, SetPack);
        }
        #endregion

        #region 應用場景改變命令
        public CommandBase SelectApplicationCommand { get; set; }

        /// <summary>
        /// Applies a preset to ArgumentList for the chosen scenario. Each preset is matched by both
        /// its Chinese and its English label, so it works whichever language resource filled
        /// ApplicationList. A value matching none of the four presets changes nothing.
        /// </summary>
        private void SelectApplicationFunction(object obj)
        {
            // User-defined: general mode on, high sensitivity and the noise strategy off, and
            // every noise reference field blanked so no earlier noise preset remains.
            if(SetApplication == "自定义" || SetApplication == "UserDefine")
            {
                ArgumentList.GeneralModel = true;
                ArgumentList.SetHighSen = false;
                ArgumentList.SetNoiseStrategy = false;
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";

            }
            else if (SetApplication == "高灵敏度" || SetApplication == "HighSensitivity")
            {
                ArgumentList.SetHighSen = true;
                ArgumentList.SetNoiseStrategy = false;
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
            else if (SetApplication == "高抗干扰" || SetApplication == "HighNoiseResistance")
            {
                // High noise resistance turns on the noise strategy and fills its voltage
                // reference and fixed value from the chip/package data. NoiseRef1, NoiseRef2 and
                // their text values are not touched here, so they keep their current state.
                ArgumentList.GeneralModel = true;
                ArgumentList.SetHighSen = false;
                ArgumentList.SetNoiseStrategy = true;
                var noiseList = xmlHelper.GetNoiseStrategyArgument(SetChip, SetPack);
                // The lookup result is read positionally: element 0 is used as the VRef value and
                // element 1 as the FixCn value, so the returned list needs at least two entries.
                ArgumentList.SetNoiseVRef = noiseList[0];
                ArgumentList.SetNoiseFixCn = noiseList[1];


            }
            else if (SetApplication == "省电" || SetApplication == "PowerSaving")
            {
                // Power saving is the only preset that turns general mode off; all sensitivity and
                // noise options are cleared as well.
                ArgumentList.GeneralModel = false;
                ArgumentList.SetHighSen = false;
                ArgumentList.SetNoiseStrategy = false;
                ArgumentList.NoiseRef1 = false;
                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef1 = "";
                ArgumentList.SetNoiseRef2 = "";
                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
           
        }
        #endregion

        #region 開啟多線程命令
        public CommandBase OpenMultiProCommand { get; set; }

        /// <summary>
        /// Only the switch-off case is handled: when multi-process mode is unchecked its mode
        /// string is blanked; switching it on leaves SetPMode for the user to choose.
        /// </summary>
        private void OpenMultiProFunction(object obj)
        {
            if (!ArgumentList.SetMultiPro)
                ArgumentList.SetPMode = "";
        }
        #endregion

        #region 開啟滑動條命令
        public CommandBase OpenSliderCommand { get; set; }

        //開啟滑動條
        private void OpenSliderFunction(object obj)
        {
            // Turning the slider off resets all twelve ranks: each wake flag, each enable flag and
            // each pin name. Turning it on changes nothing, so ranks start empty from whatever the
            // last switch-off left.
            if (!ArgumentList.SetSlider)
            {
                ArgumentList.SetSliderWake1 = false;
                ArgumentList.SetSliderWake2 = false;
                ArgumentList.SetSliderWake3 = false;
                ArgumentList.SetSliderWake4 = false;
                ArgumentList.SetSliderWake5 = false;
                ArgumentList.SetSliderWake6 = false;
                ArgumentList.SetSliderWake7 = false;
                ArgumentList.SetSliderWake8 = false;
                ArgumentList.SetSliderWake9 = false;
                ArgumentList.SetSliderWake10 = false;
                ArgumentList.SetSliderWake11 = false;
                ArgumentList.SetSliderWake12 = false;

                ArgumentList.EnableSliderRank1 = false;
                ArgumentList.SetSliderRank1 = "";
                ArgumentList.EnableSliderRank2 = false;
                ArgumentList.SetSliderRank2 = "";
                ArgumentList.EnableSliderRank3 = false;
                ArgumentList.SetSliderRank3 = "";
                ArgumentList.EnableSliderRank4 = false;
                ArgumentList.SetSliderRank4 = "";
                ArgumentList.EnableSliderRank5 = false;
                ArgumentList.SetSliderRank5 = "";
                ArgumentList.EnableSliderRank6 = false;
                ArgumentList.SetSliderRank6 = "";
                ArgumentList.EnableSliderRank7 = false;
                ArgumentList.SetSliderRank7 = "";
                ArgumentList.EnableSliderRank8 = false;
                ArgumentList.SetSliderRank8 = "";
                ArgumentList.EnableSliderRank9 = false;
                ArgumentList.SetSliderRank9 = "";
                ArgumentList.EnableSliderRank10 = false;
                ArgumentList.SetSliderRank10 = "";
                ArgumentList.EnableSliderRank11 = false;
                ArgumentList.SetSliderRank11 = "";
                ArgumentList.EnableSliderRank12 = false;
                ArgumentList.SetSliderRank12 = "";
            }
        }
        #endregion

        #region 開啟T-Watch命令
        public CommandBase OpenTWatchCommand { get; set; }
        
        /// <summary>
        /// Switching T-Watch on loads its default wake mode and the matching wake-pin list for the
        /// current chip and package; switching it off clears the mode and pin and forces on-board
        /// debugging off, since that option depends on T-Watch.
        /// </summary>
        private void OpenTWatchFunction(object obj)
        {
            //開啟T-Watch
            if (ArgumentList.SetTWatch)
            {
                // The default wake mode is element 0 of the chip/package T-Watch data, so that
                // list must not be empty.
                ArgumentList.SetTWatchWakeModel = xmlHelper.GetTWatchArgument(SetChip, SetPack)[0];
                // The pin list is filtered differently depending on the mode: "None" passes false
                // to the lookup, any other mode passes true. TWatchWakeFunction applies the same
                // rule when the mode changes later.
                if (ArgumentList.SetTWatchWakeModel == "None")
                {
                    //設置未被使用的IO口
                    ArgumentList.WakeTWatchPinList = xmlHelper.GetWakeupPinArgument(SetChip, SetPack, false);
                }
                else
                {
                    //設置未被使用的IO口
                    ArgumentList.WakeTWatchPinList = xmlHelper.GetWakeupPinArgument(SetChip, SetPack, true);
                }
            }
            //關閉T-Watch
            else
            {
                ArgumentList.SetTWatchWakeModel = "";
                // The pin is blanked only if one was set, avoiding an assignment when it is
                // already empty.
                if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    ArgumentList.SetWakeTWatchPin = "";
                // On-board debugging is cleared together with T-Watch because OnBoardDebugFunction
                // and TWatchWakeFunction tie it to the T-Watch wake mode.
                ArgumentList.OnBoardDebug = false;

            }
        }
        #endregion

        #region 選擇T-Watch Pin命令
        public CommandBase SelectTWatchPinCommand { get; set; }

        /// <summary>
        /// Runs after a T-Watch wake pin is chosen. An empty selection is ignored; otherwise
        /// ReCordPinFunc is called and, if it returns false, the pin choice is undone by blanking
        /// SetWakeTWatchPin.
        /// </summary>
        private void SelectTWatchPinFunction(object obj)
        {
            //選中TWatch Pin時，刷新buffer
            if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
            {
                if (!ReCordPinFunc())
                {
                    ArgumentList.SetWakeTWatchPin = "";

                }
            }
         
        }
        #endregion

        #region 選擇IDE命令
        public CommandBase SelectIdeCommand { get; set; }

        //選擇IDE命令
        private void SelectIdeFunction(object obj)
        {
            // The chosen version is saved to the configuration first, then the executable path is
            // built from it: the version string is used as the folder name under a fixed tools
            // directory, so a version "V1" gives a path ending in "\V1\" followed by the
            // executable name.
            iniConfig.SetIdeVersion(SetIde);
            IDE_Path = @"C:\SYLEDEX_Tool\" + SetIde + @"\FPPA IDE.exe";
        }
        #endregion

        #region 開啟/關閉IDE命令
        public CommandBase EnableIdeCommand { get; set; }

        /// <summary>
        /// The on/off state is stored as the text "True" or "False" through iniConfig. Switching on
        /// also rescans the locally installed IDE versions.
        /// </summary>
        private void EnableIdeFunction(object obj)
        {
            //開啟
            if (SetIdeNew)
            {
                iniConfig.SetIdeSetting("True");

                //獲取本地IDE列表
                LocalIdeList = GetLocalIDE();

                //指向最新版
                if (LocalIdeList.Count > 0)
                {
                    // The first entry of the scanned list is selected, and SelectIdeFunction is
                    // called directly so the version is saved and IDE_Path rebuilt; with an empty
                    // list both stay unchanged.
                    SetIde = LocalIdeList[0];
                    SelectIdeFunction(obj);
                }
            }


            //關閉
            else
            {
                iniConfig.SetIdeSetting("False");


            }

        }
        #endregion

        #region 選擇通用模式命令
        public CommandBase SelectGeneralCommand { get; set; }
        /// <summary>
        /// Unchecks every IO wake entry and blanks its wake type. Entries already unchecked are
        /// skipped, so their WakeType is left as it is.
        /// </summary>
        private void SelectGeneralFunction(object obj)
        {

            //清楚所有IO唤醒設定
            foreach (var item in ArgumentList.IoWakeLists)
            {
                if (item.IsChecked)
                {
                    item.IsChecked = false;
                    item.WakeType = "";
                }
            }

        }
        #endregion

        #region 選擇 滑動條/一鍵觸發 命令
        public CommandBase SelectSenTypeCommand { get; set; }
        /// <summary>
        /// Brings the sensitivity of every already configured touch pin in line with the trigger
        /// type. Percentage trigger forces each pin to "7" so the user cannot set it; otherwise
        /// each pin takes the global ArgumentList.SetSen. Only Sen is updated, not Sen2.
        /// AddTouchPinFunction applies the same rule to newly added pins.
        /// </summary>
        private void SelectSenTypeFunction(object obj)
        {
            //一鍵觸發禁止用戶自行設置靈敏度
            if (ArgumentList.SetPercentageTrigger)
            {
                for (int i = 0; i < TouchPinItemList.Count; i++)
                    TouchPinItemList[i].Sen = "7";
            }
            else
            {
                for (int i = 0; i < TouchPinItemList.Count; i++)
                    TouchPinItemList[i].Sen = ArgumentList.SetSen;
            }
        }
        #endregion

        #region CS PIN 改變命令
        public CommandBase SelectCsPinCommand { get; set; }

        /// <summary>
        /// Same pattern as the T-Watch pin: an empty CS pin is ignored, and a pin that
        /// ReCordPinFunc rejects is cleared.
        /// </summary>
        private void SelectCsPinFunction(object obj)
        {
            //當CS PIN不為空時，刷新buffer，不能寫入則清空CS PIN
            if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
            {
                if (!ReCordPinFunc())
                {
                    ArgumentList.SetCsPin = "";
                }
            }

        }
        #endregion

        #region 顯示封裝命令
        public CommandBase ShowPackageCommand { get; set; }

        //顯示顯示封裝
        private void ShowPackageFunction(object obj)
        {
            // A closed window is no longer visible, and a closed WPF Window cannot be shown again,
            // so a new one is created for the current chip and package when none is open; an open
            // one is only brought to the front.
            if (objPack == null || objPack.IsVisible == false)
            {
                // The window receives the chip and package at creation, which is why the chip and
                // package handlers close it when either changes.
                objPack = new ShowPackWindow(SetChip, SetPack);
                objPack.Show();
            }
            else
            {
                objPack.Activate();
            }
        }
        #endregion

        #region 選擇開啟Watch命令
        public CommandBase OnBoardDebugCommand { get; set; }
        //OnBoardDebug功能
        private void OnBoardDebugFunction(object obj)
        {

            //開啟OnBoardDebug
            if (ArgumentList.OnBoardDebug)
            {
                ArgumentList.SetTWatchWakeModel = "T-Watch";


            }

        }
        #endregion

        #region 唤醒方式改變命令
        public CommandBase TWatchWakeCommand { get; set; }

        /// <summary>
        /// Reloads the wake-pin list for the new wake mode, then enforces that on-board debugging
        /// allows only the "T-Watch" mode. If another mode was picked while debugging is on, a
        /// warning is shown in the UI language and the mode is set back to "T-Watch".
        /// </summary>
        private void TWatchWakeFunction(object obj)
        {
            //我選Pin的時候要把"當前MCU"不能用的排除
            if (ArgumentList.SetTWatchWakeModel == "None")
            {
                //設置排除不能用的IO口
                ArgumentList.WakeTWatchPinList = xmlHelper.GetWakeupPinArgument(SetChip, SetPack, false);
            }
            else
            {
                //設置未被使用的IO口
                ArgumentList.WakeTWatchPinList = xmlHelper.GetWakeupPinArgument(SetChip, SetPack, true);
            }

            //當開啟OnBoardDebug時只能使能T-Watch唤醒
            if (ArgumentList.OnBoardDebug && ArgumentList.SetTWatchWakeModel != "T-Watch")
            {

                // App.SetZh_cn chooses between the Chinese and the English warning text.
                if (App.SetZh_cn)
                    MessageBox.Show("在板调试只能选择T-Watch唤醒方式！", "提示：", MessageBoxButton.OK, MessageBoxImage.Warning);
                else
                    MessageBox.Show("During board debugging, only T-Watch wake up mode can be selected!", "Message:", MessageBoxButton.OK, MessageBoxImage.Warning);

                // The mode is reset after the pin list was reloaded for the rejected mode; the
                // list is not recomputed for "T-Watch" here.
                ArgumentList.SetTWatchWakeModel = "T-Watch";
            }
            
        }
        #endregion

        #region 選擇Touch Pin IO改變命令
        public CommandBase SelectTouchPinCommand { get; set; }

        /// <summary>
        /// Runs after a pin in ArgumentList.PinList is checked; obj carries the pin name. If
        /// ReCordPinFunc returns false, every PinList entry with that name is unchecked again.
        /// </summary>
        private void SelectTouchPinFunction(object obj)
        {

            string structObj = obj.ToString();

            //選中TouchPin時，刷新buffer
            if (!ReCordPinFunc())
            {
                //數據清除顯示
                foreach (var item in ArgumentList.PinList)
                {
                    if (item.PinName == obj.ToString())
                        item.IsChecked = false;
                }
            }


        }
        #endregion

        #region 選擇觸摸Pin全選
        public CommandBase SelectAllCommand { get; set; }

        //選擇全選時 寫入數據
        private void SelectAllFunction(object obj)
        {

            // Select-all checks pins one at a time and calls ReCordPinFunc2 after each, so a pin
            // that is rejected is unchecked while earlier accepted pins stay checked. Clearing
            // select-all unchecks every pin without calling the recording function.
            if (SelectAll)
            {
                foreach (var item in ArgumentList.PinList)
                {
                    // The pin is marked checked before ReCordPinFunc2 runs, and that result
                    // decides whether the mark is kept.
                    item.IsChecked = true;
                    if (!ReCordPinFunc2())
                    {
                        item.IsChecked = false;
                    }
                }
            }
            else
            {
                foreach (var item in ArgumentList.PinList)
                {
                    if (item.IsChecked)
                        item.IsChecked = false;
                }
            }

        }
        #endregion

        #region 增加Touch Pin IO命令
        public CommandBase AddTouchPinCommand { get; set; }

        //增加
        private void AddTouchPinFunction(object obj)
        {
            //把IO複製到觸摸visualist中
            for (int i = 0; i < ArgumentList.PinList.Count; i++)
            {
                if (ArgumentList.PinList[i].IsChecked)
                {
                    // With percentage trigger, sensitivity is fixed at "7" and Sen2 is left unset;
                    // otherwise both sensitivity values come from the global settings.
                    if (ArgumentList.SetPercentageTrigger)
                    {
                        TouchPinItem item = new TouchPinItem
                        {
                            PinName = ArgumentList.PinList[i].PinName,
                            Sen = "7",
                            Modify = true,
                            Wake = false,
                            Id = Convert.ToInt32(ArgumentList.PinList[i].PinName.Substring(2, ArgumentList.PinList[i].PinName.IndexOf(' ') - 2))
                        };
                        TouchPinItemList.Add(item);
                    }
                    else
                    {
                        TouchPinItem item = new TouchPinItem
                        {
                            PinName = ArgumentList.PinList[i].PinName,
                            Sen = ArgumentList.SetSen,
                            Sen2 = ArgumentList.SetSen2,
                            Modify = true,
                            Wake = false,
                            Id = Convert.ToInt32(ArgumentList.PinList[i].PinName.Substring(2, ArgumentList.PinList[i].PinName.IndexOf(' ') - 2))
                        };
                        // Only PMS160B pins take the DFS and offset settings from ArgumentList;
                        // for other chips these stay at their defaults on the item.
                        if(SetChip == "PMS160B")
                        {
                            item.DfsList = ArgumentList.DfsList;
                            item.SetDfs = ArgumentList.SetDfs;
                            item.SetOffestC = ArgumentList.SetOffestC;
                            item.OffestCList = ArgumentList.OffestCList;
                            item.SetOffestV = ArgumentList.SetOffestV;

                        }


                        TouchPinItemList.Add(item);
                    }
                    // The list is replaced with a new collection sorted by Id after each added
                    // pin, so TouchPinItemList is always ordered by pin number.
                    TouchPinItemList = new ObservableCollection<TouchPinItem>(TouchPinItemList.OrderBy(item => item.Id));

                    //移除已選中的IO---必須先加入到目標集合，再移除源集合，
                    //否則顯示為黃色因為更改了集合
                    ArgumentList.PinList.Remove(ArgumentList.PinList[i]);
                    // Removing index i shifts the next pin into slot i, so i is stepped back to
                    // examine it. For PinList [A checked, B checked, C], A is moved and removed, i
                    // goes from 0 to -1 and back to 0, and B is handled next instead of being
                    // skipped.
                    i--;
                }
            }

            // Pins checked by select-all have all been moved, so the flag is cleared.
            if (SelectAll)
                SelectAll = false;

        }
        #endregion

        #region 刪除Touch Pin IO命令
        public CommandBase DelTouchPinCommand { get; set; }

        //刪除
        private void DelTouchPinFunction(object obj)
        {

            //先找出對應PIN
            var delitem = TouchPinItemList.FirstOrDefault(t => t.PinName == Convert.ToString(obj));
            // The returned pin is recreated unchecked with its Id parsed from the name the same
            // way as in AddTouchPinFunction, then PinList is replaced by a new collection sorted
            // by Id, so the pin reappears in pin-number order rather than at the end.
            if (delitem != null)
            {
                //先移除選中PIN
                TouchPinItemList.Remove(delitem);

                //重新添加
                ArgumentList.PinList.Add(new TouchPin
                {
                    PinName = delitem.PinName,
                    Id = Convert.ToInt32(delitem.PinName.Substring(2, delitem.PinName.IndexOf(' ') - 2)),

                    IsChecked = false
                }) ;
                //按PIN的ID大小排序顯示
                ArgumentList.PinList = new ObservableCollection<TouchPin>(ArgumentList.PinList.OrderBy(item => item.Id));

            }

        }
        #endregion

        #region 添加IO唤醒命令
        //IO唤醒 按钮
        public CommandBase AddIoWakeCommand { get; set; }

        /// <summary>
        /// Runs after an IO wake checkbox changes; obj carries the wake pin name. If ReCordPinFunc
        /// returns false, entries with that name are unchecked. Otherwise each matching entry's
        /// WakeType follows its check state: "VIL" when checked, empty when unchecked.
        /// </summary>
        private void AddIoWakeFunction(object obj)
        {

            string structObj = obj.ToString();

            if (!ReCordPinFunc())
            {
                foreach (var item in ArgumentList.IoWakeLists)
                {

                    if (item.WakePin == obj.ToString())
                        item.IsChecked = false;
                }

            }

            else
            {
                foreach (var item in ArgumentList.IoWakeLists)
                {
                    if (item.WakePin == obj.ToString())
                    {
                        if (item.IsChecked)
                        {
                            item.WakeType = "VIL";
                        }
                        else
                        {
                            item.WakeType = "";
                        }
                    }
                }
            }

        }
        #endregion

        #region 添加滑动条排序命令
        //添加滑动条排序
        public CommandBase AddSliderPinCommand { get; set; }

        /// <summary>
        /// Keeps the twelve slider ranks contiguous; obj is the rank number that changed. Enabling
        /// rank N enables ranks 1 to N-1; disabling rank N disables and blanks ranks N to 12. For
        /// example, with ranks 1–6 on, unchecking rank 4 turns off 4, 5 and 6 and clears their pin
        /// names while 1–3 stay; with only 1 and 2 on, checking rank 5 turns on 3 and 4. Numbers
        /// outside 1–12 change nothing.
        /// </summary>
        private void AddSliderPinFunction(object obj)
        {
            int rankNumber = Convert.ToInt32(obj);

            // Rank 1 has no lower ranks to enable, so only its disable case is handled; unlike the
            // other ranks, this resets every rank's wake flag as well.
            if (rankNumber == 1)
            {
                if (ArgumentList.EnableSliderRank1 == false)
                {
                    ArgumentList.EnableSliderRank1 = false;
                    ArgumentList.SetSliderRank1 = "";
                    ArgumentList.SetSliderWake1 = false;

                    ArgumentList.EnableSliderRank2 = false;
                    ArgumentList.SetSliderRank2 = "";
                    ArgumentList.SetSliderWake2 = false;

                    ArgumentList.EnableSliderRank3 = false;
                    ArgumentList.SetSliderRank3 = "";
                    ArgumentList.SetSliderWake3 = false;

                    ArgumentList.EnableSliderRank4 = false;
                    ArgumentList.SetSliderRank4 = "";
                    ArgumentList.SetSliderWake4 = false;

                    ArgumentList.EnableSliderRank5 = false;
                    ArgumentList.SetSliderRank5 = "";
                    ArgumentList.SetSliderWake5 = false;

                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";
                    ArgumentList.SetSliderWake6 = false;

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";
                    ArgumentList.SetSliderWake7 = false;

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";
                    ArgumentList.SetSliderWake8 = false;

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";
                    ArgumentList.SetSliderWake9 = false;

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";
                    ArgumentList.SetSliderWake10 = false;

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";
                    ArgumentList.SetSliderWake11 = false;

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                    ArgumentList.SetSliderWake12 = false;
                }
            }
            if (rankNumber == 2)
            {
                // Checking a higher rank switches on every rank below it so there are no gaps.
                if (ArgumentList.EnableSliderRank2)
                {
                    //抬頭
                    ArgumentList.EnableSliderRank1 = true;

                }
                else
                {
                    // Unchecking a rank clears it and every rank above it, but their wake flags
                    // keep their values; only disabling rank 1 resets wake flags.
                    ArgumentList.EnableSliderRank2 = false;
                    ArgumentList.SetSliderRank2 = "";

                    ArgumentList.EnableSliderRank3 = false;
                    ArgumentList.SetSliderRank3 = "";

                    ArgumentList.EnableSliderRank4 = false;
                    ArgumentList.SetSliderRank4 = "";

                    ArgumentList.EnableSliderRank5 = false;
                    ArgumentList.SetSliderRank5 = "";

                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";

                }
            }
            if (rankNumber == 3)
            {
                if (ArgumentList.EnableSliderRank3)
                {
                    //抬頭
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;

                }
                else
                {
                    ArgumentList.EnableSliderRank3 = false;
                    ArgumentList.SetSliderRank3 = "";

                    ArgumentList.EnableSliderRank4 = false;
                    ArgumentList.SetSliderRank4 = "";

                    ArgumentList.EnableSliderRank5 = false;
                    ArgumentList.SetSliderRank5 = "";

                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 4)
            {
                if (ArgumentList.EnableSliderRank4)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;

                }
                else
                {
                    ArgumentList.EnableSliderRank4 = false;
                    ArgumentList.SetSliderRank4 = "";

                    ArgumentList.EnableSliderRank5 = false;
                    ArgumentList.SetSliderRank5 = "";

                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 5)
            {
                if (ArgumentList.EnableSliderRank5)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank5 = false;
                    ArgumentList.SetSliderRank5 = "";

                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 6)
            {
                if (ArgumentList.EnableSliderRank6)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank6 = false;
                    ArgumentList.SetSliderRank6 = "";

                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 7)
            {
                if (ArgumentList.EnableSliderRank7)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank7 = false;
                    ArgumentList.SetSliderRank7 = "";

                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 8)
            {
                if (ArgumentList.EnableSliderRank8)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.EnableSliderRank7 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank8 = false;
                    ArgumentList.SetSliderRank8 = "";

                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 9)
            {
                if (ArgumentList.EnableSliderRank9)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.EnableSliderRank7 = true;
                    ArgumentList.EnableSliderRank8 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank9 = false;
                    ArgumentList.SetSliderRank9 = "";

                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 10)
            {
                if (ArgumentList.EnableSliderRank10)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.EnableSliderRank7 = true;
                    ArgumentList.EnableSliderRank8 = true;
                    ArgumentList.EnableSliderRank9 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank10 = false;
                    ArgumentList.SetSliderRank10 = "";

                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 11)
            {
                if (ArgumentList.EnableSliderRank11)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.EnableSliderRank7 = true;
                    ArgumentList.EnableSliderRank8 = true;
                    ArgumentList.EnableSliderRank9 = true;
                    ArgumentList.EnableSliderRank10 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank11 = false;
                    ArgumentList.SetSliderRank11 = "";

                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
            if (rankNumber == 12)
            {
                if (ArgumentList.EnableSliderRank12)
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.EnableSliderRank7 = true;
                    ArgumentList.EnableSliderRank8 = true;
                    ArgumentList.EnableSliderRank9 = true;
                    ArgumentList.EnableSliderRank10 = true;
                    ArgumentList.EnableSliderRank11 = true;
                }
                else
                {
                    ArgumentList.EnableSliderRank12 = false;
                    ArgumentList.SetSliderRank12 = "";
                }
            }
        }



        #endregion

        #region 滑動條選擇名命令
        public CommandBase SelectSliderPinCommand { get; set; }

        /// <summary>
        /// Runs after a pin is chosen for a slider rank; obj is the rank number, and a null obj is
        /// ignored. If ReCordPinFunc returns false, that rank's pin name is blanked; the rank's
        /// enable flag is left on.
        /// </summary>
        private void SelectSliderPinFunction(object obj)
        {
            if (obj != null)
            {
                int rankNumber = Convert.ToInt32(obj);

                //選中滑塊時，刷新buffer
                if (!ReCordPinFunc())
                {
                    // Each rank has its own property, so the rank number is mapped case by case;
                    // numbers outside 1–12 fall to default and nothing is cleared.
                    switch (rankNumber)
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
                        case 7:
                            ArgumentList.SetSliderRank7 = "";
                            break;
                        case 8:
                            ArgumentList.SetSliderRank8 = "";
                            break;
                        case 9:
                            ArgumentList.SetSliderRank9 = "";
                            break;
                        case 10:
                            ArgumentList.SetSliderRank10 = "";
                            break;
                        case 11:
                            ArgumentList.SetSliderRank11 = "";
                            break;
                        case 12:
                            ArgumentList.SetSliderRank12 = "";
                            break;

                        default:
                            break;

                    }

                }


            }

        }


        #endregion
    }
}
