/*
 * Checks the touch-project settings before any code is written, then clears or keeps the target
 * folder and calls one of two code generators. The single handler runs its checks from top to
 * bottom. The first check that fails shows a message box and returns, so later checks never see
 * input that an earlier one refused. Messages are in Chinese or English, chosen by App.SetZh_cn.
 * Common checks come first (project name and path, channel list, T-Watch, slider), then checks for
 * the chip named in the SetChip string, then notices that do not stop generation. Only after all
 * of these is the folder ProjectPath\ProjectName deleted and regenerated, with the same language
 * flag choosing CodeGenerator or CodeGeneratorEn.
 */
namespace AlvaRix.ViewModel
{
    using AlvaRix.Common;
    using AlvaRix.Model;
    using AlvaRix.UserControl;
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;

    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Reads all of its input from view-model state: ProjectName, ProjectPath, SetChip,
        /// TouchPinItemList and the ArgumentList settings object. Numeric settings are strings
        /// parsed with Convert.ToInt32 wherever a range is checked. Most are first tested with
        /// string.IsNullOrEmpty, so parsing only meets non-empty text; a non-numeric string makes
        /// Convert.ToInt32 throw FormatException, which leaves this method. Every range below is
        /// inclusive at both ends.
        /// </summary>
        private void GeneratorProgramFunction(object obj)
        {
            // Every branch of this else-if chain returns after its message, so the chain acts as a
            // row of guards. A branch runs only when every earlier condition was false.
            if (string.IsNullOrEmpty(ProjectName))
            {
                // The Chinese text is shown and the method returns inside the if; otherwise
                // control falls through to the English text. So each failed check shows exactly
                // one box, and the same pattern repeats in every check below.
                if (App.SetZh_cn)
                {
                    MessageBox.Show("工程名称不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                MessageBox.Show("The project name cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else if (string.IsNullOrEmpty(ProjectPath))
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("工程路径不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                MessageBox.Show("The project path cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else if (!Directory.Exists(ProjectPath))
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("项目路径不存在！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("The project path not exist!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                // Clearing the stored path means a second attempt without choosing a new folder
                // fails at the empty-path check above instead of this one.
                ProjectPath = "";
                return;
            }
            else if (ArgumentList.SetMultiPro && string.IsNullOrEmpty(ArgumentList.SetPMode))
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("请设置PMode！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                MessageBox.Show("Please select PMode!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else if (!ArgumentList.SetSlider && TouchPinItemList.Count <= 0)
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("未选择任何触摸通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                MessageBox.Show("No touch channels are selected!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else if (ArgumentList.SetPercentageTrigger)
            {
                // Sen is parsed with no empty check of its own, so the value reaching
                // Convert.ToInt32 must already be numeric text for this loop to finish.
                foreach (TouchPinItem touchPinItem in TouchPinItemList)
                {
                    int num = Convert.ToInt32(touchPinItem.Sen);
                    if (num > 15 || num < 1)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触发形式选择比例式触发时，灵敏度选择范围为 “1 - 15”！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When the trigger form is proportional, the sensitivity selection range is 1-15!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
            }
            // A new if starts here instead of continuing the chain. Every failing branch above has
            // already returned, so reaching this point means all earlier checks passed.
            if (ArgumentList.SetTWatch)
            {
                // An enabled T-Watch with no wake pin is refused before the wake mode is looked
                // at.
                if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("T-Watch使能已打开，但未设置通讯口！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("T-watch enabled, but no communication port is set!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (!ArgumentList.GeneralModel && ArgumentList.WakeTWatchModelList.IndexOf(ArgumentList.SetTWatchWakeModel) == 1)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("在省电模式下使用T-Watch时，只能选择低电平唤醒！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("When using the T-Watch in power-saving mode, only VIL wake-up can be selected!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            // Slider rules in order: sensitivity present and within 0..210, EnableSliderRank2 on,
            // then every enabled rank from 12 down to 1 holding a value.
            if (ArgumentList.SetSlider)
            {
                // The empty test comes first so that the parse in the next branch only sees
                // non-empty text.
                if (string.IsNullOrEmpty(ArgumentList.SetSliderSen))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的灵敏度设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the sensitivity Settings of the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (Convert.ToInt32(ArgumentList.SetSliderSen) < 0 || Convert.ToInt32(ArgumentList.SetSliderSen) > 210)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("滑条模块灵敏度的值不在有效范围内，范围：0~210！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of the slider module sensitivity is not in the valid range, range: 0~210!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (!ArgumentList.EnableSliderRank2)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("滑条模块使能已开启，请最少选择两个有效通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The slider module is enabled. Select at least two valid channels!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank12 && string.IsNullOrEmpty(ArgumentList.SetSliderRank12))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道十二设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 12 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank11 && string.IsNullOrEmpty(ArgumentList.SetSliderRank11))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道十一设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 11 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank10 && string.IsNullOrEmpty(ArgumentList.SetSliderRank10))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道十设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 10 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank9 && string.IsNullOrEmpty(ArgumentList.SetSliderRank9))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道九设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 9 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank8 && string.IsNullOrEmpty(ArgumentList.SetSliderRank8))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道八设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 8 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank7 && string.IsNullOrEmpty(ArgumentList.SetSliderRank7))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道七设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 7 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank6 && string.IsNullOrEmpty(ArgumentList.SetSliderRank6))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道六设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 6 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank5 && string.IsNullOrEmpty(ArgumentList.SetSliderRank5))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道五设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 5 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank4 && string.IsNullOrEmpty(ArgumentList.SetSliderRank4))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道四设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 4 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank3 && string.IsNullOrEmpty(ArgumentList.SetSliderRank3))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道三设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 3 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank2 && string.IsNullOrEmpty(ArgumentList.SetSliderRank2))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道二设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 2 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.EnableSliderRank1 && string.IsNullOrEmpty(ArgumentList.SetSliderRank1))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("请检查滑条模块的通道一设置！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Please check the channel 1 setting for the slider module!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            // Chip checks start here. These six chips share the CS-pin group. PMS160 has its own
            // IFC group in the else-if below, and any other chip name, PMS160B included, skips
            // both groups and goes straight to the notices.
            if (SetChip == "PMS163" || SetChip == "PFC460" || SetChip == "MGU100" || SetChip == "PMS164" || SetChip == "PMS161" || SetChip == "PFC161")
            {
                // An empty CS pin is refused before anything else in this group is looked at.
                if (string.IsNullOrEmpty(ArgumentList.SetCsPin))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("CS引脚不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("CS Pin cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (!ArgumentList.GeneralModel)
                {
                    // For example, "50" and "500" pass, while "49" and "501" fail.
                    if (Convert.ToInt32(ArgumentList.SetInterval) < 50 || Convert.ToInt32(ArgumentList.SetInterval) > 500)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("睡眠扫描间隔的值不在范围内，范围：50~500！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of sleep scan interval is out of range, range: 50~500!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // This if continues the group after the interval check. Like the chain above, each
                // failing test returns at once.
                if (string.IsNullOrEmpty(ArgumentList.SetDisCharge2))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("CS强制放电时间值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("CS forced discharge time cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (Convert.ToInt32(ArgumentList.SetDisCharge2) < 0 || Convert.ToInt32(ArgumentList.SetDisCharge2) > 1000)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("CS强制放电时间值不在范围内，范围：0~1000！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of CS forced discharge time is not in the range, range: 0~1000!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.DisChargeList.IndexOf(ArgumentList.SetDisCharge) == 0 && Convert.ToInt32(ArgumentList.SetDisCharge2) == 0)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("CS放电时间值和CS强制放电时间值不能同时为空值！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The CS discharge time and CS forced discharge time cannot be null at the same time!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (string.IsNullOrEmpty(ArgumentList.SetTriggerModel))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("触摸释放模式不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Touch release mode cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (string.IsNullOrEmpty(ArgumentList.SetSleepEnvFix))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("休眠时环境值修正模式不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Environment value correction mode during sleep cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (string.IsNullOrEmpty(ArgumentList.SetSleepEnvFix))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("触摸通道扫描响应模式不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Touch channel scanning response mode cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (string.IsNullOrEmpty(ArgumentList.SetReleaseMargin))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("TK释放裕量不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("Tk release margin cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (Convert.ToInt32(ArgumentList.SetReleaseMargin) < 0 || Convert.ToInt32(ArgumentList.SetReleaseMargin) > 20)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("TK释放裕量的值不在范围内，范围：0~20！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of Tk release margin is not in the range, range: 0~20!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.SetEnvFix)
                {
                    if (SetChip == "PMS161" && ArgumentList.TriggerModelList.IndexOf(ArgumentList.SetTriggerModel) == 1)
                    {
                        if (string.IsNullOrEmpty(ArgumentList.SetEnvFixCnt))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值修正难度不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("The difficulty of environment value reduction cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (Convert.ToInt32(ArgumentList.SetEnvFixCnt) < 1 || Convert.ToInt32(ArgumentList.SetEnvFixCnt) > 255)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值修正难度的值不在范围内，范围：1~255！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Environment value reduced difficulty value out of range, range: 1~255!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        // This counter is used for every chip in the group except the PMS161 case
                        // above, including PMS161 with any other release mode.
                        if (string.IsNullOrEmpty(ArgumentList.SetEnvDwFixCnt))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值下调难度不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("The difficulty of environment value reduction cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (Convert.ToInt32(ArgumentList.SetEnvDwFixCnt) < 0 || Convert.ToInt32(ArgumentList.SetEnvDwFixCnt) > 10000)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值下调难度的值不在范围内，范围：1~10000！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Environment value reduced difficulty value out of range, range: 1~10000!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                // The noise strategy needs at least one reference flag on, and each flag that is
                // on must carry a channel value. For instance, NoiseRef1 on with SetNoiseRef1
                // empty fails even when NoiseRef2 is fully set.
                if (ArgumentList.SetNoiseStrategy)
                {
                    // Both flags off is reported first, before the per-channel value checks.
                    if (!ArgumentList.NoiseRef1 && !ArgumentList.NoiseRef2)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("请设置CS应对测试参考通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Please set up the CS response test reference channel!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (ArgumentList.NoiseRef1 && string.IsNullOrEmpty(ArgumentList.SetNoiseRef1))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("请设置CS应对测试参考通道一！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Please set the CS response test reference channel 1!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (ArgumentList.NoiseRef2 && string.IsNullOrEmpty(ArgumentList.SetNoiseRef2))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("请设置CS应对测试参考通道二！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Please set the CS response test reference channel 2!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // Anti-jam and long-touch checks apply only to PMS164 and PMS161 within the CS
                // group. They run after the noise checks whether or not SetNoiseStrategy is on.
                if (SetChip == "PMS164" || SetChip == "PMS161")
                {
                    // Anti-jam needs, in order: at least one reference flag, a value for each flag
                    // that is on, CkFixSpeed in 0..255, a reference jitter threshold in 20..60,
                    // and at least one touch channel with AntiJamSence set.
                    if (ArgumentList.SetAntiJamEnable)
                    {
                        if (!ArgumentList.AntiJamRef1 && !ArgumentList.AntiJamRef2)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("请设置抗干扰应对策略参考通道！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Please set anti-jamming strategy reference channel!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (ArgumentList.AntiJamRef1 && string.IsNullOrEmpty(ArgumentList.SetAntiJamRef1))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("请设置抗干扰应对策略参考通道一！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Please set anti-jamming strategy reference channel 1!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (ArgumentList.AntiJamRef2 && string.IsNullOrEmpty(ArgumentList.SetAntiJamRef2))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("请设置抗干扰应对策略参考通道二！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Please set anti-jamming strategy reference channel 2!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (string.IsNullOrEmpty(ArgumentList.SetCkFixSpeed))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值修复速度不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Environment value repair speed cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (Convert.ToInt32(ArgumentList.SetCkFixSpeed) < 0 || Convert.ToInt32(ArgumentList.SetCkFixSpeed) > 255)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("环境值修复速度的值不在范围内，范围：0~255！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Environment value The value of repair speed out of range, range: 0~255!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (string.IsNullOrEmpty(ArgumentList.SetAntiJamReferenceValue))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("参考通道抖动阀值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Refer to the channel jitter threshold cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (Convert.ToInt32(ArgumentList.SetAntiJamReferenceValue) < 20 || Convert.ToInt32(ArgumentList.SetAntiJamReferenceValue) > 60)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("参考通道抖动阀值不在范围内，范围：20~60！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Refer to the channel jitter threshold out of range, range: 20~60!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else
                        {
                            int num = 0;
                            for (int i = 0; i < TouchPinItemList.Count; i++)
                            {
                                if (TouchPinItemList[i].AntiJamSence)
                                {
                                    num++;
                                }
                            }
                            if (num <= 0)
                            {
                                if (App.SetZh_cn)
                                {
                                    MessageBox.Show("请配置抗干扰对策中触摸深度阀值！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                    return;
                                }
                                MessageBox.Show("Please select touch depth threshold!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                        }
                    }
                    // The long-touch release speed has only a lower bound: any value of 10 or more
                    // passes, so "10" and "5000" are accepted and "9" is refused.
                    if (ArgumentList.SetExtenLongTouchReleaseEnable)
                    {
                        if (string.IsNullOrEmpty(ArgumentList.SetExtenLongTouchFixSpeed))
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("异常按键释放检测速率的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("Abnormal key release detection rate cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        else if (Convert.ToInt32(ArgumentList.SetExtenLongTouchFixSpeed) < 10)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("参考通道抖动阀值应大于10", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("The jitter threshold of the reference channel should be greater than 10!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
            }
            else if (SetChip == "PMS160")
            {
                // PMS160 checks: IFC resolution and frequency calibration must be set. Further
                // fields depend on the position of SetIfcMode in IfcModeList: position 0 needs the
                // capacitance coefficient and the pulse count limit, and position 1 needs the
                // reading time.
                if (string.IsNullOrEmpty(ArgumentList.SetIfcResolution))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("IFC分辨率不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of IFC resolution cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (string.IsNullOrEmpty(ArgumentList.SetIfcAjust))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("IFC频率校准的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of IFC frequency calibration cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 0)
                {
                    if (string.IsNullOrEmpty(ArgumentList.SetIfcCap))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("参考电容系数的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of the reference capacitance coefficient cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcCap) < 0 || Convert.ToInt32(ArgumentList.SetIfcCap) > 15)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("参考电容系数的值不在范围内，范围：0~15", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The jitter threshold of the reference channel out of range,range: 20~60!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // These are separate ifs, not else-ifs, so mode 0 runs both the capacitance check
                // above and the pulse count check here. The pulse count must be 1..255.
                if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 0)
                {
                    if (string.IsNullOrEmpty(ArgumentList.SetIfcCount))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("IFC脉冲计数上限的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of the upper limit of IFC pulse count cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcCount) < 1 || Convert.ToInt32(ArgumentList.SetIfcCount) > 255)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("IFC脉冲计数上限的值不在范围内，范围：1~255", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of the upper limit of IFC pulse out of range,range: 1~255!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // Mode position 1 needs the reading time in 100..3000: "100" passes and "99"
                // fails.
                if (ArgumentList.IfcModeList.IndexOf(ArgumentList.SetIfcMode) == 1)
                {
                    if (string.IsNullOrEmpty(ArgumentList.SetIfcTiming))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("IFC读数时间的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of the IFC reading time count cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcTiming) < 100 || Convert.ToInt32(ArgumentList.SetIfcTiming) > 3000)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("IFC读数时间的值不在范围内，范围：100~3000", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The value of the IFC reading time out of range,range:100~3000!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // The custom checksum is checked only when CheckSumModifyEnable is on, and it must
                // not be empty.
                if (ArgumentList.CheckSumModifyEnable)
                {
                    if (string.IsNullOrEmpty(ArgumentList.UserDefineCheckSum))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("请设置自定义CheckSum值！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Please set UserDefine CheckSum!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Regex.IsMatch(ArgumentList.UserDefineCheckSum.ToUpper().Replace("0X", ""), "^[0-9A-Fa-f]+$"))
                    {
                        // Only the second of three bytes is limited. The digits are left-padded to
                        // six characters and characters 2..3 are parsed as hex. "0x12403F" becomes
                        // "12403F", whose byte "40" is 64 and over 63, so it is refused. "3FFF"
                        // pads to "003FFF", whose byte "3F" is 63, so it passes. Input longer than
                        // six digits is not padded, so the two characters are still taken counting
                        // from the left.
                        if (Convert.ToInt32(ArgumentList.UserDefineCheckSum.ToUpper().Replace("0X", "").PadLeft(6, '0').Substring(2, 2), 16) > 63)
                        {
                            if (App.SetZh_cn)
                            {
                                MessageBox.Show("自定义CheckSum第二Byte的值不能大于0x3F！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            MessageBox.Show("The UserDefined CheckSum second Byte value cannot be larger than 0x3F!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("自定义CheckSum值有误！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The UserSefined CheckSum value is incorrect!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // The IFC release margin is a separate setting, SetIfcReleaseMargin, but the code
                // uses the same 0..20 range as the CS group's margin.
                if (string.IsNullOrEmpty(ArgumentList.SetIfcReleaseMargin))
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("TK释放裕量的值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of TK release margin cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (Convert.ToInt32(ArgumentList.SetIfcReleaseMargin) < 0 || Convert.ToInt32(ArgumentList.SetIfcReleaseMargin) > 20)
                {
                    if (App.SetZh_cn)
                    {
                        MessageBox.Show("TK释放裕量的值不在范围内，范围：0~20", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MessageBox.Show("The value of TK release margin out of range,range:100~3000!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                else if (ArgumentList.SetIfcEnvFix)
                {
                    if (string.IsNullOrEmpty(ArgumentList.SetIfcEnvFixCountFree))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("无按键时环境值修复计数值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is no touch, the value of the environment value fixer cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcEnvFixCountFree) < 1 || Convert.ToInt32(ArgumentList.SetIfcEnvFixCountFree) > 100)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("无按键时环境值修复计数值不在范围内，范围：1~100", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is no touch, the value of the environment value fixer out of range,range:1~100!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (string.IsNullOrEmpty(ArgumentList.SetIfcEnvFixCountBusy))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("有按键时环境值修复计数值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is touch, the value of the environment value fixer cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcEnvFixCountBusy) < 1 || Convert.ToInt32(ArgumentList.SetIfcEnvFixCountBusy) > 100)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("有按键时环境值修复计数值不在范围内，范围：1~100", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is touch, the value of the environment value fixer out of range,range:1~100!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (string.IsNullOrEmpty(ArgumentList.SetIfcNoiseMarginMin))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触摸值抖动开始环境值修复的最小值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is touch, the value of the environment value fixer cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMin) < 1 || Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMin) > 100)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触摸值抖动开始环境值修复的最小值不在范围内，范围：1~100", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("When there is touch, the value of the environment value fixer out of range,range:1~100!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (string.IsNullOrEmpty(ArgumentList.SetIfcNoiseMarginMax))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触摸值抖动开始环境值修复的最大值不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Touch value jitter start environment value repair maximum cannot be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMax) < 1 || Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMax) > 100)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触摸值抖动开始环境值修复的最大值不在范围内，范围：1~100", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Touch value jitter start environment value repair maximum out of range,range:1~100!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMax) <= Convert.ToInt32(ArgumentList.SetIfcNoiseMarginMin))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("触摸值抖动开始环境值修复的最大值不应大于最小值！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Touch value jitter start environment value repair maximum should not be greater than minimum!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (string.IsNullOrEmpty(ArgumentList.SetIfcNoiseMarginCnt))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("超出范围次数修复计数不能为空！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Out-of-range repair count be empty!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    else if (Convert.ToInt32(ArgumentList.SetIfcNoiseMarginCnt) < 1 || Convert.ToInt32(ArgumentList.SetIfcNoiseMarginCnt) > 100)
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("超出范围次数修复计数不在范围内，范围：1~100", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("Out-of-range repair count out of range,range:1~100!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
            }
            // The checks from here down to the PMS160 reminder are notices and none of them
            // return, so generation continues past them. For PMS161, PMS163 and PFC460, the wiring
            // reminder depends on the position of SetCsMode in CsModeList: position 0 shows the
            // LDO reminder, and every other position shows the ByPass reminder, including -1 for a
            // value not in the list.
            if (SetChip == "PMS161" || SetChip == "PMS163" || SetChip == "PFC460")
            {
                if (ArgumentList.CsModeList.IndexOf(ArgumentList.SetCsMode) == 0)
                {
                    if (App.SetZh_cn)
                    {
                        DMessageBox.Show("提示：", "当选择LDO模式时请注意将CS引脚接GND！", 1);
                    }
                    else
                    {
                        DMessageBox.Show("Message:", "When selecting LDO mode, connect the CS pin to GND!", 1);
                    }
                }
                else if (App.SetZh_cn)
                {
                    DMessageBox.Show("提示：", "当选择ByPass模式时请注意将CS引脚接VDD！", 2);
                }
                else
                {
                    DMessageBox.Show("Message:", "When selecting ByPass mode, connect the CS pin to VDD!", 2);
                }
            }
            // For PFC460 and MGU100, every channel whose PinName contains "PD0" or "PD1" shows the
            // emulation warning, so two such channels show it twice. Matching is by substring, not
            // by whole name.
            if (SetChip == "PFC460" || SetChip == "MGU100")
            {
                for (int j = 0; j < TouchPinItemList.Count; j++)
                {
                    if (TouchPinItemList[j].PinName.Contains("PD0") || TouchPinItemList[j].PinName.Contains("PD1"))
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("当使用PD0或PD1时将不支持仿真！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show("Emulation is not supported when using PD0 or PD1!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                }
            }
            // Every PMS160 project gets the TM2/TM3 reminder once all PMS160 checks have passed,
            // before any overwrite prompt.
            if (SetChip == "PMS160")
            {
                if (App.SetZh_cn)
                {
                    MessageBox.Show("请注意PMS160触摸库中已占用 TM2与TM3！", "提示：", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("Please note that the PMS160 touch library already occupies TM2 and TM3!", "Message:", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            // For PMS160B, each channel whose name contains "PA5" asks OK/Cancel. Cancel stops the
            // whole generation at once; OK only continues the loop, so each further matching
            // channel asks again.
            if (SetChip == "PMS160B" && TouchPinItemList.Count > 0)
            {
                foreach (TouchPinItem touchPinItem2 in TouchPinItemList)
                {
                    if (touchPinItem2.PinName.Contains("PA5"))
                    {
                        MessageBoxResult messageBoxResult;
                        if (App.SetZh_cn)
                        {
                            messageBoxResult = MessageBox.Show("因TK3/PA5与其他通道有设计差异，建议避免使用该通道！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            messageBoxResult = MessageBox.Show("Due to design differences between TK3/PA5 and other channels, it is recommended to avoid using this channel!", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                        }
                        // Returning here happens before the target folder is checked, so a
                        // cancelled run leaves the disk untouched.
                        if (messageBoxResult == MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }
                }
            }
            // The target folder is ProjectPath and ProjectName joined by a backslash. If it
            // already exists, the user must confirm the overwrite before anything is deleted.
            if (Directory.Exists(ProjectPath + "\\" + ProjectName))
            {
                MessageBoxResult messageBoxResult2;
                if (App.SetZh_cn)
                {
                    messageBoxResult2 = MessageBox.Show("已存在相同名称程序，确认覆盖吗？", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                }
                else
                {
                    messageBoxResult2 = MessageBox.Show("The same name program already exists. Confirm coverage?", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                }
                // The old folder and all of its contents are removed first, so nothing from the
                // earlier output is left when the generator runs.
                if (messageBoxResult2 == MessageBoxResult.OK)
                {
                    // The generator call sits inside the same try as the delete, so an exception
                    // thrown while generating also lands in the catch below and shows the same
                    // already-open message as a failed delete.
                    try
                    {
                        Directory.Delete(ProjectPath + "\\" + ProjectName, true);
                        if (App.SetZh_cn)
                        {
                            CodeGenerator();
                            return;
                        }
                        CodeGeneratorEn();
                        return;
                    }
                    catch
                    {
                        if (App.SetZh_cn)
                        {
                            MessageBox.Show("程序已被打开，无法覆盖！", "提示：", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                            return;
                        }
                        MessageBox.Show("The program has been opened and cannot be overwritten!", "Message:", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // Any answer other than OK ends here, with the existing folder left as it was.
                return;
            }
            else
            {
                // When no folder exists yet, generation starts at once, with App.SetZh_cn choosing
                // the Chinese or the English generator just as in the overwrite path.
                if (App.SetZh_cn)
                {
                    CodeGenerator();
                    return;
                }
                CodeGeneratorEn();
                return;
            }
        }
    }
}
