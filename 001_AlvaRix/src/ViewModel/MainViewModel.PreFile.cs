using System.IO;
using System.Text;
using AlvaRix.Common;
using AlvaRix.Model;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        //產生標頭檔
        private void Create_pre_file(string outputFile)
        {
            // All output goes into this builder first. Nothing reaches the file until the single
            // encode-and-write at the end of the using block.
            StringBuilder pre = new StringBuilder();

            // The stream is opened before any text is built. If a later step throws, such as a pin
            // Insert or the encoding lookup, the target file is left created or truncated but
            // empty.
            using (FileStream fsWrite = new FileStream(outputFile, FileMode.Create)) // 打开文件 outputFile ，如果存在则会覆盖原有文件，不存在则会新建
            {
                // Most lines end in an explicit "\r\n" rather than AppendLine, so the file has
                // CRLF endings whatever the platform. The only exception is the PMS160B branch.
                pre.Append("\r\n");

                // The two chip names share every option line. Only the .CHIP directive depends on
                // which one was picked.
                if (SetChip == "PFC161" || SetChip == "YFC1614")
                {
                    // 輸出到文檔
                    pre.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    pre.Append("#include\t\".\\Head\\PT_Lib_2407.h\"\r\n");

                    if (SetChip == "PFC161")
                    {
                        pre.Append(".CHIP\tPFC161\r\n");
                    }
                    else if (SetChip == "YFC1614")
                    {
                        pre.Append(".CHIP\tYFC1614\r\n");
                    }

                    // The "//{{PADAUK_CODE_OPTION" line is the opening marker. The shared tail
                    // writes the matching closing marker after every branch, so any new chip
                    // branch must write this opener too.
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    // The #if/#elseif block is copied literally. CS_Sel is resolved later by the
                    // assembler's own preprocessor, not by this C# code.
                    pre.Append("\t#if\tCS_Sel=='PA7'\r\n");
                    pre.Append("\t\t.Code_Option\tCS_Sel\t\tPA7\r\n");
                    pre.Append("\t#elseif\tCS_Sel=='PB7'\r\n");
                    pre.Append("\t\t.Code_Option\tCS_Sel\t\tPB7\r\n");
                    pre.Append("\t#endif\r\n");
                    // Wake pin rule used by several branches. Null, empty or "PB0" all produce
                    // Interrupt_Src0 PA0. Any other value is written verbatim after a note line.
                    // For example, "PA5" gives "\t.Code_Option\tInterrupt_Src0\tPA5".
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    pre.Append("\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tPA3_PA4_Drive\tNormal\r\n");
                    // SetEMI only chooses between the Enable and Disable spellings of the same
                    // option line.
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }

                    // Security is set to Enable here and in the PMS160B branch. Every other branch
                    // that writes Security sets it to Disable.
                    pre.Append("\t.Code_Option\tSecurity\tEnable\t\t// Security 7/8 words Enable\r\n");

                }
                else if (SetChip == "MCU39X")
                {
                    // The .CHIP written is MCU390, not the SetChip value MCU39X. Unlike the PFC161
                    // branch, there is no extern.h include.
                    pre.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    pre.Append(".CHIP\tMCU390\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    // The dashed divider lines bracket the Interrupt_Src0 line. The other options
                    // follow after the closing divider.
                    pre.Append("//-------------------不可更改-------------------------------------\r\n");
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }
                    pre.Append("\r\n");
                    pre.Append("//-----------------------------------------------------------------\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                }
                else if (SetChip == "PMS164")
                {
                    // The output matches the MCU39X branch except for the .CHIP name and the
                    // missing opening divider line. The same wake pin rule and EMI choice apply.
                    pre.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    pre.Append(".CHIP\tPMS164\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");

                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }

                    pre.Append("\r\n");
                    pre.Append("//-----------------------------------------------------------------\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                }
                else if (SetChip == "PMS161")
                {
                    // 輸出到文檔
                    pre.Append("#include\t\".\\Head\\PT_Lib_2048.h\"\r\n");
                    // PMS161 writes Security and LVR first and Interrupt_Src0 last, with pin names
                    // in dotted form.
                    pre.Append(".CHIP\tPMS161\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.2V\r\n");
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }

                    pre.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    // There is no PB0 special case here. An empty pin gives "PA.0". Any other
                    // value gets a dot inserted at index 2, so "PA5" becomes "PA.5" and "PB0"
                    // becomes "PB.0". A one-character value makes Insert throw
                    // ArgumentOutOfRangeException.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                }
                else if (SetChip == "PMS163")
                {
                    // 輸出到文檔
                    pre.Append("#include\t\".\\Head\\extern.h\"\r\n");
                    pre.Append("#include\t\".\\Head\\PT_Lib_2049.h\"\r\n");
                    pre.Append(".CHIP\tPMS163\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    // ICE_Set fixes PA7 as the CS pin for the in-circuit emulator. The real CS pin
                    // is still chosen by the CS_Sel block that follows.
                    pre.Append("\t.Code_Option\tICE_Set\t\tPA7_as_CS\t// At ICE, use PA7 as CS pin\r\n");
                    pre.Append("\t#if\tCS_Sel=='PA6'\r\n");
                    pre.Append("\t\t.Code_Option\tCS_Sel\t\tPA6\r\n");
                    pre.Append("\t#elseif\tCS_Sel=='PA0'\r\n");
                    pre.Append("\t\t.Code_Option\tCS_Sel\t\tPA0\r\n");
                    pre.Append("\t#endif\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");

                    // PMS163 has two interrupt sources, Src1 defaulting to PB.0 and Src0 to PA.0.
                    // "PA0" or "PB5" replaces Src0. Any other non-empty value replaces Src1 and
                    // Src0 stays PA.0. For example, "PB2" yields Src1 PB.2 and Src0 PA.0.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if(ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5")
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\tPB.0\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }

                    pre.Append("\t.Code_Option\tBootup_Time\tFast\r\n");
                    pre.Append("\t.Code_Option\tPB7_Drive\tNormal\r\n");
                    pre.Append("\t.Code_Option\tPB4_Drive\tNormal\r\n");
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                }
                else if (SetChip == "XDM2801")
                {
                    // 輸出到文檔
                    pre.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    // XDM2801 matches MCU39X except for the .CHIP name and one difference: no EMI
                    // line is written, so SetEMI has no effect for this chip.
                    pre.Append(".CHIP\tXDM2801\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("//-------------------不可更改-------------------------------------\r\n");

                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }

                    pre.Append("\r\n");
                    pre.Append("//-----------------------------------------------------------------\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");

                }
                else if (SetChip == "XDT0164")
                {
                    // 輸出到文檔
                    pre.Append("#include\t\".\\Head\\PT_Lib_2031.h\"\r\n");
                    // XDT0164 matches the MCU39X branch line for line, apart from the .CHIP name.
                    pre.Append(".CHIP\tXDT0164\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("//-------------------不可更改-------------------------------------\r\n");

                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }

                    pre.Append("\r\n");
                    pre.Append("//-----------------------------------------------------------------\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tPA7_Sel\t\tAs_CS\r\n");
                    pre.Append("\t.Code_Option\tGPC_PWM\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tDrive\t\tNormal\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.0V\r\n");
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                }
                else if (SetChip == "PGC464" || SetChip == "PFC460" || SetChip == "MGU100")
                {
                    // This group writes no #include line. It puts a space rather than a tab after
                    // .CHIP and uses SetChip itself as the chip name.
                    pre.Append(".CHIP " + SetChip + "\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t2.5V\r\n");
                    // SetCsPin is concatenated as is. A null value leaves the option with an empty
                    // value, since string concatenation treats null as empty.
                    pre.Append("\t.Code_Option\tCS_Sel\t\t" + ArgumentList.SetCsPin + "\r\n");
                    pre.Append("\t.Code_Option\tComparator_Edge\tAll_Edge\r\n");
                    pre.Append("\t.Code_Option\tGPC_P_In\tPA.4\r\n");
                    pre.Append("\t.Code_Option\tPWM_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tLPWM_Source\t16MHz\r\n");
                    pre.Append("\t.Code_Option\tOPA_PWM\t\tDisable\r\n");
                    // The option name "TM2C[3:2]=1" is written as a literal string, with no value
                    // computed here.
                    pre.Append("\t.Code_Option\tTM2C[3:2]=1\tPB2\r\n");
                    pre.Append("\t.Code_Option\tTMx_Bit\t\t6BIT\r\n");
                    pre.Append("\t.Code_Option\tTMx_Source\t16MHz\r\n");
                    // Defaults are Src1 PA.4 and Src0 PA.0. PA0, PB5, PA2 or PA7 go to Src0 in
                    // dotted form, for example "PA2" becomes PA.2. Any other pin goes to Src1, for
                    // example "PB6" gives Src1 PB.6 with Src0 PA.0. Values shorter than two
                    // characters make Insert throw.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    else if(ArgumentList.SetWakeTWatchPin == "PA0" || ArgumentList.SetWakeTWatchPin == "PB5" || ArgumentList.SetWakeTWatchPin == "PA2" || ArgumentList.SetWakeTWatchPin == "PA7")
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\tPA.4\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src1\t" + ArgumentList.SetWakeTWatchPin.Insert(2, ".") + "\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA.0\r\n");
                    }
                    // The FPPA count here depends on SetMultiPro alone. The jump table in the
                    // shared tail also requires HaveMultiPro before it writes four entries.
                    if (ArgumentList.SetMultiPro)
                    {
                        pre.Append("\t.Code_Option\tFPPA\t\t4-FPPA\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tFPPA\t\t1-FPPA\r\n");
                    }
                    if (ArgumentList.SetEMI)
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tEnable\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    }
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");

                }
                else if (SetChip == "PMS160")
                {
                    //輸出到文檔
                    pre.Append("#include\t\".\\Head\\PT_Lib_2050.h\"\r\n");
                    // PMS160 writes its EMI line as Disable unconditionally, ignoring SetEMI, and
                    // sets Bootup_Time to Slow and LVR to 3.0V.
                    pre.Append(".CHIP\tPMS160\r\n");
                    pre.Append("//.CHIP\tChip_Name\r\n");
                    pre.Append("//{{PADAUK_CODE_OPTION\r\n");
                    pre.Append("\t.Code_Option\tLVR\t\t3.0V\r\n");

                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PB0"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA0\r\n");
                    }
                    else
                    {
                        pre.Append("\t\\此处为UART通讯端口，请勿更改\r\n");
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }

                    pre.Append("\t.Code_Option\tBootup_Time\tSlow\r\n");
                    pre.Append("\t.Code_Option\tEMI\t\tDisable\r\n");
                    pre.Append("\t.Code_Option\tSecurity\tDisable\t\t// Security Disable\r\n");
                    pre.Append("\t.Code_Option\tICE_LPWM_INTR\tAs_G01\t\t// only for ICE: LPWM_INTR from LPWMG0/1\r\n");
                }
                else if (SetChip == "PMS160B")
                {
                    // This branch uses AppendLine, which ends lines with Environment.NewLine.
                    // Together with the leading "\r\n" this leaves two blank lines before .CHIP.
                    // It also omits the "//.CHIP\tChip_Name" line.
                    pre.AppendLine();
                    pre.AppendLine(".CHIP\tPMS160B");
                    pre.AppendLine("//{{PADAUK_CODE_OPTION");
                    pre.AppendLine("\t.Code_Option\tLVR\t\t2.5V");

                    // Here the default pin is PA5. Null, empty or "PA5" give PA5, and any other
                    // value is written verbatim without the note line that other branches add.
                    if (string.IsNullOrEmpty(ArgumentList.SetWakeTWatchPin) || (ArgumentList.SetWakeTWatchPin == "PA5"))
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\tPA5\r\n");
                    }
                    else
                    {
                        pre.Append("\t.Code_Option\tInterrupt_Src0\t" + ArgumentList.SetWakeTWatchPin + "\r\n");
                    }

                    pre.AppendLine("\t.Code_Option\tICE_LPWM_INTR\tAs_G01\t\t// only for ICE: LPWM_INTR from LPWMG0/1");
                    pre.AppendLine("\t.Code_Option\tEMI\t\tDisable");
                    pre.AppendLine("\t.Code_Option\tSecurity\tEnable\t\t// Security 7/8 words Enable");
                    pre.AppendLine("\t.Code_Option\tBootup_Time\tSlow");
                }

                // The shared tail starts here and runs for every SetChip value. If the value
                // matched no branch, the file contains only this tail, including a closing marker
                // with no opener.
                pre.Append("\r\n");

                // PMS160B is the only chip whose output skips this commented debug-pin block.
                if (SetChip != "PMS160B")
                {
                    pre.Append("//---------------------单线侦错------------------------------------\r\n");
                    pre.Append("//\t.Load_Ref       Debug(PA.0)           // 预设以 PA.0 作通讯脚位。\r\n");
                    pre.Append("//-----------------------------------------------------------------\r\n");
                }


                // This closes the option block opened inside each branch. Everything after it is
                // written the same way for all chips apart from the flag checks below.
                pre.Append("//}}PADAUK_CODE_OPTION\r\n");
                pre.Append("\r\n");
                pre.Append("//\t----------- IMPORTANT -------------\r\n");
                pre.Append("//\tPlease don't change the follow code\r\n");
                pre.Append("//\tIt only be used for internal Mini-C\r\n");
                pre.Append("//\t-----------------------------------\r\n");
                pre.Append("\r\n");

                // Four jump entries are written only when both HaveMultiPro and SetMultiPro are
                // true. In every other case just the FPPA0 entry is written.
                if (ArgumentList.HaveMultiPro && ArgumentList.SetMultiPro)
                {
                    pre.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                    pre.Append("\t.JMP\tFPPA1\t<?>, 1\r\n");
                    pre.Append("\t.JMP\tFPPA2\t<?>, 2\t// If you don't use the FPPAx,\r\n");
                    pre.Append("\t.JMP\tFPPA3\t<?>, 3\t// System will automatic optimize it.\r\n");
                }
                else
                {
                    pre.Append("\t.JMP\tFPPA0\t<?>, 0\r\n");
                }

                // The ROM address and interrupt PUT lines are written identically for every chip.
                pre.Append(".ROMADR\t0x10\r\n");
                pre.Append("\t.PUT\tInterrupt <reti>, 8\r\n");
                pre.Append("\r\n");
                // Without multi-processor mode the writer setting is still emitted, but as a
                // comment. With SetMultiPro true it becomes an active directive.
                if (!ArgumentList.SetMultiPro)
                {
                    pre.Append("//.Writer\tSet\tISP_ICE\t//ICE free run\r\n");
                }
                else
                {
                    pre.Append(".Writer\tSet\tISP_ICE\t//ICE free run\r\n");
                }

                if (SetChip != "PMS160" && SetChip != "PMS160B")
                {
                    pre.Append("#pragma Disable ICE_LIB_Intr\r\n");
                }

                pre.Append("//#pragma\tdisable\tlogic\r\n");

                // The whole text is encoded at once, including the Chinese comment lines. On .NET
                // Core and later, GetEncoding("GB2312") only succeeds if a code-pages encoding
                // provider has been registered. Characters outside GB2312 are replaced by the
                // encoder's default fallback.
                byte[] fileContent = System.Text.Encoding.GetEncoding("GB2312").GetBytes(pre.ToString());

                // This is the single write for the file. Disposing the stream at the end of the
                // using block flushes and closes it.
                fsWrite.Write(fileContent, 0, fileContent.Length);
            }
        }

    }

}
