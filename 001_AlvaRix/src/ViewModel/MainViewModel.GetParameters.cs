/*
 * Loads a project configuration INI file into view model state: MainViewModel properties such as
 * ProjectName, SetChip and SetPack, the shared ArgumentList settings object, and TouchPinItemList.
 * The file first gets a version warning and a project-type check. Then the pin list is cleared and
 * the chip and package are selected. Sections are read in a fixed order: multi-FPPA, T_Watch, work
 * mode, CS, up to 24 touch pins, wake, slider, and finally a chip-specific block of register and
 * anti-noise settings. Which keys are read depends on SetChip, so the chip must be set before the
 * rest. A missing key may keep the previous value, fall back to a literal default, or reset a
 * flag, depending on the setting.
 */
using AutoUpdaterDotNET;
using AlvaRix.Common;
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// The path goes straight to IniFiles, and every read below uses that one instance by
        /// section and key. Problems are reported only through message boxes or exceptions.
        /// Convert.ToBoolean and Convert.ToInt32 throw FormatException on text they cannot parse,
        /// and any properties already assigned stay changed.
        /// </summary>
        private void GetParameters(string path)
        {
            IniFiles iniFiles = new IniFiles(path);

            // A version mismatch only warns: the OK/Cancel result of the box is discarded and
            // loading continues either way.
            if (iniFiles.IniReadValue("Summary", "Version") != AlvaRixVersion)
            {
                // App.SetZh_cn picks Chinese or English text for each message box in this method.
                if (App.SetZh_cn )
                {
                    System.Windows.MessageBox.Show("配置文件版本与当前程序版本不同，请注意新版本参数差异！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                }
                else
                {
                    System.Windows.MessageBox.Show("The configuration file version is different from the current program version, please note the parameter differences in the new version !", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
                }
            }
            // A file whose ProjectType/Type is not exactly "TouchKey" (case-sensitive comparison)
            // is rejected before anything is cleared, so the current pins and settings stay as
            // they were.
            if (iniFiles.IniReadValue("ProjectType", "Type") != "TouchKey")
            {
                if (App.SetZh_cn)
                {
                    System.Windows.MessageBox.Show("配置文件无效！", "提示：", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation);
                }
                else
                {
                    System.Windows.MessageBox.Show("Invalid configuration file !", "Message:", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation);
                }
                return;
            }


            // From here the load is committed: the touch pin list and the IO wake list are
            // emptied. Any IO wake entries the later IO Wake loop visits must therefore have been
            // added after this point.
            TouchPinItemList.Clear();
            ArgumentList.IoWakeLists.Clear();
            ProjectName = iniFiles.IniReadValue("Project", "Name");
            // SetChip is assigned before SelectChipFunction and SetPack before SelectPackFunction,
            // so each call runs after its property holds the value just read. Every later chip
            // test in this method compares against this SetChip string.
            SetChip = iniFiles.IniReadValue("ChipModel Setting", "Name");
            SelectChipFunction(null);

            SetPack  = iniFiles.IniReadValue("ChipModel Setting", "Package");
            SelectPackFunction(null);


            // When Enable is missing or empty, both SetMultiPro and SetPMode keep whatever values
            // they had before this load. PMode is only read together with a non-empty Enable.
            if (!String.IsNullOrEmpty(iniFiles.IniReadValue("MultipleFPPA", "Enable")))
            {
                ArgumentList.SetMultiPro = Convert.ToBoolean(iniFiles.IniReadValue("MultipleFPPA", "Enable"));
                ArgumentList.SetPMode = iniFiles.IniReadValue("MultipleFPPA", "PMode");
            }



            // Unlike MultipleFPPA, this Enable value goes straight to Convert.ToBoolean. That call
            // accepts only true or false in any letter case (null gives false) and throws on
            // anything else, including an empty string.
            if (Convert.ToBoolean(iniFiles.IniReadValue("T_Watch Setting", "Enable")))
            {
                ArgumentList.SetTWatch = true;
                // OnBoardDebug is read only for PMS160; for other chips ArgumentList.OnBoardDebug
                // keeps its previous value.
                if (SetChip == "PMS160")
                {
                    if (Convert.ToBoolean(iniFiles.IniReadValue("T_Watch Setting", "OnBoardDebug")))
                    {
                        ArgumentList.OnBoardDebug = true;
                    }
                    else
                    {
                        ArgumentList.OnBoardDebug = false;

                    }
                }
                // WakeModel and WakeTWatchPin are read only while T_Watch is enabled; when it is
                // disabled they keep their old values.
                ArgumentList.SetTWatchWakeModel = iniFiles.IniReadValue("T_Watch Setting", "WakeModel");
                ArgumentList.SetWakeTWatchPin = iniFiles.IniReadValue("T_Watch Setting", "WakeTWatchPin");
            }
            else
            {
                ArgumentList.SetTWatch = false;
            }


            // Only the exact text "General" selects general mode. Any other value, including a
            // missing key, sets GeneralModel false, which later causes the wake section to be
            // read.
            if (iniFiles.IniReadValue("WorkMode Setting", "WorkMode") == "General")
            {
                ArgumentList.GeneralModel = true;
            }
            else
            {
                ArgumentList.GeneralModel = false;
            }


            // The CS pin is read for every chip except PMS160, and the CS mode only for PMS161,
            // PMS163 and PFC460. Fields that are not read keep their old values.
            if (SetChip != "PMS160")
            {
                ArgumentList.SetCsPin = iniFiles.IniReadValue("CS Setting", "Pin");
            }
            if (SetChip == "PMS161" || SetChip == "PMS163" || SetChip == "PFC460")
            {
                ArgumentList.SetCsMode = iniFiles.IniReadValue("CS Setting", "Mode");

            }
            // Touch pins live in sections "TouchPin TK0" to "TouchPin TK23". A section with an
            // empty Pin is skipped, so gaps in numbering are allowed. List order follows the
            // section number, not the parsed Id.
            for (int i = 0; i < 24; i++)
            {
                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin")))
                {
                    TouchPinItem touchPinItem = new TouchPinItem();

                    // This chip list includes PMS160, which uses the single Sen value; PMS160B
                    // uses Sen2 plus DFS and offset settings instead. For a chip in neither list,
                    // the item is still added and its pin removed below, carrying only default
                    // values.
                    if (SetChip == "PMS161" || SetChip == "PMS163" || SetChip == "PMS164" || SetChip == "PFC161" || SetChip == "PFC460" || SetChip == "YFC1614" || SetChip == "PMS160")
                    {
                        // Id is parsed from Pin as the text from index 2 up to the first space.
                        // For a Pin of "PA4 X" the space is at index 3, so Substring(2, 1) gives
                        // "4" and Id is 4. A Pin with no space gives a length of -3, and Substring
                        // throws ArgumentOutOfRangeException.
                        touchPinItem.Id = Convert.ToInt32(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin").Substring(2, iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin").IndexOf(' ') - 2));
                        touchPinItem.PinName = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin");
                        touchPinItem.Modify = Convert.ToBoolean(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Modify"));
                        touchPinItem.Sen = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Sen");
                        touchPinItem.Wake = Convert.ToBoolean(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Wake"));
                    }
                    else if (SetChip == "PMS160B")
                    {
                        touchPinItem.Id = Convert.ToInt32(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin").Substring(2, iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin").IndexOf(' ') - 2));
                        touchPinItem.PinName = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Pin");
                        touchPinItem.Modify = Convert.ToBoolean(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Modify"));
                        touchPinItem.Sen2 = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Sen2");
                        touchPinItem.Wake = Convert.ToBoolean(iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "Wake"));
                        touchPinItem.DfsList = ArgumentList.DfsList;
                        touchPinItem.OffestCList = ArgumentList.OffestCList;
                        touchPinItem.SetDfs = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "DFS");
                        touchPinItem.SetOffestC = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "OffestC");
                        touchPinItem.SetOffestV = iniFiles.IniReadValue("TouchPin TK" + i.ToString(), "OffestV");
                    }
                    TouchPinItemList.Add(touchPinItem);

                    // The pin is removed from ArgumentList.PinList by name. The break right after
                    // Remove leaves the foreach before the enumerator moves on over the changed
                    // collection. As a result only the first pin with that name is removed, and a
                    // name not in PinList removes nothing.
                    foreach (TouchPin item in ArgumentList.PinList)
                    {
                        if (item.PinName == touchPinItem.PinName)
                        {
                            ArgumentList.PinList.Remove(item);
                            break;
                        }
                    }

                }
            }
            // Wake settings are read only outside general mode. In general mode SetInterval,
            // WakeUpTimer and the IO wake flags keep their previous values.
            if (!ArgumentList.GeneralModel)
            {

                // Interval is read for every chip here, the wake timer only for PMS160.
                ArgumentList.SetInterval = iniFiles.IniReadValue("Wake Setting", "Interval");
                if (SetChip == "PMS160")
                {
                    ArgumentList.WakeUpTimer = iniFiles.IniReadValue("Wake Setting", "Timer");
                }

                // Each IO wake entry is looked up in the "IO Wake" section by its WakePin name. A
                // non-empty value checks the entry and becomes its WakeType; an empty one leaves
                // IsChecked as it was.
                foreach (var item in ArgumentList.IoWakeLists)
                {
                    if (!String.IsNullOrEmpty(iniFiles.IniReadValue("IO Wake", item.WakePin)))
                    {
                        item.IsChecked = true;
                        item.WakeType = iniFiles.IniReadValue("IO Wake", item.WakePin);
                    }
                }

            }







            // Slider Enable is converted without an empty check, like T_Watch. When the slider is
            // disabled only SetSlider changes; type, sensitivity and all twelve rank settings keep
            // their previous values.
            if (Convert.ToBoolean(iniFiles.IniReadValue("Slider Setting", "Enable")))
            {
                ArgumentList.SetSlider = true;
                // Only "General" sets SetSliderType true; any other Type, including an empty one,
                // sets it false.
                if (iniFiles.IniReadValue("Slider Setting", "Type") == "General")
                {
                    ArgumentList.SetSliderType = true;
                }
                else
                {
                    ArgumentList.SetSliderType = false;
                }
                ArgumentList.SetSliderSen = iniFiles.IniReadValue("Slider Setting", "Sen");


                // Key1 to Key12 follow one pattern. A non-empty key enables that rank and stores
                // its text; an empty key disables the rank but leaves its stored SetSliderRank
                // text unchanged.
                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key1")))
                {
                    ArgumentList.EnableSliderRank1 = true;
                    ArgumentList.SetSliderRank1 = iniFiles.IniReadValue("Slider Setting", "Key1");
                }
                else
                {
                    ArgumentList.EnableSliderRank1 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key2")))
                {
                    ArgumentList.EnableSliderRank2 = true;
                    ArgumentList.SetSliderRank2 = iniFiles.IniReadValue("Slider Setting", "Key2");
                }
                else
                {
                    ArgumentList.EnableSliderRank2 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key3")))
                {
                    ArgumentList.EnableSliderRank3 = true;
                    ArgumentList.SetSliderRank3 = iniFiles.IniReadValue("Slider Setting", "Key3");
                }
                else
                {
                    ArgumentList.EnableSliderRank3 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key4")))
                {
                    ArgumentList.EnableSliderRank4 = true;
                    ArgumentList.SetSliderRank4 = iniFiles.IniReadValue("Slider Setting", "Key4");
                }
                else
                {
                    ArgumentList.EnableSliderRank4 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key5")))
                {
                    ArgumentList.EnableSliderRank5 = true;
                    ArgumentList.SetSliderRank5 = iniFiles.IniReadValue("Slider Setting", "Key5");
                }
                else
                {
                    ArgumentList.EnableSliderRank5 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key6")))
                {
                    ArgumentList.EnableSliderRank6 = true;
                    ArgumentList.SetSliderRank6 = iniFiles.IniReadValue("Slider Setting", "Key6");
                }
                else
                {
                    ArgumentList.EnableSliderRank6 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key7")))
                {
                    ArgumentList.EnableSliderRank7 = true;
                    ArgumentList.SetSliderRank7 = iniFiles.IniReadValue("Slider Setting", "Key7");
                }
                else
                {
                    ArgumentList.EnableSliderRank7 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key8")))
                {
                    ArgumentList.EnableSliderRank8 = true;
                    ArgumentList.SetSliderRank8 = iniFiles.IniReadValue("Slider Setting", "Key8");
                }
                else
                {
                    ArgumentList.EnableSliderRank8 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key9")))
                {
                    ArgumentList.EnableSliderRank9 = true;
                    ArgumentList.SetSliderRank9 = iniFiles.IniReadValue("Slider Setting", "Key9");
                }
                else
                {
                    ArgumentList.EnableSliderRank9 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key10")))
                {
                    ArgumentList.EnableSliderRank10 = true;
                    ArgumentList.SetSliderRank10 = iniFiles.IniReadValue("Slider Setting", "Key10");
                }
                else
                {
                    ArgumentList.EnableSliderRank10 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key11")))
                {
                    ArgumentList.EnableSliderRank11 = true;
                    ArgumentList.SetSliderRank11 = iniFiles.IniReadValue("Slider Setting", "Key11");
                }
                else
                {
                    ArgumentList.EnableSliderRank11 = false;
                }

                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Slider Setting", "Key12")))
                {
                    ArgumentList.EnableSliderRank12 = true;
                    ArgumentList.SetSliderRank12 = iniFiles.IniReadValue("Slider Setting", "Key12");
                }
                else
                {
                    ArgumentList.EnableSliderRank12 = false;
                }

            }
            else
            {
                ArgumentList.SetSlider = false;
            }




            // Register and anti-noise settings come in three chip-specific layouts: this group,
            // PMS160 and PMS160B. PMS160 is not in this group even though it shares the single-Sen
            // pin format above. A chip in none of the three reads no register settings at all.
            if (SetChip == "PMS161" || SetChip == "PMS163" || SetChip == "PMS164" || SetChip == "PFC161" || SetChip == "PFC460" || SetChip == "YFC1614")
            {

                ArgumentList.SetSourceClk = iniFiles.IniReadValue("Touch Register Setting", "TK SourceClk");


                ArgumentList.SetVRef = iniFiles.IniReadValue("Touch Register Setting", "TK VRef");
                ArgumentList.SetDisCharge = iniFiles.IniReadValue("Touch Register Setting", "TK DisCharge");
                // Only the literal text "Null" is replaced with "32CLK"; an empty value is stored
                // as it is.
                if (ArgumentList.SetDisCharge == "Null")
                {
                    ArgumentList.SetDisCharge = "32CLK";
                }

                // DisCharge2 has no such substitution and is stored exactly as read.
                ArgumentList.SetDisCharge2 = iniFiles.IniReadValue("Touch Register Setting", "TK DisCharge2");



                // TriggerModel, SleepEnvFix and ScanMode fall back to fixed defaults when empty,
                // so files without these keys still load. The PMS160B branch reads the same keys
                // without defaults.
                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "TriggerModel")))
                {
                    ArgumentList.SetTriggerModel = "Normal";
                }
                else
                {
                    ArgumentList.SetTriggerModel = iniFiles.IniReadValue("Base AntiNoise Setting", "TriggerModel");
                }

                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "SleepEnvFix")))
                {
                    ArgumentList.SetSleepEnvFix = "Force Fix After Wakeup";
                }
                else
                {
                    ArgumentList.SetSleepEnvFix = iniFiles.IniReadValue("Base AntiNoise Setting", "SleepEnvFix");
                }

                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "ScanMode")))
                {
                    ArgumentList.SetScanMode = "Full Scan";
                }
                else
                {
                    ArgumentList.SetScanMode = iniFiles.IniReadValue("Base AntiNoise Setting", "ScanMode");
                }

                ArgumentList.SetSmoothRank = iniFiles.IniReadValue("Base AntiNoise Setting", "TK SmoothRank");
                ArgumentList.SetReleaseMargin = iniFiles.IniReadValue("Base AntiNoise Setting", "TK ReleaseMargin");


                // EnvFixEnable has no empty check here. When environment fix is on, FastRecover
                // and one fix-count value are read. When it is off, FastRecover is forced false
                // and SetEnvDwFixCnt is cleared to an empty string, while SetEnvFixCnt is left as
                // it was.
                ArgumentList.SetEnvFix =Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "EnvFixEnable"));
                if (ArgumentList.SetEnvFix)
                {
                   
                    ArgumentList.SetFastRecover = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecover"));

                    if (SetChip == "PMS161")
                    {
                        // Only PMS161 chooses the count by trigger model. If SetTriggerModel sits
                        // at index 1 of TriggerModelList, EnvFixCnt is read; otherwise EnvDwFixCnt
                        // is. A model not found in the list gives IndexOf -1 and so also reads
                        // EnvDwFixCnt.
                        if (ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) == 1)
                        {
                            ArgumentList.SetEnvFixCnt = iniFiles.IniReadValue("Base AntiNoise Setting", "EnvFixCnt");
                        }
                        else
                        {
                            ArgumentList.SetEnvDwFixCnt = iniFiles.IniReadValue("Base AntiNoise Setting", "EnvDwFixCnt");

                        }
                    }
                    else
                    {
                        ArgumentList.SetEnvDwFixCnt = iniFiles.IniReadValue("Base AntiNoise Setting", "EnvDwFixCnt");
                    }
                }
                else
                {
                    ArgumentList.SetFastRecover = false;
                    ArgumentList.SetEnvDwFixCnt = "";
                }
               

                ArgumentList.SetHighSen = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "HighSen"));
                // HighSen must hold a valid boolean, but a missing or empty TriggerAgain defaults
                // to false.
                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "TriggerAgain")))
                {
                    ArgumentList.SetTriggerAgain = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "TriggerAgain"));
                }
                else
                {
                    ArgumentList.SetTriggerAgain = false;
                }

                // EMI Enable and CS NoiseStrategy are both converted without an empty check.
                ArgumentList.SetEMI =Convert.ToBoolean(iniFiles.IniReadValue("CS NoiseStrategy Setting", "EMI Enable"));
                ArgumentList.SetNoiseStrategy = Convert.ToBoolean(iniFiles.IniReadValue("CS NoiseStrategy Setting", "CS NoiseStrategy"));
                // NoiseRef1 and NoiseRef2 are read only while the noise strategy is on. An empty
                // ref clears its flag and keeps the old SetNoiseRef text. When the strategy is
                // off, both flags and texts stay as they were.
                if (ArgumentList.SetNoiseStrategy)
                {
                    if (!String.IsNullOrEmpty(iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseRef1")))
                    {
                        ArgumentList.NoiseRef1 = true;
                        ArgumentList.SetNoiseRef1 = iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseRef1");

                    }
                    else
                    {
                        ArgumentList.NoiseRef1 = false;
                    }

                    if (!String.IsNullOrEmpty(iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseRef2")))
                    {
                        ArgumentList.NoiseRef2 = true;
                        ArgumentList.SetNoiseRef2 = iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseRef2");
                    }
                    else
                    {
                        ArgumentList.NoiseRef2 = false;

                    }
                }


                // NoiseVRef and NoiseFixCn are read whether or not the noise strategy is enabled.
                ArgumentList.SetNoiseVRef = iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseVRef");
                ArgumentList.SetNoiseFixCn = iniFiles.IniReadValue("CS NoiseStrategy Setting", "NoiseFixCn");

                // Within this group, anti-jam and extended long-touch settings exist only for
                // PMS164 and PMS161; a missing AntiJamEnable means disabled.
                if (SetChip == "PMS164" || SetChip == "PMS161")
                {
                    if (String.IsNullOrEmpty(iniFiles.IniReadValue("Anti Jam Setting", "AntiJamEnable")))
                    {
                        ArgumentList.SetAntiJamEnable = false;
                    }
                    else
                    {
                        ArgumentList.SetAntiJamEnable = Convert.ToBoolean(iniFiles.IniReadValue("Anti Jam Setting", "AntiJamEnable"));
                    }

                    if (ArgumentList.SetAntiJamEnable)
                    {
                        // The anti-jam refs reuse the NoiseRef1 and NoiseRef2 key names, but in
                        // the "Anti Jam Setting" section, and are stored in the AntiJam
                        // properties.
                        if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Anti Jam Setting", "NoiseRef1")))
                        {
                            ArgumentList.AntiJamRef1 = true;
                            ArgumentList.SetAntiJamRef1 = iniFiles.IniReadValue("Anti Jam Setting", "NoiseRef1");

                        }
                        else
                        {
                            ArgumentList.AntiJamRef1 = false;
                        }

                        if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Anti Jam Setting", "NoiseRef2")))
                        {
                            ArgumentList.AntiJamRef2 = true;
                            ArgumentList.SetAntiJamRef2 = iniFiles.IniReadValue("Anti Jam Setting", "NoiseRef2");
                        }
                        else
                        {
                            ArgumentList.AntiJamRef2 = false;

                        }

                        ArgumentList.SetCkFixSpeed = iniFiles.IniReadValue("Anti Jam Setting", "EnvRepairSpeed");
                        ArgumentList.SetAntiJamFixRatio = iniFiles.IniReadValue("Anti Jam Setting", "EnvRepairRatio");
                        ArgumentList.SetAntiJamReferenceValue = iniFiles.IniReadValue("Anti Jam Setting", "ReferJitterThreshold");

                        // Per-pin anti-jam sensitivity uses the pin name minus its last 6
                        // characters as the key, so a PinName of 10 characters yields its first 4.
                        // A PinName shorter than 6 characters makes Remove throw
                        // ArgumentOutOfRangeException. Because TouchPinItemList was rebuilt in
                        // this call, pins with no key keep the values of a newly created
                        // TouchPinItem.
                        for (int i = 0; i < TouchPinItemList.Count; i++)
                        {
                            if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Anti Jam Setting", TouchPinItemList[i].PinName.Remove(TouchPinItemList[i].PinName.Length - 6, 6))))
                            {
                                TouchPinItemList[i].AntiJamSence = true;
                                TouchPinItemList[i].SetAntiJamSence = iniFiles.IniReadValue("Anti Jam Setting", TouchPinItemList[i].PinName.Remove(TouchPinItemList[i].PinName.Length - 6, 6));
                            }

                        }
                    }


                    // A missing ExtenLongTouchEnable means disabled. The release detection rate
                    // and sensitivity are read only when it is enabled; otherwise they keep their
                    // previous values.
                    if (String.IsNullOrEmpty(iniFiles.IniReadValue("Exten Long Touch Setting", "ExtenLongTouchEnable")))
                    {
                        ArgumentList.SetExtenLongTouchReleaseEnable = false;
                    }
                    else
                    {
                        ArgumentList.SetExtenLongTouchReleaseEnable = Convert.ToBoolean(iniFiles.IniReadValue("Exten Long Touch Setting", "ExtenLongTouchEnable"));
                    }
                    if (ArgumentList.SetExtenLongTouchReleaseEnable)
                    {
                        ArgumentList.SetExtenLongTouchFixSpeed = iniFiles.IniReadValue("Exten Long Touch Setting", "AbnormalKeyReleaseDetectionRate");
                        ArgumentList.SetExtenLongTouchFixSensi = iniFiles.IniReadValue("Exten Long Touch Setting", "AbnormalKeyReleaseDetectionSen");
                    }


                }
               

            }
            else if (SetChip == "PMS160")
            {
                // PMS160 stores the shared TK SourceClk, TK SmoothRank, TK ReleaseMargin,
                // EnvFixEnable and FastRecover keys in its own SetIfc properties rather than those
                // used by the other chips. A missing Percentage Trigger means false.
                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Touch Trigger Setting", "Percentage Trigger")))
                {
                    ArgumentList.SetPercentageTrigger = Convert.ToBoolean(iniFiles.IniReadValue("Touch Trigger Setting", "Percentage Trigger"));
                }
                else
                {
                    ArgumentList.SetPercentageTrigger = false;
                }
                ArgumentList.SetIfcClock = iniFiles.IniReadValue("Touch Register Setting", "TK SourceClk");
                ArgumentList.SetIfcLdo = iniFiles.IniReadValue("Touch Register Setting", "LDO Voltage");
                ArgumentList.SetIfcCap = iniFiles.IniReadValue("Touch Register Setting", "RefCapCoefficient");

                // An empty IFC Bits defaults to "15bit" and an empty IFC Ajust to "Enable".
                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Touch Register Setting", "IFC Bits")))
                {
                    ArgumentList.SetIfcResolution = "15bit";
                }
                else
                {
                    ArgumentList.SetIfcResolution = iniFiles.IniReadValue("Touch Register Setting", "IFC Bits");

                }

                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Touch Register Setting", "IFC Ajust")))
                {
                    ArgumentList.SetIfcAjust = "Enable";
                }
                else
                {
                    ArgumentList.SetIfcAjust = iniFiles.IniReadValue("Touch Register Setting", "IFC Ajust");

                }

                // Exactly "Mode 0" reads the pulse scalar and pulse limit. Any other mode,
                // including an empty one, reads the reading time instead, and the settings of the
                // unused mode are left unchanged.
                ArgumentList.SetIfcMode = iniFiles.IniReadValue("Touch Register Setting", "IFC Model");
                if (ArgumentList.SetIfcMode == "Mode 0")
                {
                    ArgumentList.SetIfcScalar = iniFiles.IniReadValue("Touch Register Setting", "IFC PulseScalar");
                    ArgumentList.SetIfcCount = iniFiles.IniReadValue("Touch Register Setting", "IFC PulseLimit");
                }
                else
                {
                    ArgumentList.SetIfcTiming = iniFiles.IniReadValue("Touch Register Setting", "IFC ReadingTime");
                }

                ArgumentList.SetIfcSmoothRank = iniFiles.IniReadValue("Base AntiNoise Setting", "TK SmoothRank");
                ArgumentList.SetIfcReleaseMargin = iniFiles.IniReadValue("Base AntiNoise Setting", "TK ReleaseMargin");


                // EnvFixEnable is converted without an empty check here too.
                ArgumentList.SetIfcEnvFix =Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "EnvFixEnable"));
                // Unlike the PMS160B branch, an empty FastRecover leaves SetIfcFastRecover
                // unchanged instead of setting it false.
                if (!String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecover")))
                {
                    ArgumentList.SetIfcFastRecover = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecover"));
                }

                // The repair counts default to 3 (fast recover), 5 (free touch) and 10 (busy
                // touch) when empty. When environment fix is off, none of the counts or speeds
                // below are read or reset.
                if (ArgumentList.SetIfcEnvFix)
                {
                    if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecoverCount")))
                    {
                        ArgumentList.SetIfcFastRecoverCount = "3";
                    }
                    else
                    {
                        ArgumentList.SetIfcFastRecoverCount = iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecoverCount");
                    }

                    if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "FreeTouchEnvRepairCount")))
                    {
                        ArgumentList.SetIfcEnvFixCountFree = "5";
                    }
                    else
                    {
                        ArgumentList.SetIfcEnvFixCountFree = iniFiles.IniReadValue("Base AntiNoise Setting", "FreeTouchEnvRepairCount");
                    }

                    if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "BusyTouchEnvRepairCount")))
                    {
                        ArgumentList.SetIfcEnvFixCountBusy = "10";
                    }
                    else
                    {
                        ArgumentList.SetIfcEnvFixCountBusy = iniFiles.IniReadValue("Base AntiNoise Setting", "BusyTouchEnvRepairCount");

                    }


                    // Each repair speed is checked after reading: an empty value, or one longer
                    // than two characters, is replaced with "6". For example "12" is kept but
                    // "120" becomes "6". Only length is checked, so any two characters pass.
                    ArgumentList.SetIfcEnvFixSpeedFree = iniFiles.IniReadValue("Base AntiNoise Setting", "FreeTouchEnvRepairSpeed");
                    if (String.IsNullOrEmpty(ArgumentList.SetIfcEnvFixSpeedFree) || ArgumentList.SetIfcEnvFixSpeedFree.Length > 2)
                    {
                        ArgumentList.SetIfcEnvFixSpeedFree = "6";
                    }
                    ArgumentList.SetIfcEnvFixSpeedBusy = iniFiles.IniReadValue("Base AntiNoise Setting", "BusyTouchEnvRepairSpeed");
                    if (String.IsNullOrEmpty(ArgumentList.SetIfcEnvFixSpeedBusy) || ArgumentList.SetIfcEnvFixSpeedBusy.Length > 2)
                    {
                        ArgumentList.SetIfcEnvFixSpeedBusy = "6";
                    }
                }


            }
            else if (SetChip == "PMS160B")
            {
                // PMS160B reads its TCH register keys and the base anti-noise strings with no
                // fallback defaults, unlike the first chip group. Whatever IniReadValue returns
                // for a missing key is stored directly.
                ArgumentList.SetTchLdo = iniFiles.IniReadValue("Touch Register Setting", "TCH LDO");
                ArgumentList.SetTchBits = iniFiles.IniReadValue("Touch Register Setting", "TCH Bits");
                ArgumentList.SetTchClk = iniFiles.IniReadValue("Touch Register Setting", "TCH Clock");
                ArgumentList.SetTchFreq = iniFiles.IniReadValue("Touch Register Setting", "TCH Freq");

                ArgumentList.SetTriggerModel = iniFiles.IniReadValue("Base AntiNoise Setting", "TriggerModel");
                ArgumentList.SetSleepEnvFix = iniFiles.IniReadValue("Base AntiNoise Setting", "SleepEnvFix");
                ArgumentList.SetScanMode = iniFiles.IniReadValue("Base AntiNoise Setting", "ScanMode");
                ArgumentList.SetSmoothRank = iniFiles.IniReadValue("Base AntiNoise Setting", "TK SmoothRank");
                ArgumentList.SetReleaseMargin = iniFiles.IniReadValue("Base AntiNoise Setting", "TK ReleaseMargin");



                // An empty EnvFixEnable sets SetEnvFix false and returns early. Since this is the
                // last step of the method, the return only skips reading FastRecover and
                // EnvDwFixCnt, which keep their previous values.
                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "EnvFixEnable")))
                {
                    ArgumentList.SetEnvFix = false;

                    return;
                }
                else
                {
                    ArgumentList.SetEnvFix = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "EnvFixEnable"));
                }

                if (String.IsNullOrEmpty(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecover")))
                {
                    ArgumentList.SetFastRecover = false;
                }
                else
                {
                    ArgumentList.SetFastRecover = Convert.ToBoolean(iniFiles.IniReadValue("Base AntiNoise Setting", "FastRecover"));
                }

                // EnvDwFixCnt is read even when SetEnvFix is false; unlike the first chip group,
                // it is not cleared in that case.
                ArgumentList.SetEnvDwFixCnt = iniFiles.IniReadValue("Base AntiNoise Setting", "EnvDwFixCnt");


            }





        }





    }
}
