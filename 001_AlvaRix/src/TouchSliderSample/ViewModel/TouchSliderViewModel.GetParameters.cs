/*
 * Loads a saved touch-slider project from an INI file into the view model. It first checks the
 * Summary version, which only warns, and the project type, which aborts unless it is
 * "TouchSlider". It then clears the three pin lists and restores the project, chip, package,
 * multiple-FPPA and UART flags, and the work mode. Three sections rebuild DrawSlipList,
 * SlipRingList and TouchPinList from numbered TK entries, taking each loaded pin out of
 * ArgsList.PinList. Wake settings are read only outside the general model, and the general and
 * UART settings come last. Any exception stops the load where it is and is shown in a message box.
 */
using AlvaRix.Common;
using AlvaRix.TouchSliderSample.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;

namespace AlvaRix.TouchSliderSample.ViewModel
{
    public partial class TouchSliderViewModel : NotifyBase
    {
        private void GetParameters(string path)
        {
            IniFiles Iniconfig = new IniFiles(path);
            try
            {
                // A version mismatch only warns: whichever button is pressed, the load continues.
                // App.SetZh_cn chooses between the Chinese and English text.
                if (Iniconfig.IniReadValue("Summary", "Version") != AlvaRixVersion)
                {
                    if (App.SetZh_cn)
                        System.Windows.MessageBox.Show("配置文件版本与当前程序版本不同，请注意参数差异！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                    else
                        System.Windows.MessageBox.Show("The configuration file version is different from the current program version, please note the parameter differences !", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                }
                // Any other project type stops the load here, before anything is cleared, so the
                // current lists and settings stay as they were.
                if (Iniconfig.IniReadValue("ProjectType", "Type") != "TouchSlider")
                {
                    if (App.SetZh_cn)
                        System.Windows.MessageBox.Show("配置文件无效！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                    else
                        System.Windows.MessageBox.Show("Invalid configuration file !", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                    return;
                }
                // Clearing happens only after both checks pass, so a rejected file never empties
                // the pin lists already shown.
                DrawSlipList.Clear();
                SlipRingList.Clear();
                TouchPinList.Clear();
                ProjectName = Iniconfig.IniReadValue("Project", "Name");
                ProjectPath = Iniconfig.IniReadValue("Project", "Path");
                // The chip is set and SelectChipFunction runs before the package is read.
                // SelectPackFunction runs before any pin section, so whatever these two functions
                // change is already in place when the sections below fill ArgsList.
                SetChip = Iniconfig.IniReadValue("ChipModel Setting", "Name");
                SelectChipFunction(null);
                SetPack = Iniconfig.IniReadValue("ChipModel Setting", "Package");
                SelectPackFunction(null);


                // If the Enable key is empty, both multiple-FPPA values keep what they held before
                // this load. If it has a value, Convert.ToBoolean accepts only "True" or "False"
                // and throws FormatException for anything else.
                if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("MultipleFPPA", "Enable")))
                {
                    ArgsList.SetMultiPro = Convert.ToBoolean(Iniconfig.IniReadValue("MultipleFPPA", "Enable"));
                    ArgsList.SetPMode = Iniconfig.IniReadValue("MultipleFPPA", "PMode");
                }
                // The UART flag is converted without an emptiness check. Its value also decides
                // whether UartPort here and FPPA and Baudrate further down are read at all.
                ArgsList.SetUartEnable = Convert.ToBoolean(Iniconfig.IniReadValue("Uart Setting", "Enable"));
                if (ArgsList.SetUartEnable)
                    ArgsList.SetUartPort = Iniconfig.IniReadValue("Uart Setting", "UartPort");
                // Only the exact text "General" selects the general model. A missing key or any
                // other text turns it off, which enables the wake section below.
                if (Iniconfig.IniReadValue("WorkMode Setting", "WorkMode") == "General")
                    ArgsList.GeneralModel = true;
                else
                    ArgsList.GeneralModel = false;

                #region DrawSlip GUI
                // Count only switches the section on, and its content is never parsed. The loop
                // probes all 24 sections "DrawSlip TK0" to "DrawSlip TK23" and skips any without a
                // Pin, so gaps in the numbering are allowed.
                string isTK_Set = Iniconfig.IniReadValue("DrawSlip Enable", "Count");
                if (!string.IsNullOrEmpty(isTK_Set))
                {
                    for (int n = 0; n < 24; n++)
                    {
                        if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Pin")))
                        {
                            // Id is the text from index 2 up to the first space in the pin name.
                            // For "ab12 cd" the space is at index 4, so Substring(2, 2) gives "12"
                            // and Id becomes 12. A name without a space gives length -3 and
                            // throws, as does non-numeric text; the catch then ends the load with
                            // the lists partly filled.
                            SliderPin sliderPin = new SliderPin()
                            {
                                PinName = Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Pin"),
                                Sen = Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Sen"),
                                Wake = Convert.ToBoolean(Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Wake")),
                                Id = Convert.ToInt32(Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Pin").Substring(2, Iniconfig.IniReadValue("DrawSlip TK" + n.ToString(), "Pin").IndexOf(' ')-2))
                            };
                            this.DrawSlipList.Add(sliderPin);
                            // The loop breaks right after Remove because continuing a foreach over
                            // a collection that was just changed throws InvalidOperationException.
                            // It also means only the first pin with a matching name is removed.
                            foreach (var item in ArgsList.PinList)
                            {
                                if (item.PinName == sliderPin.PinName)
                                {
                                    ArgsList.PinList.Remove(item);
                                    break;
                                }
                            }
                        }
                    }
                    ArgsList.DrawSlipResolution = Iniconfig.IniReadValue("DrawSlip Argument", "Resolution");
                    ArgsList.DrawSlipLibe = Iniconfig.IniReadValue("DrawSlip Argument", "SlipLibe");
                    // An empty ForceRelease falls back to "30", while Resolution and SlipLibe
                    // above are copied as read, even when empty.
                    if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("DrawSlip Argument", "ForceRelease")))
                        ArgsList.DrawSlipForceRelease = Iniconfig.IniReadValue("DrawSlip Argument", "ForceRelease");
                    else
                        ArgsList.DrawSlipForceRelease = "30";
                }
                #endregion

                #region SlipRing GUI
                // Follows the same rules as the DrawSlip section: Count only enables it, and any
                // of the 24 numbered sections may be missing.
                string isSR_Set = Iniconfig.IniReadValue("SlipRing Enable", "Count");
                if (!string.IsNullOrEmpty(isSR_Set))
                {
                    for (int n = 0; n < 24; n++)
                    {
                        if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Pin")))
                        {
                            SliderPin sliderPin = new SliderPin()
                            {
                                PinName = Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Pin"),
                                Sen = Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Sen"),
                                Wake = Convert.ToBoolean(Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Wake")),
                                Id = Convert.ToInt32(Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Pin").Substring(2, Iniconfig.IniReadValue("SlipRing TK" + n.ToString(), "Pin").IndexOf(' ')-2))
                            };
                            // The Id derivation and the PinList removal work exactly as in the
                            // DrawSlip section.
                            this.SlipRingList.Add(sliderPin);
                            foreach (var item in ArgsList.PinList)
                            {
                                if (item.PinName == sliderPin.PinName)
                                {
                                    ArgsList.PinList.Remove(item);
                                    break;
                                }
                            }
                        }
                    }
                    ArgsList.SlipRingResolution = Iniconfig.IniReadValue("SlipRing Argument", "Resolution");
                    ArgsList.SlipRingLibe = Iniconfig.IniReadValue("SlipRing Argument", "SlipLibe");
                    if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("SlipRing Argument", "ForceRelease")))
                        ArgsList.SlipRingForceRelease = Iniconfig.IniReadValue("SlipRing Argument", "ForceRelease");
                    else
                        ArgsList.SlipRingForceRelease = "30";
                }
                #endregion

                #region TouchPin GUI
                string isIO_Set = Iniconfig.IniReadValue("TouchPin Enable", "Count");
                if (!string.IsNullOrEmpty(isIO_Set))
                {
                    for (int n = 0; n < 24; n++)
                    {
                        if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Pin")))
                        {
                            // Touch keys also read Modify, which draw-slip and slip-ring pins
                            // leave at false. An empty or non-boolean Modify throws like the other
                            // flags.
                            SliderPin sliderPin = new SliderPin()
                            {
                                PinName = Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Pin"),
                                Modify = Convert.ToBoolean(Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Modify")),
                                Sen = Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Sen"),
                                Wake = Convert.ToBoolean(Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Wake")),
                                Id = Convert.ToInt32(Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Pin").Substring(2, Iniconfig.IniReadValue("TouchPin TK" + n.ToString(), "Pin").IndexOf(' ')-2))
                            };
                            this.TouchPinList.Add(sliderPin);
                            foreach (var item in ArgsList.PinList)
                            {
                                if (item.PinName == sliderPin.PinName)
                                {
                                    ArgsList.PinList.Remove(item);
                                    break;
                                }
                            }
                        }
                    }
                    // The touch keys' ForceRelease comes from the "TouchPin" section itself rather
                    // than from an Argument section.
                    if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("TouchPin", "ForceRelease")))
                        ArgsList.KeyForceRelease = Iniconfig.IniReadValue("TouchPin", "ForceRelease");
                    else
                        ArgsList.KeyForceRelease = "30";
                }
                #endregion

                #region GeneralModel
                if (ArgsList.GeneralModel == false)
                {
                    ArgsList.GotoSleepTiming = Iniconfig.IniReadValue("Wake Setting", "GotoSleepTiming");
                    ArgsList.SetInterval = Iniconfig.IniReadValue("Wake Setting", "Interval");
                    // Each IO wake pin's WakePin is the key looked up in "IO Wake". A non-empty
                    // value checks the pin and copies its type as written, so "VIH" can appear
                    // here even though the command only produces "VIL". Pins without a value keep
                    // their previous IsChecked and WakeType.
                    foreach (var item in ArgsList.IoWakeLists)
                    {
                        if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("IO Wake", item.WakePin)))
                        {
                            item.IsChecked = true;
                            item.WakeType = Iniconfig.IniReadValue("IO Wake", item.WakePin);
                        }
                    }
                }
                #endregion
                #region General Setting
                // These values are copied as read, even when empty; only CsMode and ScanBusyMode
                // below get fallbacks ("ByPass" and "2").
                ArgsList.SetSourceClk = Iniconfig.IniReadValue("General Setting", "TKSourceClk");
                ArgsList.SetVRef = Iniconfig.IniReadValue("General Setting", "TKVRef");
                ArgsList.SetDisCharge = Iniconfig.IniReadValue("General Setting", "TKDisCharge");
                ArgsList.SystemClock = Iniconfig.IniReadValue("General Setting", "SystemClock");
                ArgsList.SetSmoothRank = Iniconfig.IniReadValue("General Setting", "SmoothRank");
                ArgsList.SetShakeRang = Iniconfig.IniReadValue("General Setting", "DitheringRank");
                ArgsList.SetCsPin = Iniconfig.IniReadValue("General Setting", "CsPin");
                if (string.IsNullOrEmpty(Iniconfig.IniReadValue("General Setting", "CsMode")))
                    ArgsList.SetCsMode = "ByPass";
                else
                    ArgsList.SetCsMode = Iniconfig.IniReadValue("General Setting", "CsMode");
                if (!string.IsNullOrEmpty(Iniconfig.IniReadValue("General Setting", "ScanBusyMode")))
                    ArgsList.SetScanBusyMode = Iniconfig.IniReadValue("General Setting", "ScanBusyMode");
                else
                    ArgsList.SetScanBusyMode = "2";
                // FPPA and Baudrate are read only when UART is enabled, so with UART off they keep
                // their previous values.
                if (ArgsList.SetUartEnable)
                {
                    ArgsList.UartFPPA = Iniconfig.IniReadValue("Uart Setting", "FPPA");
                    ArgsList.BaudRate = Iniconfig.IniReadValue("Uart Setting", "Baudrate");
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Shows only the exception message. Everything read before the failure stays
                // applied, because nothing is rolled back.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
