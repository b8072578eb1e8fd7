/*
 * Writes the current project settings into an INI file at a given path as section, key and value
 * triples, drawing on this view model's properties, the shared ArgumentList values and the touch
 * pin list. A few sections are written for every chip. Most of the rest depend on the exact chip
 * name in SetChip and on feature flags, so a disabled feature usually leaves only its Enable key
 * or nothing at all. A chip name outside the three chip groups near the end gets no register,
 * anti-noise or ProjectType sections. Any exception stops the remaining writes and is shown in a
 * message box instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Linq.Expressions;
using System.Threading;
using System.Xml.Serialization;
using AlvaRix.Common;
using AutoUpdaterDotNET;
using AlvaRix.Model;
using Microsoft.Win32;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region Property

        /// <summary>
        /// Every write goes through one IniFiles instance, in a fixed order: summary, project,
        /// chip, optional features, touch pins, wake, slider, and then one chip-specific block. All
        /// chip tests are plain string equality on SetChip. For example, "PMS160" and "PMS160B" are
        /// different chips and take different branches.
        /// </summary>
        private void SetParameters(string path)
        {
            // The path is given to IniFiles once here. Each IniWriteValue call below names only a
            // section, a key and a string value.
            IniFiles ini = new IniFiles(path);

            // 写ini
            try
            {
                // summary
                ini.IniWriteValue("Summary", "Version", this.AlvaRixVersion);
                // DateTime.Now.ToString() uses the current culture's default format, so the text
                // stored under this key differs between machines with different regional settings.
                ini.IniWriteValue("Summary", "Data", DateTime.Now.ToString());

                // project
                ini.IniWriteValue("Project", "Name", this.ProjectName);
                // Name and path are stored exactly as the properties hold them.
                ini.IniWriteValue("Project", "Path", this.ProjectPath);

                // model setting
                ini.IniWriteValue("ChipModel Setting", "Name", this.SetChip);
                // The chip name written here is the same SetChip value that decides the chip
                // branches further down.
                ini.IniWriteValue("ChipModel Setting", "Package", this.SetPack);

                // multipro setting
                if (ArgumentList.SetMultiPro)
                {
                    // This block runs only when the flag is true, so Enable is written as "True".
                    // When the flag is false, the MultipleFPPA section is not written at all.
                    ini.IniWriteValue("MultipleFPPA", "Enable", ArgumentList.SetMultiPro.ToString());
                    ini.IniWriteValue("MultipleFPPA", "PMode", ArgumentList.SetPMode);
                }

                // twatch switch
                if (ArgumentList.SetTWatch)
                {
                    // bool.ToString() gives "True" in this branch. The else branch writes "False"
                    // with no other T_Watch keys.
                    ini.IniWriteValue("T_Watch Setting", "Enable", ArgumentList.SetTWatch.ToString());
                    // OnBoardDebug is stored only for the PMS160 chip, even though the watch
                    // feature is enabled for every chip here.
                    if (this.SetChip == "PMS160")
                    {
                        ini.IniWriteValue("T_Watch Setting", "OnBoardDebug", ArgumentList.OnBoardDebug.ToString());
                    }
                    // Wake model and wake pin are stored only while the watch feature is on.
                    ini.IniWriteValue("T_Watch Setting", "WakeModel", ArgumentList.SetTWatchWakeModel);
                    ini.IniWriteValue("T_Watch Setting", "WakeTWatchPin", ArgumentList.SetWakeTWatchPin);
                }
                else
                {
                    // When the feature is off, a reader finds Enable = False and none of the wake
                    // keys.
                    ini.IniWriteValue("T_Watch Setting", "Enable", ArgumentList.SetTWatch.ToString());
                }

                // workmode
                if (ArgumentList.GeneralModel)
                {
                    // One boolean decides between the two names: true writes "General" and false
                    // writes "PowerSaving".
                    ini.IniWriteValue("WorkMode Setting", "WorkMode", "General");
                }
                else
                {
                    // Any state other than GeneralModel is stored as PowerSaving.
                    ini.IniWriteValue("WorkMode Setting", "WorkMode", "PowerSaving");
                }

                // CS Setting
                if (this.SetChip != "PMS160")
                {
                    // The CS pin is written for every chip except PMS160, including chips outside
                    // the known groups.
                    ini.IniWriteValue("CS Setting", "Pin", ArgumentList.SetCsPin);
                }
                if (this.SetChip == "PMS161" || this.SetChip == "PMS163" || this.SetChip == "PFC460")
                {
                    // The CS mode is kept only for these three chips. For example, PMS164 gets a
                    // CS pin but no CS mode.
                    ini.IniWriteValue("CS Setting", "Mode", ArgumentList.SetCsMode);
                }

                // touchpin
                if (TouchPinItemList.Count > 0)
                {
                    // Each pin gets its own section named "TouchPin " plus its PinName with the
                    // last six characters removed. A 10-character PinName keeps its first 4
                    // characters. A PinName shorter than six characters makes Remove throw, which
                    // jumps to the catch and skips every later key. Two pins whose names match
                    // apart from those last six characters produce the same section name.
                    for (int i = 0; i < TouchPinItemList.Count; i++)
                    {
                        // touch pin
                        ini.IniWriteValue(
                            string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)), 
                            "Pin", this.TouchPinItemList[i].PinName);

                        // modify
                        ini.IniWriteValue(
                            string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)), 
                            "Modify", this.TouchPinItemList[i].Modify.ToString());
                        
                        // sen
                        if (SetChip == "PMS161" || SetChip == "PMS163" || SetChip == "PMS164" || SetChip == "PFC161" 
                            || SetChip == "PFC460" || SetChip == "YFC1614" || SetChip == "PMS160")
                        {
                            // Sen is written for this list of chips, which includes PMS160 but not
                            // PMS160B.
                            ini.IniWriteValue(
                                string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)), 
                                "Sen", this.TouchPinItemList[i].Sen);
                        }
                        else if (this.SetChip == "PMS160B")
                        {
                                // PMS160B uses the separate Sen2 property instead. Chips in
                                // neither list get no sensitivity key for the pin.
                                ini.IniWriteValue(
                                string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)),
                                "Sen2", this.TouchPinItemList[i].Sen2);
                        }

                        // dfs, offect
                        if (this.SetChip == "PMS160B")
                        {
                            // DFS and the two offset values are per-pin keys used only for
                            // PMS160B. The key names are spelled as written because readers of the
                            // file must match them exactly.
                            ini.IniWriteValue(
                              string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)),
                              "DFS", this.TouchPinItemList[i].SetDfs);

                            // The value comes from SetOffestC and is stored under the key OffestC.
                            ini.IniWriteValue(
                              string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)),
                              "OffestC", this.TouchPinItemList[i].SetOffestC);

                            // The value comes from SetOffestV and is stored under the key OffestV.
                            ini.IniWriteValue(
                              string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)),
                              "OffestV", this.TouchPinItemList[i].SetOffestV);
                        }

                        // wake
                        ini.IniWriteValue(
                            string.Concat("TouchPin ", this.TouchPinItemList[i].PinName.Remove(this.TouchPinItemList[i].PinName.Length - 6, 6)), 
                            "Wake", this.TouchPinItemList[i].Wake.ToString());
                    }
                }

                // wake setting
                ini.IniWriteValue("Wake Setting", "Interval", ArgumentList.SetInterval);

                // The wake Interval above is written for every chip. Timer is added only for
                // PMS160.
                if (this.SetChip == "PMS160")
                {
                    ini.IniWriteValue("Wake Setting", "Timer", ArgumentList.WakeUpTimer);
                }

                //io wake
                if (ArgumentList.IoWakeLists.Count > 0)
                {
                    // Only checked entries are saved, in the "IO Wake" section. The pin name is
                    // the key and the wake type is the value, so unchecked pins leave no key. Two
                    // checked entries with the same WakePin use the same key.
                    for (int i = 0; i < ArgumentList.IoWakeLists.Count; i++)
                    {
                        // IsChecked is the only filter. WakePin and WakeType are passed on
                        // unchanged.
                        if (ArgumentList.IoWakeLists[i].IsChecked)
                        {
                            // Both strings go straight to the file, so an empty WakePin would
                            // become an empty key name.
                            ini.IniWriteValue(
                                "IO Wake", ArgumentList.IoWakeLists[i].WakePin, ArgumentList.IoWakeLists[i].WakeType);
                        }
                    }
                }

                // slider
                if (ArgumentList.SetSlider)
                {
                    // Inside this branch the flag is true, so Enable is written as "True". The
                    // other slider keys follow only here.
                    ini.IniWriteValue(
                        "Slider Setting", "Enable", ArgumentList.SetSlider.ToString());

                    // SetSliderType chooses the stored name: true writes "General" and false
                    // writes "Direction".
                    if (ArgumentList.SetSliderType)
                    {
                        // The string "General" matches the WorkMode wording but belongs to a
                        // different section.
                        ini.IniWriteValue(
                           "Slider Setting", "Type", "General");
                    }
                    else
                    {
                        // Every slider that is not the General type is saved as Direction.
                        ini.IniWriteValue(
                            "Slider Setting", "Type", "Direction");
                    }

                    // The slider sensitivity is written whenever the slider is enabled, whatever
                    // its type.
                    ini.IniWriteValue(
                        "Slider Setting", "Sen", ArgumentList.SetSliderSen);

                    // Key1 to Key12 are each written only when their own EnableSliderRankN flag is
                    // set, so the numbering can have gaps. With ranks 1 and 3 enabled, the section
                    // holds Key1 and Key3 and no Key2.
                    if (ArgumentList.EnableSliderRank1)
                    {
                        ini.IniWriteValue("Slider Setting", "Key1", ArgumentList.SetSliderRank1);
                    }

                    // This key depends on EnableSliderRank2 alone and not on Key1 being present.
                    if (ArgumentList.EnableSliderRank2)
                    {
                        ini.IniWriteValue("Slider Setting", "Key2", ArgumentList.SetSliderRank2);
                    }

                    // This rank check works the same way as the others.
                    if (ArgumentList.EnableSliderRank3)
                    {
                        ini.IniWriteValue("Slider Setting", "Key3", ArgumentList.SetSliderRank3);
                    }

                    // This is the fourth of the twelve independent rank checks.
                    if (ArgumentList.EnableSliderRank4)
                    {
                        ini.IniWriteValue("Slider Setting", "Key4", ArgumentList.SetSliderRank4);
                    }

                    // This is the fifth rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank5)
                    {
                        ini.IniWriteValue("Slider Setting", "Key5", ArgumentList.SetSliderRank5);
                    }

                    // This is the sixth rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank6)
                    {
                        ini.IniWriteValue("Slider Setting", "Key6", ArgumentList.SetSliderRank6);
                    }

                    // This is the seventh rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank7)
                    {
                        ini.IniWriteValue("Slider Setting", "Key7", ArgumentList.SetSliderRank7);
                    }

                    // This is the eighth rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank8)
                    {
                        ini.IniWriteValue("Slider Setting", "Key8", ArgumentList.SetSliderRank8);
                    }

                    // This is the ninth rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank9)
                    {
                        ini.IniWriteValue("Slider Setting", "Key9", ArgumentList.SetSliderRank9);
                    }

                    // This is the tenth rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank10)
                    {
                        ini.IniWriteValue("Slider Setting", "Key10", ArgumentList.SetSliderRank10);
                    }

                    // This is the eleventh rank and is independent of the others.
                    if (ArgumentList.EnableSliderRank11)
                    {
                        ini.IniWriteValue("Slider Setting", "Key11", ArgumentList.SetSliderRank11);
                    }

                    // Twelve is the last rank the method writes. Any further ranks are not saved.
                    if (ArgumentList.EnableSliderRank12)
                    {
                        ini.IniWriteValue("Slider Setting", "Key12", ArgumentList.SetSliderRank12);
                    }

                }
                else
                {
                    // A disabled slider leaves only Enable = False, so readers must not expect
                    // Type or Sen.
                    ini.IniWriteValue(
                        "Slider Setting", "Enable", ArgumentList.SetSlider.ToString());
                }
                
                // PMS161 PMS163 PMS164 PFC161 PFC460 YFC1614 register setting
                if (this.SetChip == "PMS161" || this.SetChip == "PMS163" ||
                    this.SetChip == "PMS164" || this.SetChip == "PFC161" || SetChip == "PFC460" || SetChip == "YFC1614")
                {
                    // This is the first chip group, and it ends with ProjectType = TouchKey. The
                    // four register values come straight from ArgumentList strings.
                    ini.IniWriteValue(
                        "Touch Register Setting", "TK SourceClk", ArgumentList.SetSourceClk);
                    // The VRef setting is stored under the key "TK VRef".
                    ini.IniWriteValue(
                        "Touch Register Setting", "TK VRef", ArgumentList.SetVRef);
                    // Two discharge settings are stored under separate keys.
                    ini.IniWriteValue(
                        "Touch Register Setting", "TK DisCharge", ArgumentList.SetDisCharge);
                    // This is the second discharge setting, kept separate from the first.
                    ini.IniWriteValue(
                        "Touch Register Setting", "TK DisCharge2", ArgumentList.SetDisCharge2);

                    // PMS160B reads the same ArgumentList properties into the same five keys
                    // further down.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TriggerModel", ArgumentList.SetTriggerModel);
                    // The sleep environment fix value is written without any condition in this
                    // group.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "SleepEnvFix", ArgumentList.SetSleepEnvFix);
                    // The scan mode is also written without any condition.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "ScanMode", ArgumentList.SetScanMode);
                    // PMS160 uses the same key name but fills it from SetIfcSmoothRank.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK SmoothRank", ArgumentList.SetSmoothRank);
                    // The release margin is written under "TK ReleaseMargin" in this group.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK ReleaseMargin", ArgumentList.SetReleaseMargin);

                    // EnvFixEnable is always written in this group. FastRecover and the fix count
                    // follow only when it is true.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "EnvFixEnable", ArgumentList.SetEnvFix.ToString());
                    // With the environment fix off, neither FastRecover nor any fix count reaches
                    // the file.
                    if (ArgumentList.SetEnvFix)
                    {
                        // Here FastRecover depends on the environment fix, unlike in the PMS160
                        // branch.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "FastRecover", ArgumentList.SetFastRecover.ToString());

                        // The key depends on chip and trigger model. Only PMS161 with the trigger
                        // model at index 1 of TriggerModelList writes EnvFixCnt. Every other case,
                        // including a model not found in the list (IndexOf returns -1), writes
                        // EnvDwFixCnt.
                        if (SetChip == "PMS161" && ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) == 1)
                        {
                            // Only this case stores SetEnvFixCnt.
                            ini.IniWriteValue(
                                "Base AntiNoise Setting", "EnvFixCnt", ArgumentList.SetEnvFixCnt);
                        }
                        else
                        {
                            // The downward count is the default for every other chip and trigger
                            // model combination in this group.
                            ini.IniWriteValue(
                                "Base AntiNoise Setting", "EnvDwFixCnt", ArgumentList.SetEnvDwFixCnt);
                        }
                    }

                    // HighSen and TriggerAgain are stored as "True" or "False" whatever the
                    // environment fix setting is.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "HighSen", ArgumentList.SetHighSen.ToString());
                    // The trigger-again flag is stored as "True" or "False".
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TriggerAgain", ArgumentList.SetTriggerAgain.ToString());

                    // The EMI flag is written unconditionally in this group.
                    ini.IniWriteValue(
                        "CS NoiseStrategy Setting", "EMI Enable", ArgumentList.SetEMI.ToString());
                    // The strategy flag is always written. Its two reference values depend on it
                    // below.
                    ini.IniWriteValue(
                        "CS NoiseStrategy Setting", "CS NoiseStrategy", ArgumentList.SetNoiseStrategy.ToString());
                    // Each reference is written only when the strategy is on and its own flag is
                    // set, so either key can be missing.
                    if (ArgumentList.SetNoiseStrategy)
                    {
                        // The first noise reference is written only when its flag is set.
                        if (ArgumentList.NoiseRef1)
                        {
                            // The value is the text held in SetNoiseRef1.
                            ini.IniWriteValue("CS NoiseStrategy Setting", "NoiseRef1", ArgumentList.SetNoiseRef1);
                        }
                        // The second noise reference is checked independently of the first.
                        if (ArgumentList.NoiseRef2)
                        {
                            // The value is the text held in SetNoiseRef2.
                            ini.IniWriteValue("CS NoiseStrategy Setting", "NoiseRef2", ArgumentList.SetNoiseRef2);
                        }
                    }
                    // NoiseVRef and NoiseFixCn are written even when the noise strategy is off.
                    ini.IniWriteValue(
                        "CS NoiseStrategy Setting", "NoiseVRef", ArgumentList.SetNoiseVRef);
                    // The noise fix count is stored under the key "NoiseFixCn".
                    ini.IniWriteValue(
                        "CS NoiseStrategy Setting", "NoiseFixCn", ArgumentList.SetNoiseFixCn);

                    // only for pms161 pms164
                    if (SetChip == "PMS164" || SetChip == "PMS161")
                    {
                        // anti-jam setting
                        ini.IniWriteValue(
                            "Anti Jam Setting", "AntiJamEnable", ArgumentList.SetAntiJamEnable.ToString());
                        // Only AntiJamEnable is written when anti-jam is off. The references,
                        // repair settings and per-pin values follow only when it is on.
                        if (ArgumentList.SetAntiJamEnable)
                        {
                            // These reuse the key names NoiseRef1 and NoiseRef2, but in the Anti
                            // Jam section, so they do not overwrite the CS noise strategy keys.
                            if (ArgumentList.AntiJamRef1)
                            {
                                // The value comes from SetAntiJamRef1.
                                ini.IniWriteValue("Anti Jam Setting", "NoiseRef1", ArgumentList.SetAntiJamRef1);
                            }
                            // The second anti-jam reference is checked on its own flag.
                            if (ArgumentList.AntiJamRef2)
                            {
                                // The value comes from SetAntiJamRef2.
                                ini.IniWriteValue("Anti Jam Setting", "NoiseRef2", ArgumentList.SetAntiJamRef2);
                            }
                            // The property SetCkFixSpeed is stored under the key EnvRepairSpeed.
                            ini.IniWriteValue(
                                "Anti Jam Setting", "EnvRepairSpeed", ArgumentList.SetCkFixSpeed);
                            // The repair ratio is stored under the key EnvRepairRatio.
                            ini.IniWriteValue(
                                "Anti Jam Setting", "EnvRepairRatio", ArgumentList.SetAntiJamFixRatio);
                            // The reference value is stored under the key ReferJitterThreshold.
                            ini.IniWriteValue(
                                "Anti Jam Setting", "ReferJitterThreshold", ArgumentList.SetAntiJamReferenceValue);

                            // Per-pin anti-jam values go into the shared Anti Jam section, with
                            // the trimmed pin name as key, and only for pins with AntiJamSence
                            // set. The same six-character trim as the pin sections applies, and it
                            // throws in the same way on short names.
                            for (int i = 0; i < TouchPinItemList.Count; i++)
                            {
                                // Pins without the flag get no anti-jam key.
                                if (TouchPinItemList[i].AntiJamSence)
                                {
                                    // The key is the trimmed pin name, so it matches the suffix of
                                    // that pin's TouchPin section.
                                    ini.IniWriteValue(
                                        "Anti Jam Setting",
                                        TouchPinItemList[i].PinName.Remove(TouchPinItemList[i].PinName.Length - 6, 6),
                                        TouchPinItemList[i].SetAntiJamSence);
                                }
                            }
                        }

                        // longtouch enable
                        ini.IniWriteValue(
                            "Exten Long Touch Setting", "ExtenLongTouchEnable", ArgumentList.SetExtenLongTouchReleaseEnable.ToString());
                        // The detection rate and sensitivity follow only when the long-touch
                        // release option is on.
                        if (ArgumentList.SetExtenLongTouchReleaseEnable)
                        {
                            // The property SetExtenLongTouchFixSpeed is stored as
                            // AbnormalKeyReleaseDetectionRate.
                            ini.IniWriteValue(
                                "Exten Long Touch Setting", "AbnormalKeyReleaseDetectionRate", ArgumentList.SetExtenLongTouchFixSpeed);
                            // The property SetExtenLongTouchFixSensi is stored as
                            // AbnormalKeyReleaseDetectionSen.
                            ini.IniWriteValue(
                                "Exten Long Touch Setting", "AbnormalKeyReleaseDetectionSen", ArgumentList.SetExtenLongTouchFixSensi);
                        }
                    }

                    // type
                    ini.IniWriteValue(
                        "ProjectType", "Type", "TouchKey");
                }
                else if (this.SetChip == "PMS160")
                {
                    // ifc setting
                    ini.IniWriteValue("Touch Trigger Setting", 
                        "Percentage Trigger", ArgumentList.SetPercentageTrigger.ToString());
                    // PMS160 reuses the key "TK SourceClk" but fills it from the IFC clock
                    // property instead of SetSourceClk.
                    ini.IniWriteValue(
                      "Touch Register Setting", "TK SourceClk", ArgumentList.SetIfcClock);
                    // The IFC LDO value is stored under "LDO Voltage".
                    ini.IniWriteValue(
                       "Touch Register Setting", "LDO Voltage", ArgumentList.SetIfcLdo);
                    // The reference capacitor setting is stored under "RefCapCoefficient".
                    ini.IniWriteValue(
                       "Touch Register Setting", "RefCapCoefficient", ArgumentList.SetIfcCap);
                    // The resolution is stored under the key "IFC Bits".
                    ini.IniWriteValue(
                       "Touch Register Setting", "IFC Bits", ArgumentList.SetIfcResolution);
                    // The adjust value is stored under the key "IFC Ajust".
                    ini.IniWriteValue(
                       "Touch Register Setting", "IFC Ajust", ArgumentList.SetIfcAjust);
                    // The mode string is stored here and then selects which timing keys follow.
                    ini.IniWriteValue(
                       "Touch Register Setting", "IFC Model", ArgumentList.SetIfcMode);
                    // The choice depends on the mode's position in IfcModeList. Index 0 writes the
                    // pulse scalar and limit. Any other index, including -1 for a mode missing
                    // from the list, writes ReadingTime instead.
                    if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 0)
                    {
                        // This branch runs only for index 0 and stores the pulse scalar.
                        ini.IniWriteValue(
                          "Touch Register Setting", "IFC PulseScalar", ArgumentList.SetIfcScalar);
                        // The pulse limit comes from SetIfcCount.
                        ini.IniWriteValue(
                          "Touch Register Setting", "IFC PulseLimit", ArgumentList.SetIfcCount);
                    }
                    else
                    {
                        // Every mode other than the first stores a reading time instead of pulse
                        // values.
                        ini.IniWriteValue(
                          "Touch Register Setting", "IFC ReadingTime", ArgumentList.SetIfcTiming);
                    }
                    // MultiWriteEnable is always written. The max count and checksum keys follow
                    // only when it is true.
                    ini.IniWriteValue(
                      "Multi Write Paras Setting", "MultiWriteEnable", ArgumentList.MultiWriteEnable.ToString());
                    // With multi-write off, no count or checksum keys are stored.
                    if (ArgumentList.MultiWriteEnable)
                    {
                        // The maximum write count is stored only when multi-write is on.
                        ini.IniWriteValue(
                          "Multi Write Paras Setting", "MultiWriteMaxCnt", ArgumentList.MultiWriteMaxCnt);
                        // The checksum flag itself is written whenever multi-write is on.
                        ini.IniWriteValue(
                          "Multi Write Paras Setting", "UserDefineCheckSumEnable", ArgumentList.CheckSumModifyEnable.ToString());
                        // A user checksum value is stored only when both multi-write and the
                        // checksum option are on.
                        if (ArgumentList.CheckSumModifyEnable)
                        {
                            // The checksum text is written as held in UserDefineCheckSum.
                            ini.IniWriteValue(
                              "Multi Write Paras Setting", "UserDefineCheckSum", ArgumentList.UserDefineCheckSum);
                        }
                    }

                    // antijam
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK SmoothRank", ArgumentList.SetIfcSmoothRank);
                    // These anti-noise keys share names with the other chip groups but read the
                    // Ifc-prefixed properties.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK ReleaseMargin", ArgumentList.SetIfcReleaseMargin);

                    // Here EnvFixEnable and FastRecover are both written unconditionally, unlike
                    // the first group, where FastRecover depends on the environment fix.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "EnvFixEnable", ArgumentList.SetIfcEnvFix.ToString());
                    // FastRecover is stored as "True" or "False" in every case for this chip.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "FastRecover", ArgumentList.SetIfcFastRecover.ToString());
                    // The five count and speed values are stored only when the IFC environment fix
                    // is on.
                    if (ArgumentList.SetIfcEnvFix)
                    {
                        // The fast recover count is written only when the IFC environment fix is
                        // on.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "FastRecoverCount", ArgumentList.SetIfcFastRecoverCount);
                        // The free and busy repair counts are stored under separate keys.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "FreeTouchEnvRepairCount", ArgumentList.SetIfcEnvFixCountFree);
                        // This is the busy-touch repair count.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "BusyTouchEnvRepairCount", ArgumentList.SetIfcEnvFixCountBusy);
                        // Free and busy repair speeds follow the same pattern as the counts.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "FreeTouchEnvRepairSpeed", ArgumentList.SetIfcEnvFixSpeedFree);
                        // This is the busy-touch repair speed.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "BusyTouchEnvRepairSpeed", ArgumentList.SetIfcEnvFixSpeedBusy);
                    }

                    // type
                    ini.IniWriteValue(
                        "ProjectType", "Type", "TouchKey");
                }
                else if (this.SetChip == "PMS160B")
                {
                    // PMS160B writes its own TCH register keys in place of the TK ones.
                    ini.IniWriteValue("Touch Register Setting", "TCH LDO", ArgumentList.SetTchLdo);
                    // The resolution is stored under the key "TCH Bits".
                    ini.IniWriteValue("Touch Register Setting", "TCH Bits", ArgumentList.SetTchBits);
                    // The clock is stored under the key "TCH Clock".
                    ini.IniWriteValue("Touch Register Setting", "TCH Clock", ArgumentList.SetTchClk);
                    // The frequency is stored under the key "TCH Freq".
                    ini.IniWriteValue("Touch Register Setting", "TCH Freq", ArgumentList.SetTchFreq);

                    // These five keys come from the same ArgumentList properties as in the first
                    // chip group.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TriggerModel", ArgumentList.SetTriggerModel);
                    // The sleep environment fix value is written unconditionally.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "SleepEnvFix", ArgumentList.SetSleepEnvFix);
                    // The scan mode is written unconditionally.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "ScanMode", ArgumentList.SetScanMode);
                    // The smooth rank is shared with the first group's property.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK SmoothRank", ArgumentList.SetSmoothRank);
                    // The release margin is shared with the first group's property.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "TK ReleaseMargin", ArgumentList.SetReleaseMargin);

                    // As in the first group, FastRecover and the fix count depend on EnvFixEnable.
                    ini.IniWriteValue(
                        "Base AntiNoise Setting", "EnvFixEnable", ArgumentList.SetEnvFix.ToString());
                    // The environment fix on PMS160B has no trigger-model case, so it only ever
                    // writes EnvDwFixCnt.
                    if (ArgumentList.SetEnvFix)
                    {
                        // FastRecover is stored only while the environment fix is on.
                        ini.IniWriteValue(
                            "Base AntiNoise Setting", "FastRecover", ArgumentList.SetFastRecover.ToString());

                        // This is the same downward fix count property that the first group uses.
                        ini.IniWriteValue(
                           "Base AntiNoise Setting", "EnvDwFixCnt", ArgumentList.SetEnvDwFixCnt);
                    }

                    // type
                    ini.IniWriteValue(
                        "ProjectType", "Type", "TouchKey");
                }
            }
            catch (Exception ex)
            {
                // Only the message text is shown and the method returns normally. Keys written
                // before the failure stay in the file, and later ones are skipped.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
