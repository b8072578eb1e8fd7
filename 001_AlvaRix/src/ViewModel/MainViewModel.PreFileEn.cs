/*
 * Builds a chip-specific assembler header as text and writes it to `outputFile`. The text has
 * include lines, a `.CHIP` line and a block of `.Code_Option` settings between the
 * `//{{PADAUK_CODE_OPTION` and `//}}PADAUK_CODE_OPTION` markers, followed by a fixed tail of jump,
 * ROM address and writer directives. `SetChip` selects one branch of the if/else chain. Each
 * branch reads values from `ArgumentList`, such as `SetWakeTWatchPin`, `SetEMI`, `SetMultiPro` and
 * `SetCsPin`, and copies them into the option lines. The whole text is collected in one
 * `StringBuilder`, then encoded and written to the file in a single call at the end.
 */
using Microsoft.Win32;
using AlvaRix.Common;
using AlvaRix.Model;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using AutoUpdaterDotNET;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        //创建PRE文件
        private void Create_pre_file_En(string outputFile)
        {
            // The text is built in memory and written only at the end. If an exception is thrown
            // while it is built, the file created on the next line is left empty.
            StringBuilder sbr = new StringBuilder();
            // `FileMode.Create` creates the file or truncates an existing one, so any earlier
            // content at `outputFile` is lost as soon as this line runs. The `using` block closes
            // the stream after the final write.
            using (var fs = new FileStream(outputFile, FileMode.Create))
            {
                sbr.Append("\r\n");
                // Each chip gets its own branch. A `SetChip` value that matches none of them
                // writes no include, `.CHIP` or option lines, so only the leading blank line, the
                // end marker and the common tail from below reach the file.
                if(SetChip == "PFC161" || SetChip == "YFC1614")
                {
                    // The backslashes are escaped, so the file receives a relative path such as
                    // `.\Head\extern.h` inside double quotes.
                    sbr.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2407.h\"\r\n");
                    if(SetChip == "PFC161")
                    {
                        sbr.Append(".CHIP\tPFC161\r\n");
                    }
                    else if(SetChip == "YFC1614")
                    {
                        sbr.Append(".CHIP\tYFC1614\r\n");
                    }
                    // This placeholder `.CHIP` line is written as an assembler comment, and most
                    // branches repeat it.
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    // The `#if/#elseif` block is copied verbatim as text. The choice between PA7
                    // and PB7 is made later by whatever processes the file, not by this C# code.
                    sbr.Append("\t#if\tCS_Sel=='PA7'\r\n");
                    sbr.Append("\t\t.Code_Option\tCS_Sel\t\tPA7\r\n");
                    sbr.Append("\t#elseif\tCS_Sel=='PB7'\r\n");
                    sbr.Append("\t\t.Code_Option\tCS_Sel\t\tPB7\r\n");
                    sbr.Append("\t#endif\r\n");
                    // Both an empty pin and "PB0" produce `Interrupt_Src0 PA0`. Any other value,
                    // for example "PA5", is written unchanged as `Interrupt_Src0 PA5` and is
                    // preceded by the note line about the communication port.
                    if(string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        sbr.Append("\t\\This is the UART communication port, please do not change\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tPA3_PA4_Drive\tNormal\r\n");
                    // `SetEMI` only chooses between the `Enable` and `Disable` words. The same
                    // pattern appears in every branch that emits an EMI line.
                    if(ArgumentList.SetEMI){
                        sbr.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    // This pair writes `Security Enable`. `PMS160B` does the same, while the other
                    // branches write `Disable`.
                    sbr.Append("\t.Code_Option\tSecurity\tEnable\t\t// Security 7/8 words Enable\r\n");
                }
                else if(SetChip == "MCU39X")
                {
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");  
                    // The `MCU39X` selection writes `.CHIP MCU390`, not the selected name, and it
                    // has no `extern.h` include.
                    sbr.Append(".CHIP\tMCU390\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("//-------------------Cannot be changed-------------------------------------\r\n");
                    // The wake-pin rule is the same as in the `PFC161` branch: empty or "PB0" maps
                    // to PA0, and any other value is written unchanged after the note line.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        sbr.Append("\t\\This is the UART communication port, please do not change\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\r\n");
                    sbr.Append("//-----------------------------------------------------------------\r\n");
                    // The option lines after the divider match `PMS164`, `XDM2801` and `XDT0164`
                    // line for line.
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "PMS164")
                {
                    // This branch writes the same options as `MCU39X`, except for the `.CHIP` name
                    // and the missing "Cannot be changed" banner.
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");  
                    sbr.Append(".CHIP\tPMS164\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        sbr.Append("\t\\This is the UART communication port, please do not change\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\r\n");
                    sbr.Append("//-----------------------------------------------------------------\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2048.h\"\r\n");  
                    sbr.Append(".CHIP\tPMS161\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    // `PMS161` writes Security and LVR first, and unlike the branches above it
                    // uses dotted pin names such as `PA.0`.
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.2V\r\n");
                    if(ArgumentList.SetEMI){
                        sbr.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    sbr.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    // There is no special case for "PB0" here, so "PB0" becomes `PB.0` rather than
                    // being mapped to PA0.
                    if(string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else
                    {
                        // `Insert(2, ".")` puts a dot after the first two characters, so "PA6"
                        // becomes "PA.6". A pin value shorter than two characters makes `Insert`
                        // throw `ArgumentOutOfRangeException`, which leaves the file empty.
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2,".") + "\r\n");
                    }
                }
                else if(SetChip == "PMS163")
                {
                    sbr.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2049.h\"\r\n");       
                    sbr.Append(".CHIP\tPMS163\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tICE_Set\t\tPA7_as_CS\t// At ICE, use PA7 as CS pin\r\n");
                    // As in the `PFC161` branch, this conditional is emitted as text, here
                    // choosing between PA6 and PA0.
                    sbr.Append("\t#if\tCS_Sel=='PA6'\r\n");
                    sbr.Append("\t\t.Code_Option\tCS_Sel\t\tPA6\r\n");
                    sbr.Append("\t#elseif\tCS_Sel=='PA0'\r\n");
                    sbr.Append("\t\t.Code_Option\tCS_Sel\t\tPA0\r\n");
                    sbr.Append("\t#endif\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    // Two interrupt sources are written, and the pin value decides which one it
                    // fills. Empty gives `Src1 PB.0` and `Src0 PA.0`. "PA0" or "PB5" go to `Src0`,
                    // with `Src1` kept at `PB.0`. Any other pin, for example "PB3", goes to `Src1`
                    // as `PB.3`, with `Src0` kept at `PA.0`.
                    if(string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if(ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2,".") + "\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2,".") + "\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    // These lines are fixed for `PMS163` and do not depend on `ArgumentList`.
                    sbr.Append("\t.Code_Option\tBootup_Time\tFast\r\n");
                    sbr.Append("\t.Code_Option\tPB7_Drive\tNormal\r\n");
                    sbr.Append("\t.Code_Option\tPB4_Drive\tNormal\r\n");
                    if(ArgumentList.SetEMI){
                        sbr.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                }
                else if (SetChip == "XDM2801")
                {
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");  
                    // `XDM2801` matches the `MCU39X` branch line for line, except that its own
                    // name appears in `.CHIP`.
                    sbr.Append(".CHIP\tXDM2801\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("//-------------------Cannot be changed-------------------------------------\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        sbr.Append("\t\\This is the UART communication port, please do not change\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\r\n");
                    sbr.Append("//-----------------------------------------------------------------\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                }
                else if (SetChip == "XDT0164")
                {
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");  
                    // `XDT0164` matches `XDM2801` but adds an EMI line at the end, controlled by
                    // `SetEMI`.
                    sbr.Append(".CHIP\tXDT0164\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("//-------------------Cannot be changed-------------------------------------\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        sbr.Append("\t\\This is the UART communication port, please do not change\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\r\n");
                    sbr.Append("//-----------------------------------------------------------------\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    sbr.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                    if(ArgumentList.SetEMI){
                        sbr.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                }
                else if (SetChip == "PGC464" || SetChip == "PFC460" || SetChip == "MGU100")
                {
                    // The chip name is taken straight from `SetChip`, with a space rather than a
                    // tab after `.CHIP`, and no include lines are written for these three chips.
                    sbr.Append(".CHIP " + SetChip + "\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    // `SetCsPin` is copied verbatim. If it is null, string concatenation leaves
                    // the value after the tabs empty.
                    sbr.Append("\t.Code_Option\tCS_Sel\t\t" + ArgumentList.SetCsPin + "\r\n");
                    sbr.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    sbr.Append("\t.Code_Option\tGPC_P_In\tPA.4\r\n");
                    sbr.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tLPWM_Source\t16MHz\r\n");
                    sbr.Append("\t.Code_Option\tOPA_PWM\t\tDisable\r\n");
                    // The option name `TM2C[3:2]=1` and its value are fixed text. Nothing in this
                    // method computes them.
                    sbr.Append("\t.Code_Option\tTM2C[3:2]=1\tPB2\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    sbr.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    // This follows the same split as `PMS163`, but with `PA.4` as the default
                    // `Src1` and four pins routed to `Src0`. For example, "PA7" gives `Src0 PA.7`,
                    // while "PB1" gives `Src1 PB.1` with `Src0 PA.0`.
                    if(string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if(ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5" || ArgumentList.SetWakeTWatchPin == "PA2" || ArgumentList.SetWakeTWatchPin == "PA7")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2,".") + "\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2,".") + "\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    // This is the only branch whose options depend on `SetMultiPro`: it writes
                    // `4-FPPA` when the flag is set and `1-FPPA` otherwise.
                    if(ArgumentList.SetMultiPro)
                    {
                        sbr.Append("\t.Code_Option\tFPPA\t\t4-FPPA\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tFPPA\t\t1-FPPA\r\n");
                    }
                    if(ArgumentList.SetEMI){
                        sbr.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                }
                else if(SetChip == "PMS160")
                {
                    // `PMS160` uses the same wake-pin rule as `MCU39X` (empty or "PB0" gives PA0),
                    // with LVR at 3.0V.
                    sbr.Append("#include\t\".\\Head\\PT_Lib_2050.h\"\r\n");  
                    sbr.Append(".CHIP\tPMS160\r\n");
                    sbr.Append("//.CHIP\tChip_Name\r\n");
                    sbr.Append("//{{PADAUK_CODE_OPTION\r\n");
                    sbr.Append("\t.Code_Option\tLVR\t\t3.0V\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PB0")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        // This note says the same as the English port note in the other branches,
                        // but in Chinese. Its bytes in the file therefore depend on the encoding
                        // used at the final write.
                        sbr.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.Append("\t.Code_Option\tBootup_Time\tSlow\r\n");
                    sbr.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    sbr.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    sbr.Append("\t.Code_Option\tICE_LPWM_INTR\tAs_G01\t\t// only for ICE: LPWM_INTR from LPWMG0/1\r\n");
                }
                else if (SetChip == "PMS160B")
                {
                    // `AppendLine` ends each line with `Environment.NewLine`, which is "\r\n" on
                    // Windows. This branch mixes it with explicit "\r\n" appends. The branch
                    // writes no include line and no placeholder `.CHIP` comment.
                    sbr.AppendLine();
                    sbr.AppendLine(".CHIP\tPMS160B");
                    sbr.AppendLine("//{{PADAUK_CODE_OPTION");
                    sbr.AppendLine("\t.Code_Option\tLVR\t\t2.5V");
                    // For `PMS160B` the default wake pin is PA5 instead of PA0, and no port note
                    // is written before a custom pin.
                    if(string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || ArgumentList.SetWakeTWatchPin == "PA5")
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\tPA5\r\n");
                    }
                    else
                    {
                        sbr.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    sbr.AppendLine("\t.Code_Option\tICE_LPWM_INTR\tAs_G01\t\t// only for ICE: LPWM_INTR from LPWMG0/1");
                    sbr.AppendLine("\t.Code_Option\tEMI\t\tDisable");
                    sbr.AppendLine("\t.Code_Option\tSecurity\tEnable\t\t// Security 7/8 words Enable");
                    sbr.AppendLine("\t.Code_Option\tBootup_Time\tSlow");
                }
                // From here on, every chip, including an unmatched `SetChip`, gets the same tail.
                sbr.Append("\r\n");
                // Only `PMS160B` leaves out this commented `Load_Ref` block. The end marker that
                // follows is written for all chips.
                if (SetChip != "PMS160B")
                {
                    sbr.Append("//---------------------Single error budgeting------------------------------------\r\n");
                    sbr.Append("//\t.Load_Ref       Debug(PA.0)           // The default communication pin is PA.0\r\n");
                    sbr.Append("//-----------------------------------------------------------------\r\n");
                }
                sbr.Append("//}}PADAUK_CODE_OPTION\r\n");
                sbr.Append("\r\n");
                // This comment block is fixed text for the generated file. The C# code does not
                // enforce the warning it contains.
                sbr.Append("//\t----------- IMPORTANT -------------\r\n");
                sbr.Append("//\tPlease don't change the follow code\r\n");
                sbr.Append("//\tIt only be used for internal Mini-C\r\n");
                sbr.Append("//\t-----------------------------------\r\n");
                sbr.Append("\r\n");
                // Four `FPPA` jump lines need both `HaveMultiPro` and `SetMultiPro`. When either
                // is false, only `FPPA0` is written. For example, `SetMultiPro` true with
                // `HaveMultiPro` false gives a single jump, yet still gives the active `.Writer`
                // line below, because that line checks `SetMultiPro` alone.
                if(ArgumentList.HaveMultiPro && ArgumentList.SetMultiPro)
                {
                    sbr.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                    sbr.Append("\t.JMP\tFPPA1\t<?>, 1\r\n");
                    sbr.Append("\t.JMP\tFPPA2\t<?>, 2\t// If you don't use the FPPAx,\r\n");
                    sbr.Append("\t.JMP\tFPPA3\t<?>, 3\t// System will automatic optimize it.\r\n");
                }
                else
                {
                    sbr.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                }
                // The ROM address and the interrupt `.PUT` line are the same for every chip and
                // every argument combination.
                sbr.Append(".ROMADR\t0x10\r\n");
                sbr.Append("\t.PUT\tInterrupt <reti>, 8\r\n");
                sbr.Append("\r\n");
                // With `SetMultiPro` false the `.Writer` directive is written commented out. With
                // it true, the same line is written active.
                if(!ArgumentList.SetMultiPro)
                {
                    sbr.Append("//.Writer\tSet\tISP_ICE\t//ICE free run\r\n");
                }
                else
                {
                    sbr.Append(".Writer\tSet\tISP_ICE\t//ICE free run\r\n");
                }
                sbr.Append("//#pragma\tdisable\tlogic\r\n");
                // `Encoding.Default` decides the bytes, including those of the Chinese note and
                // any non-ASCII pin or chip value. `GetBytes` emits no byte-order mark.
                byte[] array = Encoding.Default.GetBytes(sbr.ToString());
                // The whole text goes out in one `Write`, and leaving the `using` block flushes
                // and closes the file.
                fs.Write(array, 0, array.Length);
            }
        }
    }
}
