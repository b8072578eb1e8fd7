/*
 * Loads a saved project configuration from the INI file at a given path into the view model's
 * bound properties and the shared ArgumentList settings. Chip and package values come first,
 * because the package list is looked up by chip and SelectPackFunction must run between the
 * package and the application value. Next it collects the touch channel sections TK0 to TK23 into
 * tk_Items and writes some of their keys back to the same file. It collects IO wake pins into
 * nItemsList only when the work mode is the second entry of ArgumentList.ModelList. The remaining
 * groups are read last, several gated by enable values read in the same pass, and any exception
 * stops the load and is reported in a message box.
 */
using System;
using System.Windows.Forms;
using AlvaRix_002.Common;
using AlvaRix_002.Model;
namespace AlvaRix_002.ViewModel
{
    public partial class MainViewModel : NotifyBase
    {
        /// <summary>
        /// Returns nothing. A failure is caught inside and shown to the user rather than passed to
        /// the caller, and values assigned before the failure are kept.
        /// </summary>
        private void GetParameters(string path)
        {
            // One IniFiles instance serves every read and every write-back below, all against the
            // same path.
            IniFiles inif = new IniFiles(path);
            // The whole load sits in a single try block. The first failing read, parse or
            // substring skips every later setting, and nothing assigned earlier is rolled back.
            try
            {
                // ProjectName and ProjectPath are copied exactly as read, with no check that the
                // path exists.
                ProjectName = inif.IniReadValue("Project", "Name");
                ProjectPath = inif.IniReadValue("Project", "Path");
                // SetChip must be assigned before the next line, because the package list is
                // looked up by the chip name just read.
                SetChip = inif.IniReadValue("ChipModel", "Name");
                // PackList is refreshed from xmlHelper for the new chip before SetPack is assigned
                // from the file, so the package is set with this chip's list in place rather than
                // the previous project's.
                PackList = xmlHelper.GetPackLists(SetChip);
                // The package name is taken from the file as is; it is not checked here against
                // the PackList just loaded.
                SetPack = inif.IniReadValue("ChipModel", "Package");
                // SelectPackFunction is called with a null argument after SetPack and before
                // SetApplication. Keep that order when moving these lines, since the call runs
                // with the newly read package in place.
                SelectPackFunction(null);
                // SetApplication is assigned only after the package function has run.
                SetApplication = inif.IniReadValue("ChipModel", "Application");
                // The raw work mode string stored here decides later whether 唤醒使能 keys are written
                // back to the touch channel sections.
                ArgumentList.SetWorkModel = inif.IniReadValue("WorkMode", "WorkMode");
                // The CS pin is overwritten only when the key has a value. An empty or absent
                // entry keeps whatever SetCsPin held before.
                if (!string.IsNullOrEmpty(inif.IniReadValue("CS引脚设置", "CS引脚")))
                {
                    ArgumentList.SetCsPin = inif.IniReadValue("CS引脚设置", "CS引脚");
                }
                // Clearing first makes a reload replace the channel list rather than append to the
                // previous project's channels.
                tk_Items.Clear();
                // A touch channel section is used only when its 脚位 value is non-empty. Id takes
                // the characters from index 2 up to the first space: for a value like "TK3 xxxxx"
                // the space is at index 3, so Substring(2, 1) yields "3" and Id is 3. A value
                // without a space makes IndexOf return -1, giving a length of -3, so Substring
                // throws and the catch ends the load. Non-digits in that span make Convert.ToInt32
                // throw the same way.
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK0", "脚位")))
                {
                    // Pin keeps the full 脚位 string, which is reused below to rebuild the section
                    // name. Modify, Sen and Wake are raw strings with no parsing, so any of them
                    // may be empty.
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK0", "脚位").Substring(2, inif.IniReadValue("触摸通道TK0", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK0", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK0", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK0", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK0", "唤醒使能")
                    });
                }
                // Sections are checked in the fixed order TK0 through TK23, so tk_Items follows
                // section order, not file order or parsed Id.
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK1", "脚位")))
                {
                    // Id is parsed from the 脚位 value, not from the section name TK1, so the number
                    // comes from whatever that value holds.
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK1", "脚位").Substring(2, inif.IniReadValue("触摸通道TK1", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK1", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK1", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK1", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK1", "唤醒使能")
                    });
                }
                // Same rule as the sections above: a non-empty 脚位 adds one item, and an empty one
                // leaves no gap entry in the list.
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK2", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK2", "脚位").Substring(2, inif.IniReadValue("触摸通道TK2", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK2", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK2", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK2", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK2", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK3", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK3", "脚位").Substring(2, inif.IniReadValue("触摸通道TK3", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK3", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK3", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK3", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK3", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK4", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK4", "脚位").Substring(2, inif.IniReadValue("触摸通道TK4", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK4", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK4", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK4", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK4", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK5", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK5", "脚位").Substring(2, inif.IniReadValue("触摸通道TK5", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK5", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK5", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK5", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK5", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK6", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK6", "脚位").Substring(2, inif.IniReadValue("触摸通道TK6", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK6", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK6", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK6", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK6", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK7", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK7", "脚位").Substring(2, inif.IniReadValue("触摸通道TK7", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK7", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK7", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK7", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK7", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK8", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK8", "脚位").Substring(2, inif.IniReadValue("触摸通道TK8", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK8", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK8", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK8", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK8", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK9", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK9", "脚位").Substring(2, inif.IniReadValue("触摸通道TK9", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK9", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK9", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK9", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK9", "唤醒使能")
                    });
                }
                // Two-digit channels parse the same way: in "TK10 xxxxx" the space is at index 4,
                // so Substring(2, 2) yields "10".
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK10", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK10", "脚位").Substring(2, inif.IniReadValue("触摸通道TK10", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK10", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK10", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK10", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK10", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK11", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK11", "脚位").Substring(2, inif.IniReadValue("触摸通道TK11", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK11", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK11", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK11", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK11", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK12", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK12", "脚位").Substring(2, inif.IniReadValue("触摸通道TK12", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK12", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK12", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK12", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK12", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK13", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK13", "脚位").Substring(2, inif.IniReadValue("触摸通道TK13", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK13", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK13", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK13", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK13", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK14", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK14", "脚位").Substring(2, inif.IniReadValue("触摸通道TK14", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK14", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK14", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK14", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK14", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK15", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK15", "脚位").Substring(2, inif.IniReadValue("触摸通道TK15", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK15", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK15", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK15", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK15", "唤醒使能")
                    });
                }
                // The pattern is identical for every section. Only the section name in the literal
                // strings changes, so an edit to the parsing must be repeated in all twenty-four
                // blocks.
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK16", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK16", "脚位").Substring(2, inif.IniReadValue("触摸通道TK16", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK16", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK16", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK16", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK16", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK17", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK17", "脚位").Substring(2, inif.IniReadValue("触摸通道TK17", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK17", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK17", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK17", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK17", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK18", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK18", "脚位").Substring(2, inif.IniReadValue("触摸通道TK18", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK18", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK18", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK18", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK18", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK19", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK19", "脚位").Substring(2, inif.IniReadValue("触摸通道TK19", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK19", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK19", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK19", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK19", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK20", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK20", "脚位").Substring(2, inif.IniReadValue("触摸通道TK20", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK20", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK20", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK20", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK20", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK21", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK21", "脚位").Substring(2, inif.IniReadValue("触摸通道TK21", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK21", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK21", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK21", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK21", "唤醒使能")
                    });
                }
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK22", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK22", "脚位").Substring(2, inif.IniReadValue("触摸通道TK22", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK22", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK22", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK22", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK22", "唤醒使能")
                    });
                }
                // TK23 is the last section read, so sections with higher numbers are never loaded.
                if (!string.IsNullOrEmpty(inif.IniReadValue("触摸通道TK23", "脚位")))
                {
                    tk_Items.Add(new TK_Item
                    {
                        Id = Convert.ToInt32(inif.IniReadValue("触摸通道TK23", "脚位").Substring(2, inif.IniReadValue("触摸通道TK23", "脚位").IndexOf(' ') - 2)),
                        Pin = inif.IniReadValue("触摸通道TK23", "脚位"),
                        Modify = inif.IniReadValue("触摸通道TK23", "按下修正"),
                        Sen = inif.IniReadValue("触摸通道TK23", "灵敏度"),
                        Wake = inif.IniReadValue("触摸通道TK23", "唤醒使能")
                    });
                }
                // Each parsed channel is written back under a section name rebuilt from its own
                // Pin value.
                if (tk_Items.Count > 0)
                {
                    for (int i = 0; i < tk_Items.Count; i++)
                    {
                        // The section name is 触摸通道 plus Pin with its last six characters removed.
                        // For "TK12 xxxxx" (length 10), Remove(4, 6) leaves "TK12", giving
                        // 触摸通道TK12. A Pin shorter than six characters makes Remove throw, which
                        // the catch reports.
                        inif.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "脚位", tk_Items[i].Pin);
                        // Modify and Sen go under the same rebuilt section. If a Pin's prefix
                        // names another channel, these values are written into that channel's
                        // section, not the one they were read from.
                        inif.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "按下修正", tk_Items[i].Modify);
                        inif.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "灵敏度", tk_Items[i].Sen);
                        // 唤醒使能 is written back only when the stored work mode is the second entry
                        // of ArgumentList.ModelList. In any other mode, including a value not in
                        // the list (IndexOf returns -1), that key is left as it is in the file.
                        if (ArgumentList.ModelList.IndexOf(ArgumentList.SetWorkModel) == 1)
                        {
                            // This uses the Wake string exactly as it was read, so the write-back
                            // repeats the file's value under the rebuilt section.
                            inif.IniWriteValue("触摸通道" + tk_Items[i].Pin.Remove(tk_Items[i].Pin.Length - 6, 6), "唤醒使能", tk_Items[i].Wake);
                        }
                    }
                }
                // The list is cleared on every load, so outside the second work mode the IO wake
                // list ends up empty.
                nItemsList.Clear();
                // WorkMode is read from the file again here rather than through
                // ArgumentList.SetWorkModel, and it must equal the second entry of ModelList for
                // the IO wake pins to load.
                if (ArgumentList.ModelList.IndexOf(inif.IniReadValue("WorkMode", "WorkMode")) == 1)
                {
                    // SetInterval is assigned only in this mode and otherwise keeps its earlier
                    // value.
                    ArgumentList.SetInterval = inif.IniReadValue("IO唤醒设置", "睡眠扫描间隔");
                    // Each pin key under IO唤醒设置 adds an entry only when its value is non-empty.
                    // Pin is the literal key name and Wake is the raw value.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA0")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA0",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA0"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA1")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA1",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA1"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA2")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA2",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA2"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA3")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA3",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA3"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA4")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA4",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA4"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA5")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA5",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA5"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA6")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA6",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA6"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PA7")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PA7",
                            Wake = inif.IniReadValue("IO唤醒设置", "PA7"),
                        });
                    }
                    // Port B keys follow the same rule. The list is always ordered PA0 to PA7, PB0
                    // to PB7, PC0 to PC7, then PD0 to PD7, whatever order the file uses.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB0")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB0",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB0"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB1")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB1",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB1"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB2")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB2",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB2"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB3")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB3",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB3"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB4")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB4",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB4"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB5")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB5",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB5"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB6")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB6",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB6"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PB7")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PB7",
                            Wake = inif.IniReadValue("IO唤醒设置", "PB7"),
                        });
                    }
                    // Port C keys are checked next, each independently; an empty key only skips
                    // that one pin.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC0")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC0",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC0"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC1")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC1",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC1"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC2")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC2",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC2"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC3")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC3",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC3"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC4")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC4",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC4"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC5")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC5",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC5"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC6")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC6",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC6"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PC7")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PC7",
                            Wake = inif.IniReadValue("IO唤醒设置", "PC7"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD0")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD0",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD0"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD1")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD1",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD1"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD2")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD2",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD2"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD3")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD3",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD3"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD4")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD4",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD4"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD5")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD5",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD5"),
                        });
                    }
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD6")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD6",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD6"),
                        });
                    }
                    // PD7 is the last of the 32 keys checked, and no other key in this section is
                    // read.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("IO唤醒设置", "PD7")))
                    {
                        nItemsList.Add(new IO_WakeItem()
                        {
                            Pin = "PD7",
                            Wake = inif.IniReadValue("IO唤醒设置", "PD7"),
                        });
                    }
                }
                // Only the exact string "Checked" enables this group. Any other value, including
                // an empty one or a different case, takes the else branch.
                if (inif.IniReadValue("滑条模块", "启用") == "Checked")
                {
                    ArgumentList.SetSlider = true;
                    // SetSliderType and SetSliderSen are stored as raw strings and are not checked
                    // against any list.
                    ArgumentList.SetSliderType = inif.IniReadValue("滑条模块", "滑条类型");
                    ArgumentList.SetSliderSen = inif.IniReadValue("滑条模块", "灵敏度");
                    // 通道数 must parse as an integer. Convert.ToInt32 throws FormatException on a
                    // non-numeric string, ending the load in the catch, and the value is parsed
                    // again for each comparison below.
                    ArgumentList.SliderValue = Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数"));
                    // Rank assignments are cumulative. A count of 3 sets S1, S2 and S3 and leaves
                    // ranks 4 to 6 unchanged, a count of 0 or below sets none, and any count above
                    // 6 sets all six.
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 1)
                    {
                        ArgumentList.SetSliderRank1 = inif.IniReadValue("滑条模块", "S1");
                    }
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 2)
                    {
                        ArgumentList.SetSliderRank2 = inif.IniReadValue("滑条模块", "S2");
                    }
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 3)
                    {
                        ArgumentList.SetSliderRank3 = inif.IniReadValue("滑条模块", "S3");
                    }
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 4)
                    {
                        ArgumentList.SetSliderRank4 = inif.IniReadValue("滑条模块", "S4");
                    }
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 5)
                    {
                        ArgumentList.SetSliderRank5 = inif.IniReadValue("滑条模块", "S5");
                    }
                    if (Convert.ToInt32(inif.IniReadValue("滑条模块", "通道数")) >= 6)
                    {
                        // S6 is the last rank key read, so a count above 6 still loads only six
                        // ranks.
                        ArgumentList.SetSliderRank6 = inif.IniReadValue("滑条模块", "S6");
                    }

                }
                else
                {
                    // Only the flag is cleared. Type, sensitivity, count and ranks keep their
                    // previous values.
                    ArgumentList.SetSlider = false;
                }
                // The same exact "Checked" match decides this group.
                if (inif.IniReadValue("上位机", "启用") == "Checked")
                {
                    ArgumentList.SetTWatch = true;
                    // Both values are stored as raw strings, and only when the group is enabled.
                    ArgumentList.SetTWatchWakeModel = inif.IniReadValue("上位机", "唤醒");
                    ArgumentList.SetWakeTWatchPin = inif.IniReadValue("上位机", "通讯口");
                }
                else
                {
                    // SetTWatchWakeModel and SetWakeTWatchPin keep their previous values when the
                    // group is off.
                    ArgumentList.SetTWatch = false;
                }
                // Register settings are assigned whatever their value, so a missing key still
                // overwrites the property with whatever IniReadValue returns for it.
                ArgumentList.SetSourceClk = inif.IniReadValue("触摸寄存器设置", "TK扫描时钟源");
                ArgumentList.SetVRef = inif.IniReadValue("触摸寄存器设置", "TK参考电压");
                ArgumentList.SetDisCharge = inif.IniReadValue("触摸寄存器设置", "TK放电时间");
                // These are also assigned unconditionally, before the enable checks that use them.
                ArgumentList.SetSmoothRank = inif.IniReadValue("基本防噪声设置", "TK滤波等级");
                ArgumentList.SetReleaseMargin = inif.IniReadValue("基本防噪声设置", "TK释放裕量");
                // SetEnvFix is stored first, because the next line tests the stored value rather
                // than the raw string.
                ArgumentList.SetEnvFix = inif.IniReadValue("基本防噪声设置", "环境值修正使能");
                // Enabled here means the value is the first entry of ArgumentList.EnableList. Only
                // then are SetFastRecover and SetEnvDwFixCnt loaded; otherwise they keep earlier
                // values.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetEnvFix) == 0)
                {
                    ArgumentList.SetFastRecover = inif.IniReadValue("基本防噪声设置", "快速恢复开关");
                    ArgumentList.SetEnvDwFixCnt = inif.IniReadValue("基本防噪声设置", "环境值下调难度");
                }
                // SetHighSen, SetEMI and SetNoiseStrategy are read whether or not SetEnvFix is
                // enabled.
                ArgumentList.SetHighSen = inif.IniReadValue("基本防噪声设置", "高灵敏度使能");
                ArgumentList.SetEMI = inif.IniReadValue("CS应对策略", "EMI使能");
                ArgumentList.SetNoiseStrategy = inif.IniReadValue("CS应对策略", "CS应对策略使能");
                // The same first-entry test on EnableList gates the reference channels.
                if (ArgumentList.EnableList.IndexOf(ArgumentList.SetNoiseStrategy) == 0)
                {
                    // Whether the 参考通道1 value is non-empty decides the NoiseRef1 flag. When it is
                    // empty the flag is cleared, but SetNoiseRef1 keeps its previous value.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("CS应对策略", "参考通道1")))
                    {
                        ArgumentList.NoiseRef1 = true;
                        ArgumentList.SetNoiseRef1 = inif.IniReadValue("CS应对策略", "参考通道1");
                    }
                    else
                    {
                        ArgumentList.NoiseRef1 = false;
                    }
                    // Reference channel 2 is decided the same way, independently of channel 1.
                    if (!string.IsNullOrEmpty(inif.IniReadValue("CS应对策略", "参考通道2")))
                    {
                        ArgumentList.NoiseRef2 = true;
                        ArgumentList.SetNoiseRef2 = inif.IniReadValue("CS应对策略", "参考通道2");
                    }
                    else
                    {
                        ArgumentList.NoiseRef2 = false;
                    }
                }
                // These two settings sit outside the strategy check, so they are read even when
                // the strategy is disabled.
                ArgumentList.SetNoiseVRef = inif.IniReadValue("CS应对策略", "参考通道基准电压");
                ArgumentList.SetNoiseFixCn = inif.IniReadValue("CS应对策略", "参考通道修正基数");
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and nothing is rethrown, so the caller's
                // code runs on after a partial load.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
