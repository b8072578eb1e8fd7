using System;
using System.IO;
using AlvaRix.Common;
using Xunit;

namespace AlvaRix.Tests
{
    /// <summary>
    /// AlvaRix's classes that load without WPF: IniFiles, which the project settings (Save/Open
    /// in the File menu, and the .ini written beside each generated project) and the program's
    /// own settings go through, and PackageView, which the package view window shows.
    /// </summary>
    public class CommonTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "AlvaRixTests" + Guid.NewGuid().ToString("N"));

        public CommonTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        // Save then open a project file: values come back by section and key, as GetParameters
        // reads what SetParameters wrote.
        [Fact]
        public void ProjectFile_ReadsBackWhatWasWritten()
        {
            string path = Path.Combine(dir, "Demo", "Demo.ini");
            var ini = new IniFiles(path);
            ini.IniWriteValue("Summary", "Version", "V2.35");
            ini.IniWriteValue("ProjectType", "Type", "TouchKey");
            ini.IniWriteValue("Project", "Name", "Demo");
            ini.IniWriteValue("ChipModel Setting", "Name", "PMS164");
            ini.IniWriteValue("ChipModel Setting", "Package", "S16");

            var read = new IniFiles(path);
            Assert.Equal("V2.35", read.IniReadValue("Summary", "Version"));
            Assert.Equal("TouchKey", read.IniReadValue("ProjectType", "Type"));
            Assert.Equal("PMS164", read.IniReadValue("ChipModel Setting", "Name"));
            Assert.Equal("S16", read.IniReadValue("ChipModel Setting", "Package"));
            Assert.Equal("S16", read.IniReadValue("chipmodel setting", "PACKAGE"));
        }

        // Saving over an older file replaces each key in its own section, and adds a new key to
        // the section it belongs to, so a key of the same name in another section is untouched.
        [Fact]
        public void ProjectFile_RewriteReplacesKeysInTheirSection()
        {
            string path = Path.Combine(dir, "p.ini");
            var ini = new IniFiles(path);
            ini.IniWriteValue("Project", "Name", "Old");
            ini.IniWriteValue("ChipModel Setting", "Name", "PMS161");
            ini.IniWriteValue("Project", "Name", "New");
            ini.IniWriteValue("Project", "Path", @"D:\Work");

            Assert.Equal("New", ini.IniReadValue("Project", "Name"));
            Assert.Equal(@"D:\Work", ini.IniReadValue("Project", "Path"));
            Assert.Equal("PMS161", ini.IniReadValue("ChipModel Setting", "Name"));
            Assert.Equal(new[] { "[Project]", "Name=New", @"Path=D:\Work", "[ChipModel Setting]", "Name=PMS161" },
                File.ReadAllLines(path));
        }

        // Opening a file that is not a project, or lacks a key, reads "", which GetParameters
        // takes as "not a TouchKey file" or "version differs".
        [Fact]
        public void ProjectFile_MissingFileSectionOrKeyReadsEmpty()
        {
            string path = Path.Combine(dir, "p.ini");
            Assert.Equal("", new IniFiles(path).IniReadValue("ProjectType", "Type"));
            File.WriteAllText(path, "; comment\r\n[Summary]\r\nVersion = V2.30\r\n\r\n[Other]\r\nType=TouchSlider\r\n");
            var ini = new IniFiles(path);
            Assert.Equal("V2.30", ini.IniReadValue("Summary", "Version"));
            Assert.Equal("", ini.IniReadValue("ProjectType", "Type"));
            Assert.Equal("", ini.IniReadValue("Summary", "Type"));
        }

        // IDE choice: the local IDE versions (folders holding "FPPA IDE.exe", version 0.9 and up)
        // are offered newest first, as EnableIde picks [0]. Mono takes C:\SYLEDEX_Tool as a folder
        // of that name in the working folder.
        [Fact]
        public void LocalIde_ListsInstalledVersionsNewestFirst()
        {
            if (Path.DirectorySeparatorChar == '\\')
                return; // on Windows the path is the machine's real tool folder
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.Empty(LocalIde.GetLocalIDE());
                foreach (string version in new[] { "0.91K4", "0.95b", "0.84", "0.97", "Help" })
                {
                    Directory.CreateDirectory(Path.Combine(LocalIde.ToolPath, version));
                    File.WriteAllText(Path.Combine(LocalIde.ToolPath, version, "FPPA IDE.exe"), "");
                }
                Directory.CreateDirectory(Path.Combine(LocalIde.ToolPath, "0.99"));
                Assert.Equal(new[] { "0.97", "0.95b", "0.91K4" }, LocalIde.GetLocalIDE());
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        // Package view: each chip/package pair the chip data offers has its pin-out drawing,
        // captioned with the pair; an unknown pair gives "" (an empty window).
        [Fact]
        public void PackageView_DrawsTheChosenPackage()
        {
            string view = new PackageView().GetPackageView("PMS164", "2N06");
            Assert.Contains("PMS164-2N06", view);
            Assert.Contains("┨1", view);
            Assert.DoesNotContain("PMS164-U06", view);
            Assert.Contains("PMS161-U06A", new PackageView().GetPackageView("PMS161", "U06A"));
            Assert.Equal("", new PackageView().GetPackageView("PMS164", "NOPE"));
        }
    }
}
