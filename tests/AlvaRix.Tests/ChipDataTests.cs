using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AlvaRix.Common;
using AlvaRix.Model;
using Xunit;

namespace AlvaRix.Tests
{
    /// <summary>
    /// XmlHelper (loads without WPF) on the chip data AlvaRix ships: the embedded chip list and
    /// TouchConfig.dll beside the program, as MainViewModel's chip and package selection reads them.
    /// XmlHelper finds TouchConfig.dll as BaseDirectory + "TouchConfig.dll"; a program's base
    /// directory ends with a separator, the test host's does not, so each check runs in an
    /// application domain based, as the program is, on the output folder with the separator.
    /// </summary>
    public class ChipDataTests
    {
        private static readonly XmlHelper xml = new XmlHelper();

        internal static void InProgramFolder(CrossAppDomainDelegate check)
        {
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar };
            AppDomain domain = AppDomain.CreateDomain("AlvaRix", null, setup);
            try
            {
                domain.DoCallBack(check);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        // Select chip / package: the chip list, each chip's packages, and each package's settings
        // with defaults that are among their choices.
        [Fact]
        public void SelectChipAndPackage_FillsTheChoices()
        {
            InProgramFolder(SelectChipAndPackage);
        }

        private static void SelectChipAndPackage()
        {
            Assert.Equal(new[] { "PMS164", "PMS161" }, xml.GetChipLists());
            Assert.Equal(new[] { "S16", "S08A" }, xml.GetPackLists("PMS164"));
            foreach (string chip in xml.GetChipLists())
            {
                foreach (string pack in xml.GetPackLists(chip))
                {
                    ArgumentList args = xml.GetArgumentList(chip, pack);
                    Assert.NotEmpty(args.PinList);
                    Assert.Equal(args.PinList.Select(p => p.PinName), args.SliderList);
                    Assert.Contains(args.SetSourceClk, args.SourceClkList);
                    Assert.Contains(args.SetTriggerModel, args.TriggerModelList);
                    Assert.Contains(args.SetDisCharge, args.DisChargeList);
                    // The CS pin defaults to one that no touch key takes.
                    Assert.Contains(args.SetCsPin, args.CsPinList);
                    Assert.DoesNotContain(args.PinList, p => p.PinName.EndsWith(args.SetCsPin));
                }
            }
            ArgumentList s16 = xml.GetArgumentList("PMS164", "S16");
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, s16.PinList.Select(p => p.Id));
        }

        // Add options: once the serial number is accepted, the chips of Config//Temp.xml (read from
        // the working folder, here the program's) join the list, and typing either one loads its
        // packages and pins; PMS160's pins are those of its diagram, and its IFC calibration reads
        // its eight values.
        [Fact]
        public void HiddenChips_LoadTheirPackagesAndPins()
        {
            InProgramFolder(HiddenChips);
        }

        private static void HiddenChips()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Equal(new[] { "PMS160", "XDM4110A" }, xml.GetHideChip());
            foreach (string chip in xml.GetHideChip())
            {
                Assert.NotEmpty(xml.GetArgumentList(chip, xml.GetPackLists(chip)[0]).PinList);
            }
            ArgumentList pms160 = xml.GetArgumentList("PMS160", "S08A");
            Assert.Contains(pms160.SetIfcMode, pms160.IfcModeList);
            // Its touch pins are the TK/pin pairs its own S08A diagram draws ("TK5/PA7", "PA0/TK0").
            var drawn = Regex.Matches(new PackageView().GetPackageView("PMS160", "S08A"), @"(TK\d)/(PA\d)|(PA\d)/(TK\d)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value + " / " + m.Groups[2].Value : m.Groups[4].Value + " / " + m.Groups[3].Value);
            Assert.Equal(drawn.OrderBy(p => p), pms160.PinList.Select(p => p.PinName).OrderBy(p => p));
            Assert.Equal(8, xml.GetIfcEnvFixArgument("PMS160", "S08A").Count);
        }

        // High-noise application: its reference voltage and fixed count come from the package.
        [Fact]
        public void NoiseStrategy_ReadsThePackageDefaults()
        {
            InProgramFolder(() => Assert.Equal(new[] { "0.4*VCC", "16" }, xml.GetNoiseStrategyArgument("PMS161", "U06A")));
        }

        // A chip with no settings file gives no arguments rather than another chip's.
        [Fact]
        public void UnknownChip_HasNoArguments()
        {
            InProgramFolder(() => Assert.Null(xml.GetArgumentList("PMS999", "S08A")));
        }
    }
}
