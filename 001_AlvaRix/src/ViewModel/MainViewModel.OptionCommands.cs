/*
 * Handles the option commands of the main window's view model. Most handlers branch on a flag in
 * ArgumentList: when it is on they load defaults from xmlHelper for the current SetChip and
 * SetPack, and when it is off they blank the dependent fields. Anti-jam, long-touch release and
 * automatic env fix are linked: turning anti-jam or long-touch release on forces env fix off, and
 * the handlers apply that by setting SetEnvFix and then calling EnableEnvFixFunction. Pin
 * selections for noise and anti-jam zones are checked by ReCordPinFunc, which gathers every
 * assigned pin into the shared RecordPin list and HentPin queue and rejects any duplicate. The
 * remaining commands load or save .ini settings, switch the UI language, launch bundled tools and
 * add hidden chips to ChipList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlvaRix.Model;
using AlvaRix.Common;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using AlvaRix.View;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Application;

namespace AlvaRix.ViewModel
{
    /// <summary>
    /// 主窗口视图模型
    /// </summary>
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// 使能自动环境校准命令
        /// </summary>
        public CommandBase EnableEnvFixCommand { set; get; }

        /// <summary>
        /// 自动环境校准执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableEnvFixFunction(object obj)
        {
            // Branches on the flag's current value. Other handlers here set SetEnvFix first and
            // then call this method with null to apply that state, so obj is never read.
            if (ArgumentList.SetEnvFix)
            {
                // The list is matched to the fields by position, and the chosen chip and package
                // decide which values come back.
                List<string> result = xmlHelper.GetEnvFixArgument(SetChip, SetPack);
                // result[0] goes through Convert.ToBoolean, so it must be the text "True" or
                // "False" in any letter case. Any other text throws FormatException, and a null
                // entry gives false.
                ArgumentList.SetFastRecover = Convert.ToBoolean(result[0]);
                // A third entry is read only for the chip value compared here, so that list needs
                // at least three entries. For every other chip two entries are enough, and
                // SetEnvFixCnt is left as it was rather than refreshed.
                if (SetChip == "PMS161")
                {
                    ArgumentList.SetEnvDwFixCnt = result[1];
                    ArgumentList.SetEnvFixCnt = result[2];
                }
                else
                {
                    ArgumentList.SetEnvDwFixCnt = result[1];
                }
            }
            else
            {
                // Fast recovery is forced off and both counts are blanked, so a disabled env fix
                // keeps no loaded values.
                ArgumentList.SetFastRecover = false;
                ArgumentList.SetEnvDwFixCnt = "";
                ArgumentList.SetEnvFixCnt = "";
            }
        }

        /// <summary>
        /// 炫光策略命令
        /// </summary>
        public CommandBase EnableNoiseStrategyCommand { set; get; }

        /// <summary>
        /// 炫光策略方案执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableNoiseStrategyFunction(object obj)
        {
            // Enabling loads only the reference value and the fix count. The two zone pins are
            // chosen afterwards through the Open and Select zone commands below.
            if (ArgumentList.SetNoiseStrategy)
            {
                // The list needs at least two entries, mapped by position: the reference value
                // first, then the fix count.
                List<string> result = xmlHelper.GetNoiseStrategyArgument(SetChip, SetPack);
                ArgumentList.SetNoiseVRef = result[0];
                ArgumentList.SetNoiseFixCn = result[1];
            }
            else
            {
                // Disabling clears both zone flags and their pin selections. This also takes those
                // pins out of the set ReCordPinFunc checks, because it skips empty selections.
                ArgumentList.NoiseRef1 = false;
                ArgumentList.SetNoiseRef1 = "";

                ArgumentList.NoiseRef2 = false;
                ArgumentList.SetNoiseRef2 = "";

                ArgumentList.SetNoiseVRef = "";
                ArgumentList.SetNoiseFixCn = "";
            }
        }

        /// <summary>
        /// 激活或去激活噪声1分区命令
        /// </summary>
        public CommandBase OpenNoiseRef1Command { set; get; }

        /// <summary>
        /// 激活或去激活噪声1分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void OpenNoiseRef1Function(object obj)
        {
            // When zone 1 is now off but still holds a pin, the pin is dropped so it no longer
            // counts as used in ReCordPinFunc. Turning the zone on does nothing here; its pin is
            // chosen later through SelectNoiseRefCommand.
            if (!ArgumentList.NoiseRef1 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
            {
                ArgumentList.SetNoiseRef1 = "";
            }
        }

        /// <summary>
        /// 激活或去激活噪声2分区命令
        /// </summary>
        public CommandBase OpenNoiseRef2Command { set; get; }

        /// <summary>
        /// 激活或去激活噪声2分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void OpenNoiseRef2Function(object obj)
        {
            // Applies the same rule as zone 1 to the second noise zone.
            if (!ArgumentList.NoiseRef2 && !string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
            {
                ArgumentList.SetNoiseRef2 = "";
            }
        }

        /// <summary>
        /// 选择噪声分区命令
        /// </summary>
        public CommandBase SelectNoiseRefCommand { set; get; }

        /// <summary>
        /// 选择噪声分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SelectNoiseRefFunction(object obj)
        {
            // The parameter picks the zone. Convert.ToInt32 accepts an int or numeric text such as
            // "1", gives 0 for null and throws on non-numeric text. Only 1 selects zone 1; 0, 2 or
            // any other number goes to zone 2.
            int refnum = Convert.ToInt32(obj);

            if (refnum == 1)
            {
                // An empty selection skips the check. Otherwise the whole pin set is checked, and
                // it already includes this new selection. On any duplicate, even one between two
                // other pins, ReCordPinFunc shows its warning and only this selection is cleared.
                if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                {
                    if (!ReCordPinFunc())
                    {
                        ArgumentList.SetNoiseRef1 = "";
                        return;
                    }
                }
            }
            else
            {
                // Zone 2 follows the same rule using SetNoiseRef2.
                if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2)) 
                {
                    if (!ReCordPinFunc())
                    {
                        ArgumentList.SetNoiseRef2 = "";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 选择全局扩展触摸键的唤醒触发模式命令
        /// </summary>
        public CommandBase SelectTriggerModelCommand { set; get; }

        /// <summary>
        /// 选择全局扩展触摸键的唤醒触发模式命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SelectTriggerModelFunction(object obj)
        {
            // IndexOf returns 0 only for the first mode in the list. Any other mode turns off
            // long-touch release and blanks its two fields, and so does -1, which means the value
            // is not in the list. The flag is reset directly without calling
            // EnableExtenLongTouchReleaseFunction, so the env-fix fields are not reapplied here.
            if (ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) != 0)
            {
                ArgumentList.SetExtenLongTouchReleaseEnable = false;
                ArgumentList.SetExtenLongTouchFixSpeed = "";
                ArgumentList.SetExtenLongTouchFixSensi = "";
            }
        }

        /// <summary>
        /// 选择IFC转换模式命令
        /// </summary>
        public CommandBase IfcModelSelectCommand { set; get; }

        /// <summary>
        /// 选择IFC转换模式命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void IfcModelSelectFunction(object obj)
        {
            // Only the exact text "Mode 0" gives 13bit. Any other mode text, including null, gives
            // 15bit, so each mode change overrides an earlier resolution choice.
            if (ArgumentList.SetIfcMode == "Mode 0")
            {
                ArgumentList.SetIfcResolution = "13bit";
            }
            else
            {
                ArgumentList.SetIfcResolution = "15bit";
            }
        }

        /// <summary>
        /// 选择IFC分辨率命令
        /// </summary>
        public CommandBase SelectIfcResolutionCommand { set; get; }

        /// <summary>
        /// 选择IFC分辨率命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SelectIfcResolutionFunction(object obj)
        {

        }

        /// <summary>
        /// 选择IFC频率校准方式命令
        /// </summary>
        public CommandBase IfcFreAjustCommand { set; get; }

        /// <summary>
        /// 选择IFC频率校准方式命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void IfcFreAjustFunction(object obj)
        {
            // This only shows a recommendation: the "Disable" choice is kept, and any other value
            // shows nothing. As with every prompt in this file, the message language follows
            // App.SetZh_cn.
            if (ArgumentList.SetIfcAjust == "Disable")
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("建议打开IFC频率校准有助于改善触摸一致性！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("It is recommended to turn on IFC frequency calibration to help improve touch consistency!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        /// <summary>
        /// 使能IFC自动环境校准命令
        /// </summary>
        public CommandBase EnableIfcEnvFixCommand { set; get; }

        /// <summary>
        /// IFC自动环境校准命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableIfcEnvFixFunction(object obj)
        {
            if (ArgumentList.SetIfcEnvFix)
            {
                // The list must hold at least eight entries, mapped by position to the eight
                // fields below.
                List<string> result = xmlHelper.GetIfcEnvFixArgument(SetChip, SetPack);

                // Fast recovery is switched on in the enabled path whatever the loaded values are;
                // only its count comes from the list.
                ArgumentList.SetIfcFastRecover = true;
                ArgumentList.SetIfcFastRecoverCount = result[0];
                ArgumentList.SetIfcEnvFixCountFree = result[1];
                ArgumentList.SetIfcEnvFixCountBusy = result[2];
                ArgumentList.SetIfcEnvFixSpeedFree = result[3];
                ArgumentList.SetIfcEnvFixSpeedBusy = result[4];
                ArgumentList.SetIfcNoiseMarginMin = result[5];
                ArgumentList.SetIfcNoiseMarginMax = result[6];
                ArgumentList.SetIfcNoiseMarginCnt = result[7];
            }
            else
            {
                // Disabling turns fast recovery off and blanks all eight loaded fields.
                ArgumentList.SetIfcFastRecover = false;
                ArgumentList.SetIfcFastRecoverCount = "";
                ArgumentList.SetIfcEnvFixCountFree = "";
                ArgumentList.SetIfcEnvFixCountBusy = "";
                ArgumentList.SetIfcEnvFixSpeedFree = "";
                ArgumentList.SetIfcEnvFixSpeedBusy = "";
                ArgumentList.SetIfcNoiseMarginMin = "";
                ArgumentList.SetIfcNoiseMarginMax = "";
                ArgumentList.SetIfcNoiseMarginCnt = "";
            }
        }

        /// <summary>
        /// 使能多次写入命令
        /// </summary>
        public CommandBase EnableMulWriteCommand { set; get; }

        /// <summary>
        /// 使能多次写入命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableMulWriteFunction(object obj)
        {
            if (ArgumentList.MultiWriteEnable)
            {
                // Only the first entry is used, as the maximum write count. The checksum option is
                // left as it was.
                List<string> result = xmlHelper.GetMulWriteArgument(SetChip, SetPack);

                ArgumentList.MultiWriteMaxCnt = result[0];
            }
            else
            {
                // Disabling multiple writes also turns off the custom checksum and blanks its
                // value, so this path never leaves a custom checksum set without multiple writes.
                ArgumentList.MultiWriteMaxCnt = "";

                ArgumentList.CheckSumModifyEnable = false;
                ArgumentList.UserDefineCheckSum = "";
            }
        }

        /// <summary>
        /// 使能CheckSum
        /// </summary>
        public CommandBase EnableCheckSumModifyCommand { set; get; }

        /// <summary>
        /// 使能CheckSum命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableCheckSumModifyFunction(object obj)
        {
            // Enabling writes a fixed default checksum text; disabling blanks it.
            if (ArgumentList.CheckSumModifyEnable)
            {
                ArgumentList.UserDefineCheckSum = "0xFF3FFF";
            }
            else
            {
                ArgumentList.UserDefineCheckSum = "";
            }
        }

        /// <summary>
        /// 使能抗干扰方案命令
        /// </summary>
        public CommandBase EnableAntiJamCommand { set; get; }

        /// <summary>
        /// 使能抗干扰方案命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableAntiJamFunction(object obj)
        {
            // Anti-jam and automatic env fix are kept apart here. Enabling loads three anti-jam
            // values, then switches env fix off and blanks its fields in the same step.
            if (ArgumentList.SetAntiJamEnable)
            {
                // The list needs at least three entries: fix speed, fix ratio and reference value,
                // in that order.
                List<string> result = xmlHelper.GetAntiJamArgument(SetChip, SetPack);
                ArgumentList.SetCkFixSpeed = result[0];
                ArgumentList.SetAntiJamFixRatio = result[1];
                ArgumentList.SetAntiJamReferenceValue = result[2];

                // SetEnvFix must be set before the call, because EnableEnvFixFunction reads it to
                // choose between loading and blanking.
                ArgumentList.SetEnvFix = false;
                EnableEnvFixFunction(null);
            }
            else
            {
                // Disabling clears both anti-jam zones, the three loaded values, and the anti-jam
                // flag and value of every touch pin that had it on.
                ArgumentList.AntiJamRef1 = false;
                ArgumentList.SetAntiJamRef1 = "";

                ArgumentList.AntiJamRef2 = false;
                ArgumentList.SetAntiJamRef2 = "";

                ArgumentList.SetCkFixSpeed = "";
                ArgumentList.SetAntiJamFixRatio = "";
                ArgumentList.SetAntiJamReferenceValue = "";
                // Only pins whose flag is on are changed; pins already off keep their
                // SetAntiJamSence as it is.
                for (int i = 0; i < TouchPinItemList.Count; i++)
                {
                    if (TouchPinItemList[i].AntiJamSence)
                    {
                        TouchPinItemList[i].AntiJamSence = false;
                        TouchPinItemList[i].SetAntiJamSence = "";
                    }
                }
                // When long-touch release and env fix are both off, env fix is switched back on
                // and its defaults are loaded. When long-touch release is on, env fix stays off as
                // that handler left it.
                if (!ArgumentList.SetExtenLongTouchReleaseEnable && !ArgumentList.SetEnvFix)
                {
                    ArgumentList.SetEnvFix = true;
                    EnableEnvFixFunction(null);
                }
            }
        }

        /// <summary>
        /// 激活或去激活单次噪声分区命令
        /// </summary>
        public CommandBase OpenAntiJamRef1Command { set; get; }

        /// <summary>
        /// 激活或去激活单次噪声分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void OpenAntiJamRef1Function(object obj)
        {
            // The selection is cleared whenever the zone is off, whether or not it held a pin. The
            // noise zones check for a pin first, but the end result is the same.
            if (!ArgumentList.AntiJamRef1)
            {
                ArgumentList.SetAntiJamRef1 = "";
            }
        }

        /// <summary>
        /// 激活或去激活交替噪声分区命令
        /// </summary>
        public CommandBase OpenAntiJamRef2Command { set; get; }

        /// <summary>
        /// 激活或去激活交替噪声分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void OpenAntiJamRef2Function(object obj)
        {
            // Applies the same rule to the second anti-jam zone.
            if (!ArgumentList.AntiJamRef2)
            {
                ArgumentList.SetAntiJamRef2 = "";
            }
        }

        /// <summary>
        /// 选择噪声分区命令
        /// </summary>
        public CommandBase SelectAntiJamNoiseRefCommand { set; get; }

        /// <summary>
        /// 选择噪声分区命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SelectAntiJamNoiseRefFunction(object obj)
        {
            // Uses the same parameter rule as SelectNoiseRefFunction: 1 means zone 1 and any other
            // number means zone 2. ReCordPinFunc counts anti-jam zones only for two chip values
            // and only while anti-jam is on. For other chips the new pin is left out of the check,
            // but a duplicate elsewhere still clears it.
            int ajrefnum = Convert.ToInt32(obj);

            if (ajrefnum == 1)
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetAntiJamRef1))
                {
                    if (!ReCordPinFunc())
                    {
                        ArgumentList.SetAntiJamRef1 = "";
                        return;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(ArgumentList.SetAntiJamRef2))
                {
                    if (!ReCordPinFunc())
                    {
                        ArgumentList.SetAntiJamRef2 = "";
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 激活或去激活对应触摸按键的抗干扰命令
        /// </summary>
        public CommandBase EnableAntiJamSenceCommand { set; get; }

        /// <summary>
        /// 激活或去激活对应触摸按键的抗干扰命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableAntiJamSenceFunction(object obj)
        {           
            // obj must be the pin name. A null parameter throws NullReferenceException at
            // ToString.
            string PinName = obj.ToString();
            for (int i = 0; i < TouchPinItemList.Count; i++)
            {
                // Matching uses the exact PinName and stops at the first match, so if two items
                // share a name only the first is updated.
                if (TouchPinItemList[i].PinName == PinName)
                {
                    // Turning a key's anti-jam on writes a fixed default value; turning it off
                    // blanks the value.
                    if (TouchPinItemList[i].AntiJamSence)
                    {
                        TouchPinItemList[i].SetAntiJamSence = "5";
                    }
                    else
                    {
                        TouchPinItemList[i].SetAntiJamSence = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 使能全局扩展触摸键的唤醒触发模式下的自动环境校准命令
        /// </summary>
        public CommandBase EnableExtenLongTouchReleaseCommand { set; get; }

        /// <summary>
        /// 使能全局扩展触摸键的唤醒触发模式下的自动环境校准命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void EnableExtenLongTouchReleaseFunction(object obj)
        {
            // Long-touch release and env fix are kept apart in the same way as anti-jam and env
            // fix.
            if (ArgumentList.SetExtenLongTouchReleaseEnable)
            {
                // The lookup supplies two values, speed first and then sensitivity. After loading
                // them, env fix is turned off and its fields are blanked.
                List<string> result = xmlHelper.GetExtenLongTouchReleaseArgument(SetChip, SetPack);
                ArgumentList.SetExtenLongTouchFixSpeed = result[0];
                ArgumentList.SetExtenLongTouchFixSensi = result[1];
                ArgumentList.SetEnvFix = false;
                EnableEnvFixFunction(null);
            }
            else
            {
                // Disabling blanks the two fields. Then, only when anti-jam is also off,
                // EnableEnvFixFunction reapplies whatever SetEnvFix currently holds. Unlike the
                // anti-jam disable path, SetEnvFix is not switched back on here, so if nothing has
                // changed it since enabling, its fields are just blanked again.
                ArgumentList.SetExtenLongTouchFixSpeed = "";
                ArgumentList.SetExtenLongTouchFixSensi = "";
                if (!ArgumentList.SetAntiJamEnable)
                {
                    EnableEnvFixFunction(null);
                }
            }
        }

        /// <summary>
        /// 检查所有引脚是否冲突
        /// </summary>
        /// <returns></returns>
        public bool ReCordPinFunc()
        {
            // Builds the list of every pin assigned anywhere in the settings and reports whether
            // any pin appears twice. RecordPin and HentPin are shared fields, cleared first so
            // each call starts fresh. After a call they hold that run's pins, stopping at the
            // first duplicate.
            RecordPin.Clear();
            HentPin.Clear();
            // SetWakeTWatchPin, SetCsPin and the IO wake pins are added whole, while every other
            // source adds only its last three characters. These three can therefore match another
            // entry only if they are exactly three characters long.
            if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
            {
                RecordPin.Add(ArgumentList.SetWakeTWatchPin);
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
            {
                RecordPin.Add(ArgumentList.SetCsPin);
            }
            foreach (var item in ArgumentList.PinList)
            {
                if (item.IsChecked)
                {
                    // The last three characters are taken as the pin, so a name "ABCPA5" gives
                    // "PA5". A name shorter than three characters throws
                    // ArgumentOutOfRangeException.
                    RecordPin.Add(item.PinName.Substring(item.PinName.Length - 3, 3));
                }
            }
            // Every touch pin is counted, not only enabled ones. The Count test does not change
            // the result, because a foreach over an empty list adds nothing.
            if (TouchPinItemList.Count > 0)
            {
                foreach (var infor in TouchPinItemList)
                {
                    RecordPin.Add(infor.PinName.Substring(infor.PinName.Length - 3, 3));
                }
            }
            // IO wake pins count only when GeneralModel is false, and then only the checked ones.
            if (!ArgumentList.GeneralModel)
            {
                foreach (var item in ArgumentList.IoWakeLists)
                {
                    if (item.IsChecked)
                    {
                        RecordPin.Add(item.WakePin);
                    }
                }
            }
            // Each of the twelve slider positions is counted when set, trimmed to its last three
            // characters in the same way.
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank1))
            {
                RecordPin.Add(ArgumentList.SetSliderRank1.Substring(ArgumentList.SetSliderRank1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank2))
            {
                RecordPin.Add(ArgumentList.SetSliderRank2.Substring(ArgumentList.SetSliderRank2.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank3))
            {
                RecordPin.Add(ArgumentList.SetSliderRank3.Substring(ArgumentList.SetSliderRank3.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank4))
            {
                RecordPin.Add(ArgumentList.SetSliderRank4.Substring(ArgumentList.SetSliderRank4.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank5))
            {
                RecordPin.Add(ArgumentList.SetSliderRank5.Substring(ArgumentList.SetSliderRank5.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank6))
            {
                RecordPin.Add(ArgumentList.SetSliderRank6.Substring(ArgumentList.SetSliderRank6.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank7))
            {
                RecordPin.Add(ArgumentList.SetSliderRank7.Substring(ArgumentList.SetSliderRank7.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank8))
            {
                RecordPin.Add(ArgumentList.SetSliderRank8.Substring(ArgumentList.SetSliderRank8.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank9))
            {
                RecordPin.Add(ArgumentList.SetSliderRank9.Substring(ArgumentList.SetSliderRank9.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank10))
            {
                RecordPin.Add(ArgumentList.SetSliderRank10.Substring(ArgumentList.SetSliderRank10.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank11))
            {
                RecordPin.Add(ArgumentList.SetSliderRank11.Substring(ArgumentList.SetSliderRank11.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank12))
            {
                RecordPin.Add(ArgumentList.SetSliderRank12.Substring(ArgumentList.SetSliderRank12.Length - 3, 3));
            }
            // Noise zones are counted whenever set, whether or not noise strategy is on; their
            // handlers clear them when they are switched off.
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef1.Substring(ArgumentList.SetNoiseRef1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef2.Substring(ArgumentList.SetNoiseRef2.Length - 3, 3));
            }
            // Anti-jam zones count only for the two chip values compared here, and only while
            // anti-jam is enabled.
            if (SetChip == "PMS164" || SetChip == "PMS161")
            {
                if (ArgumentList.SetAntiJamEnable)
                {
                    if (!string.IsNullOrEmpty(ArgumentList.SetAntiJamRef1))
                    {
                        RecordPin.Add(ArgumentList.SetAntiJamRef1.Substring(ArgumentList.SetAntiJamRef1.Length - 3, 3));
                    }
                    if (!string.IsNullOrEmpty(ArgumentList.SetAntiJamRef2))
                    {
                        RecordPin.Add(ArgumentList.SetAntiJamRef2.Substring(ArgumentList.SetAntiJamRef2.Length - 3, 3));
                    }
                }
            }

            // HentPin acts as a seen-set: each pin is checked against the pins before it and then
            // enqueued. For example, with RecordPin = PA0, PA3, PA0, the loop enqueues PA0 and
            // PA3, finds PA0 at index 2, warns and returns false. The warning does not name the
            // colliding pin.
            for (int i = 0; i < RecordPin.Count; i++)
            {
                if (HentPin.Contains(RecordPin[i]))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("该引脚已被使用，请重新设定 ...", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("This pin is already in use. Please reset it ...", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    return false;
                }
                HentPin.Enqueue(RecordPin[i]);
            }
            // True means no pin appears twice, which includes the case where no pins are set at
            // all.
            return true;
        }

        /// <summary>
        /// 检查所有引脚是否冲突
        /// </summary>
        /// <returns></returns>
        public bool ReCordPinFunc2()
        {
            // Uses the same collection and duplicate test as ReCordPinFunc, except that anti-jam
            // zones are never counted. A conflict returns false without showing any message.
            RecordPin.Clear();
            HentPin.Clear();
            if (!string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
            {
                RecordPin.Add(ArgumentList.SetWakeTWatchPin);
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
            {
                RecordPin.Add(ArgumentList.SetCsPin);
            }
            foreach (var item in ArgumentList.PinList)
            {
                if (item.IsChecked)
                {
                    RecordPin.Add(item.PinName.Substring(item.PinName.Length - 3, 3));
                }
            }
            if (TouchPinItemList.Count > 0)
            {
                foreach (var infor in TouchPinItemList)
                {
                    RecordPin.Add(infor.PinName.Substring(infor.PinName.Length - 3, 3));
                }
            }
            if (!ArgumentList.GeneralModel)
            {
                foreach (var item in ArgumentList.IoWakeLists)
                {
                    if (item.IsChecked)
                    {
                        RecordPin.Add(item.WakePin);
                    }
                }
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank1))
            {
                RecordPin.Add(ArgumentList.SetSliderRank1.Substring(ArgumentList.SetSliderRank1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank2))
            {
                RecordPin.Add(ArgumentList.SetSliderRank2.Substring(ArgumentList.SetSliderRank2.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank3))
            {
                RecordPin.Add(ArgumentList.SetSliderRank3.Substring(ArgumentList.SetSliderRank3.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank4))
            {
                RecordPin.Add(ArgumentList.SetSliderRank4.Substring(ArgumentList.SetSliderRank4.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank5))
            {
                RecordPin.Add(ArgumentList.SetSliderRank5.Substring(ArgumentList.SetSliderRank5.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank6))
            {
                RecordPin.Add(ArgumentList.SetSliderRank6.Substring(ArgumentList.SetSliderRank6.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank7))
            {
                RecordPin.Add(ArgumentList.SetSliderRank7.Substring(ArgumentList.SetSliderRank7.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank8))
            {
                RecordPin.Add(ArgumentList.SetSliderRank8.Substring(ArgumentList.SetSliderRank8.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank9))
            {
                RecordPin.Add(ArgumentList.SetSliderRank9.Substring(ArgumentList.SetSliderRank9.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank10))
            {
                RecordPin.Add(ArgumentList.SetSliderRank10.Substring(ArgumentList.SetSliderRank10.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank11))
            {
                RecordPin.Add(ArgumentList.SetSliderRank11.Substring(ArgumentList.SetSliderRank11.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetSliderRank12))
            {
                RecordPin.Add(ArgumentList.SetSliderRank12.Substring(ArgumentList.SetSliderRank12.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef1.Substring(ArgumentList.SetNoiseRef1.Length - 3, 3));
            }
            if (!string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
            {
                RecordPin.Add(ArgumentList.SetNoiseRef2.Substring(ArgumentList.SetNoiseRef2.Length - 3, 3));
            }

            // Runs the same seen-set loop as ReCordPinFunc, returning false silently on the first
            // duplicate.
            for (int i = 0; i < RecordPin.Count; i++)
            {
                if (HentPin.Contains(RecordPin[i]))
                {
                    return false;
                }
                HentPin.Enqueue(RecordPin[i]);
            }
            return true;
        }

        /// <summary>
        /// 打开并执行脚本的命令
        /// </summary>
        public CommandBase OpenArgsCommand { set; get; }

        /// <summary>
        /// 打开并执行脚本的命令的执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void OpenArgsFunction(object obj)
        {
            // Picks a single .ini file; cancelling the dialog does nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            if (App.SetZh_cn)
            {
                ofd.Title = "请选择文件夹...";
                ofd.Filter = "stemp文件(*.ini)|*.ini";
            }
            else
            {
                ofd.Title = "Please select the folder...";
                ofd.Filter = "stemp file(*.ini)|*.ini";
            }
            if (DialogResult.OK == ofd.ShowDialog())
            {
                try
                {
                    // GetParameters loads the settings from the chosen path. Any exception it
                    // throws is caught and its message is shown in a WinForms box, so the command
                    // does not propagate it.
                    GetParameters(ofd.FileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存脚本的命令
        /// </summary>
        public CommandBase SaveArgsCommand { set; get; }

        /// <summary>
        /// 保存脚本的命令的执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SaveArgsFunction(object obj)
        {
            // The dialog is set up first, but it is only shown after the project name and path
            // checks below pass.
            SaveFileDialog sfd = new SaveFileDialog();           
            sfd.SupportMultiDottedExtensions = false;
            if (App.SetZh_cn)
            {
                sfd.Title = "文件另存为...";
                sfd.Filter = "stemp文件(*.ini)|*.ini";
            }
            else
            {
                sfd.Title = "Save the file as...";
                sfd.Filter = "stemp file(*.ini)|*.ini";
            }
            // With a single filter entry, index 1 selects it. RestoreDirectory puts the process
            // working directory back after the dialog closes.
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            // The project name and path must both be non-empty. Each missing one shows its own
            // message and ends the command before the dialog opens.
            if (String.IsNullOrEmpty(ProjectName))
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("请输入工程名称！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("Please enter project name!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                return;
            }
            // ProjectPath is only tested for emptiness here; the save location comes from the
            // dialog, not from this path.
            if (String.IsNullOrEmpty(ProjectPath))
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("请输入工程路径！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("Please enter project path!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                return;
            }
            // The project name is offered as the default file name. SetParameters writes to
            // whatever path the user confirms, and its exceptions are shown as in
            // OpenArgsFunction.
            sfd.FileName = ProjectName;
            if (DialogResult.OK == sfd.ShowDialog())
            {
                try
                {
                    SetParameters(sfd.FileName);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 中文界面切换的命令
        /// </summary>
        public CommandBase Zh_Cn_Command { set; get; }

        /// <summary>
        /// 中文界面切换的命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void Zh_Cn_Function(object obj)
        {
            // The flag is set and saved to the config first, so every prompt shown after this
            // point is in Chinese.
            App.SetZh_cn = true;
            //写入配置文件
            iniConfig.SetLanguage(true);
            //切换语言
            List<ResourceDictionary> dictionaryList = new List<ResourceDictionary>();
            // The merged dictionaries are copied into a list before the search. The lookup reads
            // d.Source.OriginalString on each entry, so every merged dictionary needs a Source,
            // and the path must equal the string used when it was merged.
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dictionaryList.Add(dictionary);
            }

            string requestedCulture = @"Languages/zh-cn.xaml";
            ResourceDictionary resourceDictionary = dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            //移除 后追加
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
            // Removing and re-adding moves the dictionary to the end of MergedDictionaries. WPF
            // resolves a key from the last merged dictionary that defines it, so this language's
            // entries win, and dynamic resource references resolve to them.
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

            //OIS应用程序列表根据对应的语言处理
            ApplicationList.Clear();
            // The application list is rebuilt from a '|'-separated string resource in the new
            // language. The chip value compared here has its own list and every other chip uses
            // the general one. FindResource throws if no dictionary defines the key.
            if (SetChip != "PMS160")
            {
                string LiStrAppLic4 = (string)Application.Current.FindResource("AppList_General");
                List<string> LiStrAppLic5 = LiStrAppLic4.Split('|').ToList();
                LiStrAppLic5.ForEach(p => ApplicationList.Add(p));
                // Selecting the first entry resets any earlier application choice on every
                // language switch. Split on a non-null string always yields at least one element,
                // so index 0 exists.
                SetApplication = ApplicationList[0];
            }
            else
            {
                string LiStrAppLic1 = (string)Application.Current.FindResource("AppList_PMS160");
                List<string> LiStrAppLic2 = LiStrAppLic1.Split('|').ToList();
                LiStrAppLic2.ForEach(p => ApplicationList.Add(p));
                SetApplication = ApplicationList[0];
            }            
        }

        /// <summary>
        /// 英文界面切换的命令
        /// </summary>
        public CommandBase En_Us_Command { set; get; }

        /// <summary>
        /// 英文界面切换的命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void En_Us_Function(object obj)
        {
            // Mirrors Zh_Cn_Function for English: it saves the flag, moves the English dictionary
            // last, rebuilds ApplicationList and resets SetApplication to its first entry.
            App.SetZh_cn = false;
            //写入配置文件
            iniConfig.SetLanguage(false);
            //切换语言
            List<ResourceDictionary> dictionaryList = new List<ResourceDictionary>();
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dictionaryList.Add(dictionary);
            }

            string requestedCulture = @"Languages/en-us.xaml";
            ResourceDictionary resourceDictionary = dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            //移除 后追加
            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);

            //OIS应用程序列表根据对应的语言处理
            ApplicationList.Clear();
            if (SetChip != "PMS160")
            {
                string LiStrAppLic4 = (string)Application.Current.FindResource("AppList_General");
                List<string> LiStrAppLic5 = LiStrAppLic4.Split('|').ToList();
                LiStrAppLic5.ForEach(p => ApplicationList.Add(p));
                SetApplication = ApplicationList[0];
            }
            else
            {
                string LiStrAppLic1 = (string)Application.Current.FindResource("AppList_PMS160");
                List<string> LiStrAppLic2 = LiStrAppLic1.Split('|').ToList();
                LiStrAppLic2.ForEach(p => ApplicationList.Add(p));
                SetApplication = ApplicationList[0];
            }             
        }

        /// <summary>
        /// 启动T-Watch工具的命令
        /// </summary>
        public CommandBase TWatchCommand { set; get; }

        /// <summary>
        /// 启动T-Watch工具的命令的执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void TWatchFunction(object obj)
        {
            // Any exception from starting the process or writing to it is caught and its message
            // shown.
            try
            {
                // BaseDirectory ends with a directory separator, so the relative tool path is
                // appended directly. If the file is missing, only the localized not-found message
                // is shown.
                string path = AppDomain.CurrentDomain.BaseDirectory + @"Asserts\Tools\T_Watch.exe";
                if (File.Exists(path))
                {
                    // The tool is started through a hidden cmd.exe. Standard input is redirected
                    // so the command can be written to it, while the redirected output streams are
                    // not read.
                    Process p = new Process
                    {
                        StartInfo =
                        {
                            FileName = "cmd.exe",
                            UseShellExecute = false,
                            RedirectStandardInput = true,
                            RedirectStandardOutput = true,//重定向标准输出
                            RedirectStandardError = true,//重定向错误输出 
                            CreateNoWindow = true
                        }
                    };
                    p.Start();
                    // The path is quoted so spaces in the install folder survive. "&exit" closes
                    // cmd after the command line runs, which lets WaitForExit return. WaitForExit
                    // blocks the calling thread until cmd ends.
                    p.StandardInput.WriteLine("\"" + path + "\"&exit");
                    p.WaitForExit();
                    p.Close();
                }
                else
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("未能找到T_Watch!", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Failed to find T_Watch!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// 启动SmartTouch工具的命令
        /// </summary>
        public CommandBase SmartTouchCommand { set; get; }

        /// <summary>
        /// 启动SmartTouch工具的命令的执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void SmartTouchFunction(object obj)
        {
            try
            {
                // Uses the same launch sequence as TWatchFunction, for the other bundled tool.
                string path = AppDomain.CurrentDomain.BaseDirectory + @"Asserts\Tools\Smart_Touch.exe";
                if (File.Exists(path))
                {
                    Process p = new Process
                    {
                        StartInfo =
                        {
                            FileName = "cmd.exe",
                            UseShellExecute = false,
                            RedirectStandardInput = true,
                            RedirectStandardOutput = true,//重定向标准输出
                            RedirectStandardError = true,//重定向错误输出 
                            CreateNoWindow = true
                        }
                    };
                    p.Start();
                    p.StandardInput.WriteLine("\"" + path + "\"&exit");
                    p.WaitForExit();
                    p.Close();
                }
                else
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("未能找到Smart Touch！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("Failed to find Smart Touch!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// 打开关于对话框的命令
        /// </summary>
        public CommandBase AboutCommand { set; get; }

        /// <summary>
        /// 打开关于对话框的命令的执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void AboutFunction(object obj)
        {
            // Opens as a modal window, with the current language flag passed to its constructor.
            AboutWindow view = new AboutWindow(App.SetZh_cn);
            view.ShowDialog();
        }

        /// <summary>
        /// 主页原型添加型号命令
        /// </summary>
        public CommandBase AddOptionsCmd { set; get; }

        /// <summary>
        /// 主页原型添加型号命令执行函数
        /// </summary>
        /// <param name="obj"></param>
        private void AddOptionsFunc(object obj)
        {
            HiddenSnWindow view = new HiddenSnWindow();
            bool? aaa = view.ShowDialog(); //调用此方法后会中断代码执行获取窗口返回状态后再往下继续执行
            // ShowDialog returns a nullable bool; only true triggers the reload, while false or
            // null leave ChipList unchanged.
            if (aaa == true)
            {
                // HideChips is replaced with a fresh list from xmlHelper. Only chips not already
                // in ChipList are appended, so repeated confirmations add no duplicates and
                // existing entries keep their order.
                HideChips = xmlHelper.GetHideChip();                
                if (HideChips.Count > 0)
                {
                    foreach (var t1 in HideChips)
                    {
                        if (!ChipList.Contains(t1))
                        {
                            ChipList.Add(t1);
                        }
                    }
                }
            }
        }
    }
}
