/*
 * Turns the pin and register choices held by MainViewModel into a firmware project on disk, and
 * can then open that project in an external IDE. Four helper methods each map a pin name such as
 * "PB5" to one character of a per-port register string and overwrite it: the direction character
 * is cleared, and the pull-up, pull-down and digital-input characters are set. CodeGeneratorEn
 * creates the project folders and picks the touch library files from the SetChip value. It then
 * writes the headers and the .PRE, user function, demo .C, .PRJ and .ini files through other
 * members of the partial class, and copies library resources out of the TouchLibrary assembly.
 * After the files are written it asks whether to launch the IDE at IDE_Path on the new .PRJ file.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows;
using AlvaRix.Common;
using System.Windows.Forms;
using AutoUpdaterDotNET;

namespace AlvaRix.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        //根据使用的pin，设置方向寄存器
        private void PAC_PBC_PCC_PDC_RegSet(string pin)
        {
            // Each pin name picks a port register string and one character position in it. Bit 0
            // is index 10, bits 1 to 3 go down to index 7, index 6 is skipped, and bits 4 to 7 sit
            // at indexes 5 down to 2. For example, "PC5" rewrites index 4 of Reg_PCC. Any name
            // outside PA0 to PD7, including null, matches no case and leaves every register
            // unchanged.
            switch (pin)
            {
                case "PA0":
                    // Strings are immutable, so Remove and Insert build a new string that must be
                    // assigned back; together they replace exactly one character and keep the
                    // length. The register string must be at least 11 characters long, or Remove
                    // throws ArgumentOutOfRangeException. Writing "0" here marks the pin in the
                    // direction register.
                    Reg_PAC = Reg_PAC.Remove(10, 1).Insert(10, "0");
                    break;
                case "PA1":
                    Reg_PAC = Reg_PAC.Remove(9, 1).Insert(9, "0");
                    break;
                case "PA2":
                    Reg_PAC = Reg_PAC.Remove(8, 1).Insert(8, "0");
                    break;
                case "PA3":
                    Reg_PAC = Reg_PAC.Remove(7, 1).Insert(7, "0");
                    break;
                case "PA4":
                    // PA4 jumps from index 7 to index 5. No case writes index 6 or indexes 0 and
                    // 1, so whatever characters the string holds there are kept.
                    Reg_PAC = Reg_PAC.Remove(5, 1).Insert(5, "0");
                    break;
                case "PA5":
                    Reg_PAC = Reg_PAC.Remove(4, 1).Insert(4, "0");
                    break;
                case "PA6":
                    Reg_PAC = Reg_PAC.Remove(3, 1).Insert(3, "0");
                    break;
                case "PA7":
                    Reg_PAC = Reg_PAC.Remove(2, 1).Insert(2, "0");
                    break;

                case "PB0":
                    // Port B repeats the port A index map on Reg_PBC, and ports C and D below do
                    // the same on Reg_PCC and Reg_PDC. A change to the map must therefore be made
                    // in all four blocks, and in the three setters that follow.
                    Reg_PBC = Reg_PBC.Remove(10, 1).Insert(10, "0");
                    break;
                case "PB1":
                    Reg_PBC = Reg_PBC.Remove(9, 1).Insert(9, "0");
                    break;
                case "PB2":
                    Reg_PBC = Reg_PBC.Remove(8, 1).Insert(8, "0");
                    break;
                case "PB3":
                    Reg_PBC = Reg_PBC.Remove(7, 1).Insert(7, "0");
                    break;
                case "PB4":
                    Reg_PBC = Reg_PBC.Remove(5, 1).Insert(5, "0");
                    break;
                case "PB5":
                    Reg_PBC = Reg_PBC.Remove(4, 1).Insert(4, "0");
                    break;
                case "PB6":
                    Reg_PBC = Reg_PBC.Remove(3, 1).Insert(3, "0");
                    break;
                case "PB7":
                    Reg_PBC = Reg_PBC.Remove(2, 1).Insert(2, "0");
                    break;

                case "PC0":
                    Reg_PCC = Reg_PCC.Remove(10, 1).Insert(10, "0");
                    break;
                case "PC1":
                    Reg_PCC = Reg_PCC.Remove(9, 1).Insert(9, "0");
                    break;
                case "PC2":
                    Reg_PCC = Reg_PCC.Remove(8, 1).Insert(8, "0");
                    break;
                case "PC3":
                    Reg_PCC = Reg_PCC.Remove(7, 1).Insert(7, "0");
                    break;
                case "PC4":
                    Reg_PCC = Reg_PCC.Remove(5, 1).Insert(5, "0");
                    break;
                case "PC5":
                    Reg_PCC = Reg_PCC.Remove(4, 1).Insert(4, "0");
                    break;
                case "PC6":
                    Reg_PCC = Reg_PCC.Remove(3, 1).Insert(3, "0");
                    break;
                case "PC7":
                    Reg_PCC = Reg_PCC.Remove(2, 1).Insert(2, "0");
                    break;

                case "PD0":
                    Reg_PDC = Reg_PDC.Remove(10, 1).Insert(10, "0");
                    break;
                case "PD1":
                    Reg_PDC = Reg_PDC.Remove(9, 1).Insert(9, "0");
                    break;
                case "PD2":
                    Reg_PDC = Reg_PDC.Remove(8, 1).Insert(8, "0");
                    break;
                case "PD3":
                    Reg_PDC = Reg_PDC.Remove(7, 1).Insert(7, "0");
                    break;
                case "PD4":
                    Reg_PDC = Reg_PDC.Remove(5, 1).Insert(5, "0");
                    break;
                case "PD5":
                    Reg_PDC = Reg_PDC.Remove(4, 1).Insert(4, "0");
                    break;
                case "PD6":
                    Reg_PDC = Reg_PDC.Remove(3, 1).Insert(3, "0");
                    break;
                case "PD7":
                    Reg_PDC = Reg_PDC.Remove(2, 1).Insert(2, "0");
                    break;
            }
        }

        //根据使用的pin，设置上拉寄存器
        private void PAPH_PBPH_PCPH_PDPH_RegSet(string pin)
        {
            // Uses the same pin-to-index map as the direction setter but writes "1" into the
            // Reg_PxPH strings. Calling it twice for one pin gives the same result, and it only
            // ever sets characters to "1", never back to "0".
            switch (pin)
            {
                case "PA0":
                    Reg_PAPH = Reg_PAPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPH = Reg_PAPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPH = Reg_PAPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPH = Reg_PAPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PAPH = Reg_PAPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPH = Reg_PAPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPH = Reg_PAPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PAPH = Reg_PAPH.Remove(2, 1).Insert(2, "1");
                    break;

                case "PB0":
                    Reg_PBPH = Reg_PBPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPH = Reg_PBPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPH = Reg_PBPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPH = Reg_PBPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPH = Reg_PBPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPH = Reg_PBPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPH = Reg_PBPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPH = Reg_PBPH.Remove(2, 1).Insert(2, "1");
                    break;

                case "PC0":
                    Reg_PCPH = Reg_PCPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPH = Reg_PCPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPH = Reg_PCPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPH = Reg_PCPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPH = Reg_PCPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPH = Reg_PCPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPH = Reg_PCPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPH = Reg_PCPH.Remove(2, 1).Insert(2, "1");
                    break;

                case "PD0":
                    Reg_PDPH = Reg_PDPH.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPH = Reg_PDPH.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPH = Reg_PDPH.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPH = Reg_PDPH.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPH = Reg_PDPH.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPH = Reg_PDPH.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPH = Reg_PDPH.Remove(3, 1).Insert(3, "1");
                    break;
                case "PD7":
                    Reg_PDPH = Reg_PDPH.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }

        //根据使用的pin，设置下拉寄存器
        private void PAPL_PBPL_PCPL_PDPL_RegSet(string pin)
        {
            // Applies the same index map to Reg_PAPL through Reg_PDPL, setting the chosen
            // character to "1". As with the other setters, an unknown pin name is ignored without
            // error.
            switch (pin)
            {
                case "PA0":
                    Reg_PAPL = Reg_PAPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PAPL = Reg_PAPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PAPL = Reg_PAPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PAPL = Reg_PAPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PAPL = Reg_PAPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PAPL = Reg_PAPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PAPL = Reg_PAPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PAPL = Reg_PAPL.Remove(2, 1).Insert(2, "1");
                    break;

                case "PB0":
                    Reg_PBPL = Reg_PBPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBPL = Reg_PBPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBPL = Reg_PBPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBPL = Reg_PBPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBPL = Reg_PBPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBPL = Reg_PBPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBPL = Reg_PBPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBPL = Reg_PBPL.Remove(2, 1).Insert(2, "1");
                    break;

                case "PC0":
                    Reg_PCPL = Reg_PCPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCPL = Reg_PCPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCPL = Reg_PCPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCPL = Reg_PCPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCPL = Reg_PCPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCPL = Reg_PCPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCPL = Reg_PCPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCPL = Reg_PCPL.Remove(2, 1).Insert(2, "1");
                    break;

                case "PD0":
                    Reg_PDPL = Reg_PDPL.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDPL = Reg_PDPL.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDPL = Reg_PDPL.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDPL = Reg_PDPL.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDPL = Reg_PDPL.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDPL = Reg_PDPL.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDPL = Reg_PDPL.Remove(3, 1).Insert(3, "1");
                    break;
                case "PD7":
                    Reg_PDPL = Reg_PDPL.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }

        //根据使用的pin，设置数字输入使能寄存器
        private void PADIER_PBDIER_PCDIER_PDDIER_RegSet(string pin)
        {
            // Sets the pin's character to "1" in the matching Reg_PxDIER string using the shared
            // map. For example, "PD0" rewrites index 10 of Reg_PDDIER and "PD7" rewrites index 2.
            switch (pin)
            {
                case "PA0":
                    Reg_PADIER = Reg_PADIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PA1":
                    Reg_PADIER = Reg_PADIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PA2":
                    Reg_PADIER = Reg_PADIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PA3":
                    Reg_PADIER = Reg_PADIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PA4":
                    Reg_PADIER = Reg_PADIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PA5":
                    Reg_PADIER = Reg_PADIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PA6":
                    Reg_PADIER = Reg_PADIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PA7":
                    Reg_PADIER = Reg_PADIER.Remove(2, 1).Insert(2, "1");
                    break;

                case "PB0":
                    Reg_PBDIER = Reg_PBDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PB1":
                    Reg_PBDIER = Reg_PBDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PB2":
                    Reg_PBDIER = Reg_PBDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PB3":
                    Reg_PBDIER = Reg_PBDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PB4":
                    Reg_PBDIER = Reg_PBDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PB5":
                    Reg_PBDIER = Reg_PBDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PB6":
                    Reg_PBDIER = Reg_PBDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PB7":
                    Reg_PBDIER = Reg_PBDIER.Remove(2, 1).Insert(2, "1");
                    break;

                case "PC0":
                    Reg_PCDIER = Reg_PCDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PC1":
                    Reg_PCDIER = Reg_PCDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PC2":
                    Reg_PCDIER = Reg_PCDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PC3":
                    Reg_PCDIER = Reg_PCDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PC4":
                    Reg_PCDIER = Reg_PCDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PC5":
                    Reg_PCDIER = Reg_PCDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PC6":
                    Reg_PCDIER = Reg_PCDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PC7":
                    Reg_PCDIER = Reg_PCDIER.Remove(2, 1).Insert(2, "1");
                    break;

                case "PD0":
                    Reg_PDDIER = Reg_PDDIER.Remove(10, 1).Insert(10, "1");
                    break;
                case "PD1":
                    Reg_PDDIER = Reg_PDDIER.Remove(9, 1).Insert(9, "1");
                    break;
                case "PD2":
                    Reg_PDDIER = Reg_PDDIER.Remove(8, 1).Insert(8, "1");
                    break;
                case "PD3":
                    Reg_PDDIER = Reg_PDDIER.Remove(7, 1).Insert(7, "1");
                    break;
                case "PD4":
                    Reg_PDDIER = Reg_PDDIER.Remove(5, 1).Insert(5, "1");
                    break;
                case "PD5":
                    Reg_PDDIER = Reg_PDDIER.Remove(4, 1).Insert(4, "1");
                    break;
                case "PD6":
                    Reg_PDDIER = Reg_PDDIER.Remove(3, 1).Insert(3, "1");
                    break;
                case "PD7":
                    Reg_PDDIER = Reg_PDDIER.Remove(2, 1).Insert(2, "1");
                    break;
            }
        }

        //生成代码（英文）
        private void CodeGeneratorEn()
        {
            // The outer try wraps the whole generation. Any exception from folder creation, file
            // writing or a generator method stops the remaining steps, so files already written
            // stay on disk and later ones are not produced.
            try
            {
                string Create_Prj_File_Nm_Tmp;

                #region 选择对应的库、extern_h文件、Lib_Touch_h文件        
                // Paths are built by string concatenation with backslashes, giving
                // ProjectPath\ProjectName with Head and Library subfolders. CreateDirectory does
                // nothing when a folder already exists, so regenerating into the same project
                // keeps the existing folders and their other contents.
                Create_Prj_File_Nm_Tmp = ProjectPath + "\\" + ProjectName;
                Directory.CreateDirectory(Create_Prj_File_Nm_Tmp);
                Create_Prj_File_Nm_Tmp = ProjectPath + "\\" + ProjectName + "\\Head";
                Directory.CreateDirectory(Create_Prj_File_Nm_Tmp);
                Create_Prj_File_Nm_Tmp = ProjectPath + "\\" + ProjectName + "\\Library";
                Directory.CreateDirectory(Create_Prj_File_Nm_Tmp);

                //选择对应芯片                
                if ((SetChip == "PGC464") || (SetChip == "PFC460") || (SetChip == "MGU100"))
                {
                    // Three chips share the 2606 library. lib_srt_file is an absolute pack URI
                    // into the TouchLibrary assembly's Library resources and is read further down;
                    // the two new_ paths are where the header and the library copy are written.
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2606.SRT";
                    if (SetChip == "MGU100")
                    {
                        // MGU100 keeps the 2606 library but gets a header named PT_Lib_2606-2.h,
                        // so it differs from PGC464 and PFC460 only in the header file name.
                        new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2606-2.h";
                    }
                    else
                    {
                        new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2606.h";
                    };
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2606.SRT";
                }
                else if ((SetChip == "PFC161") || (SetChip == "YFC1614"))
                {
                    // PFC161 and YFC1614 both map to the 2407 library and share one header name.
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2407.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2407.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2407.SRT";
                }
                else if (SetChip == "PMS164")
                {
                    // PMS164, PMS161, PMS163, PMS160 and PMS160B each map to a single library
                    // number, and the header name repeats that number. For example, PMS163 gives
                    // Head\PT_Lib_2049.h and Library\2049.SRT.
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2031.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2031.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2031.SRT";
                }
                else if (SetChip == "PMS161")
                {
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2048.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2048.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2048.SRT";
                }
                else if (SetChip == "PMS163")
                {
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2049.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2049.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2049.SRT";
                }
                else if (SetChip == "PMS160")
                {
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2050.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2050.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2050.SRT";
                }
                else if (SetChip == "PMS160B")
                {
                    lib_srt_file = "pack://application:,,,/TouchLibrary;component/Library/2058.SRT";
                    new_lib_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\PT_Lib_2058.h";
                    new_lib_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\2058.SRT";
                }

                //创建extern.h文件
                new_extern_h_file = ProjectPath + "\\" + ProjectName + "\\Head\\extern.h";
                // extern.h is written for every chip. If SetChip matched none of the branches
                // above, lib_srt_file, new_lib_h_file and new_lib_srt_file are not assigned in
                // this call and keep whatever values those fields already held.
                Create_extern_h_file_En(new_extern_h_file);
                //创建PT_Lib.h文件
                if (SetChip == "PMS163" || SetChip == "PGC464" || SetChip == "PFC460" || SetChip == "MGU100" || SetChip == "PMS164" || SetChip == "PMS161" || SetChip == "PFC161" || SetChip == "YFC1614")
                {
                    // This list covers the same chips as the library branches above except PMS160
                    // and PMS160B, which use their own header generators below. For a chip in none
                    // of the three lists, no library header is written.
                    Create_lib_h_file_En(new_lib_h_file);
                }
                else if (SetChip =="PMS160")
                {
                    // PMS160 uses the 2050 library chosen above and gets its header from a
                    // dedicated generator.
                    Create_lib_h_file_En_pms160(new_lib_h_file);
                }
                else if (SetChip == "PMS160B")                
                {
                    // PMS160B pairs with the 2058 library and its own header generator; the two
                    // PMS160 variants are the only chips that do not share Create_lib_h_file_En.
                    Create_lib_h_file_En_pms160B(new_lib_h_file);
                }

                //创建touchkey库
                using (FileStream fsDst = new FileStream(new_lib_srt_file, FileMode.Create))
                {
                    // FileMode.Create overwrites an existing file. The embedded resource stream is
                    // copied byte for byte into the new file, and the using block closes the
                    // destination even if the copy throws.
                    System.Windows.Resources.StreamResourceInfo info = System.Windows.Application.GetResourceStream(new Uri(lib_srt_file, UriKind.Absolute));
                    info.Stream.CopyTo(fsDst);
                };

                //创建touchkey版本号库
                lib_srt_ver_file = "pack://application:,,,/TouchLibrary;component/Library/PT_Lib.SRT";
                // PT_Lib.SRT is the same for every chip and goes into the project root, not the
                // Library folder.
                new_lib_ver_srt_file = ProjectPath + "\\" + ProjectName + "\\PT_Lib.SRT";
                using (FileStream fsDst = new FileStream(new_lib_ver_srt_file, FileMode.Create))
                {
                    // Reads the fixed PT_Lib.SRT resource URI set just above, independent of
                    // SetChip.
                    System.Windows.Resources.StreamResourceInfo info = System.Windows.Application.GetResourceStream(new Uri(lib_srt_ver_file, UriKind.Absolute));
                    info.Stream.CopyTo(fsDst);
                };
                #endregion

                #region 创建Pre文件
                new_pre_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRE";
                // The .PRE file is named after the project, e.g. Key1\Key1.PRE, and is written
                // before RegisterCheck runs.
                Create_pre_file_En(new_pre_file);
                #endregion

                #region 寄存器检查
                // RegisterCheck runs after the library, header and .PRE files are written and
                // before User_Function.C and the demo .C file. Only those later files are
                // generated after whatever it changes.
                RegisterCheck();
                #endregion

                #region 创建user_funciton.C文件
                //创建user_funciton.C文件
                new_user_function_file=ProjectPath + "\\" + ProjectName+"\\User_Function.C";
                // User_Function.C has a fixed name in the project root, unlike the demo source,
                // which takes the project name.
                Create_user_function_File_En(new_user_function_file);  
                #endregion

                #region 创建UART.SRT文件
                // UART.SRT is copied for every chip into the Library folder, using the same
                // resource-to-file copy as the touch library.
                uart_srt_file = "pack://application:,,,/TouchLibrary;component/Library/UART.SRT";
                //创建UART库文件
                new_uart_srt_file = ProjectPath + "\\" + ProjectName + "\\Library\\UART.SRT";
                using (FileStream fsDst = new FileStream(new_uart_srt_file, FileMode.Create))
                {
                    System.Windows.Resources.StreamResourceInfo info = System.Windows.Application.GetResourceStream(new Uri(uart_srt_file, UriKind.Absolute));
                    info.Stream.CopyTo(fsDst);
                };
                #endregion

                #region 创建P0XX.C文件
                //创建P0X-XX.C文件
                new_touch_demo_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".C";
                // The demo source is named ProjectName.C; for example, a project called Key1 gives
                // Key1\Key1.C.
                Create_touch_demo_file_En(new_touch_demo_file);
                #endregion

                #region 创建P0XX.PRJ文件
                //创建P0X-XX.PRJ文件
                new_prj_file = ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".PRJ";
                // new_prj_file is kept in a field because the IDE launch below checks and passes
                // this same path.
                Create_prj_file(new_prj_file);
                #endregion

                #region 记录用户选择的IDE(记录为.ini文件)
                // The .ini file sits beside the .PRJ with the same base name, and SetParameters
                // receives its full path.
                SetParameters(ProjectPath + "\\" + ProjectName + "\\" + ProjectName + ".ini");
                #endregion

                #region 询问是否运行IDE开发环境
                // OK continues to the IDE launch. Cancel, or closing the box, ends generation with
                // all files already written.
                if (System.Windows.MessageBox.Show("Code generation successful, do you want to use the IDE to run?", "Message:", System.Windows.MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                {
                    try
                    {
                        //IDE版本不得低于0.91K4
                        if (string.Compare(SetIde, "0.91K4") < 0)
                        {
                            // string.Compare uses the current culture and compares text character
                            // by character, not as version numbers. "0.91K5" sorts after "0.91K4"
                            // and passes, while "0.91K3" sorts before it and is rejected. A null
                            // SetIde sorts before any string and is rejected too.
                            System.Windows.MessageBox.Show("The selected IDE version is too early, please install an IDE with a version no less than 0.91k4 first!", "Message:", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            // IDE_Path must name an existing file; a folder path fails this check.
                            if (!File.Exists(IDE_Path))
                            {
                                System.Windows.MessageBox.Show("Cannot find the corresponding version of IDE, please install IDE first!", "Message:", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                            else
                            {
                                // Checks that the .PRJ file written above is still there before
                                // handing it to the IDE.
                                if (!File.Exists(new_prj_file))
                                {
                                    System.Windows.MessageBox.Show("Program file error!", "Message:", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                }
                                else
                                {
                                    // A new Process object is created for each launch.
                                    Process ps = new Process();//定义进程组件
                                    ps.StartInfo.FileName = IDE_Path;  //要启动的应用程序名称
                                    // The project path is wrapped in double quotes so that a path
                                    // containing spaces reaches the IDE as one argument after the
                                    // -c switch.
                                    ps.StartInfo.Arguments = "-c \"" + new_prj_file + "\"";
                                    // With UseShellExecute false, FileName is started directly as
                                    // an executable rather than opened through the shell's file
                                    // associations.
                                    ps.StartInfo.UseShellExecute = false;  //不使用操作系统使用的shell启动进程
                                    ps.Start(); //启动进程
                                    // Close releases this Process object's resources; it does not
                                    // stop the IDE, which keeps running on its own.
                                    ps.Close();  //关闭进程
                                }
                            }
                        }
                    }
                    catch
                    {
                        // This catch covers only the launch steps. A launch failure shows a short
                        // message, the generated files are unaffected, and the exception details
                        // are discarded.
                        System.Windows.MessageBox.Show("Error running IDE !", "err：", System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, shown in a
                // plain message box.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }
}
