/*
 * Builds the text of a header file for the selected chip and package and writes it to the given
 * path. The one method reads the view model's SetChip and SetPack and several ArgumentList
 * settings: the multi-processor flags, the mode and mode list, and the CS pin. It appends lines to
 * a StringBuilder in a fixed order: the include guard, UART clock, chip identity, CS selection,
 * package code, system clock and FPPA0 duty, the delay macro, user macro stubs, an optional
 * program mode, the ADC aliases, and the closing guard. Only after the whole text is built is it
 * encoded and written in one call.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using AlvaRix.Common;
using AlvaRix.Model;
using AlvaRix.View;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        #region 產生讀檔程式函式

        /// <summary>
        /// 英文版
        /// </summary>
        private void Create_extern_h_file_En(string outputFile)
        {
            // All text is collected here first and turned into bytes only at the end, so the file
            // content goes out in a single write.
            StringBuilder builder = new StringBuilder();
            // FileMode.Create creates the file, or truncates an existing one, as soon as the
            // stream opens. If anything below throws before the final write, the file is left
            // empty. The using block closes the stream on both paths.
            using (FileStream fs = new FileStream(outputFile, FileMode.Create))
            {
                builder.Append("\r\n");
                // The emitted header is wrapped in an include guard on the symbol extern_h. The
                // final #endif appended at the end closes it, so the two must stay paired.
                builder.Append("#ifndef	extern_h\r\n");
                builder.Append("#define	extern_h\r\n\r\n");
                // UART_Clock depends first on whether multi-processor mode is selected. With it
                // off, one chip value gets 1000000 and every other chip gets 2000000.
                if (!ArgumentList.SetMultiPro)
                {
                    if (SetChip != "PMS160")
                        builder.Append($"UART_Clock	=>	2000000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA\r\n");
                    else
                        builder.Append($"UART_Clock	=>	1000000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA\r\n");
                }
                else
                {
                    // In multi-processor mode the value comes from the position of SetPMode in
                    // PModeList. Positions 0, 1 and 3 give 1000000, positions 2 and 4 give 500000,
                    // and position 5 gives 250000. Any other position, including -1 when SetPMode
                    // is not in the list, falls to 500000.
                    if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 0)
                        builder.Append($"UART_Clock	=>	1000000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 1)
                        builder.Append($"UART_Clock	=>	1000000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 2)
                        builder.Append($"UART_Clock	=>	500000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 3)
                        builder.Append($"UART_Clock	=>	1000000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 4)
                        builder.Append($"UART_Clock	=>	500000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else if (ArgumentList.PModeList.IndexOf(ArgumentList.SetPMode) == 5)
                        builder.Append($"UART_Clock	=>	250000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                    else
                        builder.Append($"UART_Clock	=>	500000	//	Used at UART, if FPPA > 1 , is the frequency of FPPA0\r\n");
                }
                // Each recognised SetChip value writes a symbol with its code and a Chip_Name
                // line. An unrecognised value writes neither, and the header continues without
                // them.
                if (SetChip == "MCU39X")
                {
                    builder.Append($"MCU390	=>	0x3901\r\n");
                    builder.Append($"Chip_Name	=>	MCU390\r\n");
                }
                else if (SetChip == "PFC161")
                {
                    builder.Append($"PFC161	=>	0x161F\r\n");
                    builder.Append($"Chip_Name	=>	PFC161\r\n");
                }
                else if (SetChip == "YFC1614")
                {
                    builder.Append($"YFC1614	=>	0x4111\r\n");
                    builder.Append($"Chip_Name	=>	YFC1614\r\n");

                }
                else if (SetChip == "PMS164")
                {
                    builder.Append($"PMS164	=>	0x1642\r\n");
                    builder.Append($"Chip_Name	=>	PMS164\r\n");
                }
                else if (SetChip == "PMS161")
                {
                    builder.Append($"PMS161	=>	0x1611\r\n");
                    builder.Append($"Chip_Name	=>	PMS161\r\n");
                }
                else if (SetChip == "PMS163")
                {
                    builder.Append($"PMS163	=>	0x1631\r\n");
                    builder.Append($"Chip_Name	=>	PMS163\r\n");
                }
                else if (SetChip == "XDM2801")
                {
                    // This branch and the next also emit the same symbol and code as an earlier
                    // branch, next to their own name with that code, so the emitted header defines
                    // both names.
                    builder.Append($"PMS164	=>	0x1642\r\n");
                    builder.Append($"XDM2801	=>	0x1642\r\n");
                    builder.Append($"Chip_Name	=>	XDM2801\r\n");
                }
                else if (SetChip == "XDT0164")
                {
                    builder.Append($"PMS164	=>	0x1642\r\n");
                    builder.Append($"XDT0164	=>	0x1642\r\n");
                    builder.Append($"Chip_Name	=>	XDT0164\r\n");
                }
                else if (SetChip == "PGC464")
                {
                    builder.Append($"PGC464	=>	0x4641\r\n");
                    builder.Append($"Chip_Name	=>	PGC464\r\n");
                }
                else if (SetChip == "PFC460")
                {
                    builder.Append($"PFC460	=>	0x4601\r\n");
                    builder.Append($"Chip_Name	=>	PFC460\r\n");
                }
                else if (SetChip == "MGU100")
                {
                    builder.Append($"MGU100	=>	0x1001\r\n");
                    builder.Append($"Chip_Name	=>	MGU100\r\n");
                }
                else if (SetChip == "PMS160")
                {
                    builder.Append($"PMS160	=>	0x1601\r\n");
                    builder.Append($"Chip_Name	=>	PMS160\r\n");
                }
                else if (SetChip == "PMS160B")
                {
                    // AppendLine ends lines with Environment.NewLine instead of an explicit
                    // "\r\n". On Windows both give a carriage return and line feed.
                    builder.AppendLine($"PMS160B	=>	0x1602");
                    builder.AppendLine($"Chip_Name	=>	PMS160B");
                }

                // The CS_Sel line is skipped for two chip values and whenever SetCsPin is null or
                // empty. Otherwise it takes the last three characters, so SetCsPin must be at
                // least three characters long or Substring throws. For example, a value ending in
                // XYZ writes 'XYZ'.
                if (SetChip != "PMS160" && SetChip != "PMS160B")
                    if (!string.IsNullOrEmpty(ArgumentList.SetCsPin))
                        builder.Append("CS_Sel	=>	'" + ArgumentList.SetCsPin.Substring(ArgumentList.SetCsPin.Length - 3, 3) + "';\r\n");
                #region 封包設定

                // SetPack must match a case label exactly, including the combined labels with
                // slashes. There is no default case, so an unmatched or null value adds no
                // C_Package line.
                switch (SetPack)
                {
                    case "U06":
                        builder.Append("C_Package	=>	0x5060;	//U06\r\n");
                        break;

                    case "U06A":
                        builder.Append("C_Package	=>	0x506A;	//U06A\r\n");
                        break;

                    case "U06B":
                        builder.Append("C_Package	=>	0x506B;	//U06B\r\n");
                        break;

                    case "S08":
                        builder.Append("C_Package	=>	0xA080;	//S08\r\n");
                        break;

                    case "S08A":
                        builder.Append("C_Package	=>	0xA08A;	//S08A\r\n");
                        break;

                    case "S08B":
                        builder.Append("C_Package	=>	0xA08B;	//S08B\r\n");
                        break;

                    case "S14":
                        builder.Append("C_Package	=>	0xA140;	//S14\r\n");
                        break;

                    case "S16":
                        builder.Append("C_Package	=>	0xA160;	//S16\r\n");
                        break;

                    case "S16A":
                        builder.Append("C_Package	=>	0xA16A;	//S16A\r\n");
                        break;

                    case "S16B":
                        builder.Append("C_Package	=>	0xA16B;	//S16B\r\n");
                        break;

                    // The label is the whole combined string, so a value holding only one of the
                    // slash-separated names does not match.
                    case "S20/H20/T20":
                        builder.Append("C_Package	=>	0xA200;	//S20/H20/T20\r\n");
                        break;

                    case "S24":
                        builder.Append("C_Package	=>	0xA240;	//S24\r\n");
                        break;

                    case "S28/T28":
                        builder.Append("C_Package	=>	0xA280;	//S28/T28\r\n");
                        break;

                    case "M10":
                        builder.Append("C_Package	=>	0x9100;	//M10\r\n");
                        break;

                    case "EY10":
                        builder.Append("C_Package	=>	0x8100;	//EY10\r\n");
                        break;

                    case "EY10B":
                        builder.Append("C_Package	=>	0x810B;	//EY10B\r\n");
                        break;

                    case "2N06":
                        builder.Append("C_Package	=>	0x7060;	//2N06\r\n");
                        break;

                    case "2N08":
                        builder.Append("C_Package	=>	0x7080;	//2N08\r\n");
                        break;

                    case "2N08A":
                        builder.Append("C_Package	=>	0x708A;	//2N08A\r\n");
                        break;

                    case "2N08B":
                        builder.Append("C_Package	=>	0x708B;	//2N08B\r\n");
                        break;

                    case "J16A":
                        // Here and in the next case, the trailing comment text differs from the
                        // case label; only the value before the semicolon carries the code.
                        builder.Append("C_Package	=>	0x6160;	//1J16A/2J16A\r\n");
                        break;

                    case "N10":
                        builder.Append("C_Package	=>	0x6100;	//4N10\r\n");
                        break;
                }

                #endregion 封包設定

                // From here on the emitted lines are the same for every chip, apart from the
                // clock, duty and program-mode values.
                builder.Append("//---------------------------------------------------------\r\n");
                builder.Append("//Define the system usage below, make sure it is correct\r\n");
                // System_Clock is 1000000 or 4000000 for two chip values and 2000000 otherwise.
                // The emitted System_DIV and delay_us lines below refer to it by name.
                if (SetChip == "PMS160")
                    builder.Append($"System_Clock=>	1000000;	//System clock\r\n");
                else if (SetChip == "PMS160B")
                    builder.Append($"System_Clock=>	4000000;	//System clock\r\n");
                else
                    builder.Append($"System_Clock=>	2000000;	//System clock\r\n");

                // FPPA0_Duty is 1 unless multi-processor mode is on.
                if (!ArgumentList.SetMultiPro)
                    builder.Append("FPPA0_Duty	=>	1;			//FPPA0 Duty\r\n");
                else
                {
                    // In multi-processor mode the duty is the second character of SetPMode, so
                    // SetPMode must be at least two characters long. For example, a mode whose
                    // second character is 4 writes "FPPA0_Duty => 4;".
                    builder.Append("FPPA0_Duty	=>	" + ArgumentList.SetPMode.Substring(1, 1) + ";			//FPPA0 Duty\r\n");
                }
                // The doubled braces are escapes in the interpolated string and produce single
                // braces. System_DIV is left as an expression in the header: 16000000/2000000 = 8,
                // 16000000/1000000 = 16, and 16000000/4000000 = 4.
                builder.Append($"Enum{{ System_DIV = 16000000/System_Clock, }};\r\n");
                // delay_us(x) scales x by System_Clock over FPPA0_Duty and 1000000, with 1 as the
                // floor. For x = 10, System_Clock 2000000 and duty 1, it gives
                // 10*2000000/1/1000000 = 20. If the expression is not greater than 0, the macro
                // uses 1.
                builder.Append("#define	delay_us(x)	.delay	(x)*System_Clock/FPPA0_Duty/1000000 > 0 ? (x)*System_Clock/FPPA0_Duty/1000000 : 1		//FPPA0	delay us definition\r\n");
                builder.Append($"//---------------------------------------------------------\r\n");
                // This emits an empty macro body holding only a commented sample declaration for
                // the user to fill in.
                builder.Append($"Variable_Define_Lib	Macro	//The equivalent of defining global variables in a library can be used in the library (as in Sleep_Run).\r\n");
                builder.Append($"	//BYTE	Variable;	\r\n");
                builder.Append($"EndM\r\n");
                builder.Append($"//---------------------------------------------------------\r\n");
                // Sleep_Run1 and Sleep_Run2 are emitted as expand blocks whose bodies contain only
                // comments. Each is closed by its own endm line.
                builder.Append($"Sleep_Run1	Expand			//After waking up from Sleep, notice that the clock in Sleep mode is IHRC/64\r\n");
                builder.Append($"//------------------------\r\n");
                builder.Append($"//--User can add code-----\r\n");
                builder.Append($"//------------------------\r\n");
                builder.Append($"//\r\n");
                builder.Append($"//	Break;					//Manually jump out of Sleep_Mode()\r\n");
                builder.Append($"endm\r\n");
                builder.Append($"//-----------------\r\n");
                builder.Append($"Sleep_Run2	Expand			//Power saving mode timing scan TK to Sleep again, notice that the clock in Sleep mode is IHRC/64\r\n");
                builder.Append($"//------------------------\r\n");
                builder.Append($"//--User can add code-----\r\n");
                builder.Append($"//------------------------\r\n");
                builder.Append($"//\r\n");
                builder.Append($"//	Break;					//Manually jump out of Sleep_Mode()\r\n");
                builder.Append($"endm\r\n");
                builder.Append($"//---------------------------------------------------------\r\n");
                // Program_Mode requires both HaveMultiPro and SetMultiPro, whereas the UART and
                // duty branches above test SetMultiPro alone. So with SetMultiPro true and
                // HaveMultiPro false, the clock and duty follow the mode but no Program_Mode line
                // is written.
                if (ArgumentList.HaveMultiPro && ArgumentList.SetMultiPro)
                {
                    // Unlike the UART branch, this compares SetPMode to list entries directly.
                    // Each test reached reads that index, so PModeList must hold at least six
                    // entries when none of the earlier entries match. A SetPMode matching none of
                    // the six gives mode 6.
                    if (ArgumentList.SetPMode == ArgumentList.PModeList[0])
                        builder.Append($"	Program_Mode	EQU	0		//	/2,/2\r\n\r\n");
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[1])
                        builder.Append($"	Program_Mode	EQU	1		//	/2,/4,/4\r\n\r\n");
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[2])
                        builder.Append($"	Program_Mode	EQU	2		//	/4,/2,/4\r\n\r\n");
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[3])
                        builder.Append($"	Program_Mode	EQU	3		//	/2,/4,/8,/8\r\n\r\n");
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[4])
                        builder.Append($"	Program_Mode	EQU	4		//	/4,/2,/8,/8\r\n\r\n");
                    else if (ArgumentList.SetPMode == ArgumentList.PModeList[5])
                        builder.Append($"	Program_Mode	EQU	5		//	/8,/2,/4,/8\r\n\r\n");
                    else
                        builder.Append($"	Program_Mode	EQU	6		//	/4,/4,/4,/4\r\n\r\n");
                }
                // This block is written for every chip. When ADCC is defined, it makes ADCRH an
                // alias of ADCR and sets ADCRL to 0 if ADCR exists, and otherwise makes ADCR an
                // alias of ADCRH.
                builder.Append("#if	defined(ADCC)\r\n");
                builder.Append("	#if defined(ADCR)\r\n");
                builder.Append("		ADCRH	EQU		ADCR\r\n");
                builder.Append("		ADCRL	EQU		0\r\n");
                builder.Append("	#else\r\n");
                builder.Append("		ADCR	EQU		ADCRH\r\n");
                builder.Append("	#endif\r\n");
                builder.Append("#endif\r\n\r\n");
                // This closes the include guard opened at the top, with no trailing line break.
                builder.Append($"#endif");

                // Encoding.Default chooses the bytes. Its code page depends on the runtime and
                // system settings, which matters only if SetCsPin or SetPMode hold non-ASCII text.
                byte[] data = Encoding.Default.GetBytes(builder.ToString());
                // All bytes go out in one write, and the using block then closes the stream.
                fs.Write(data, 0, data.Length);
            }
        }

        #endregion 產生讀檔程式函式
    }
}
