using System;
using System.Collections.Generic;
using AlvaRix_002.Common;
using AlvaRix_002.Model;
using Xunit;

namespace AlvaRix002.Tests
{
    /// <summary>
    /// Drives AlvaRix_002's XmlHelper and PackageView (they load without WPF) on the chip table
    /// and Asserts files the program ships, as MainViewModel joins them. XmlHelper reads
    /// Asserts\Series relative to the working folder, so each test works in the output folder.
    /// </summary>
    public class ChipDataTests
    {
        private readonly XmlHelper xml = new XmlHelper();

        public ChipDataTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        private IEnumerable<(string chip, string pack, ArgumentList args)> EveryPackage()
        {
            foreach (string chip in xml.GetChipLists())
            {
                foreach (string pack in xml.GetPackLists(chip))
                {
                    yield return (chip, pack, xml.GetArgumentList(chip, pack));
                }
            }
        }

        // Select chip / package: the embedded table lists the chips, each chip file its packages,
        // and each package fills the lists the main window offers with a valid default.
        [Fact]
        public void SelectChipAndPackage_FillsTheChoices()
        {
            Assert.Equal(new[] { "PMS164", "PMS161" }, xml.GetChipLists());
            Assert.Equal(new[] { "S08A", "S16" }, xml.GetPackLists("PMS164"));
            ArgumentList args = xml.GetArgumentList("PMS164", "S16");
            Assert.Equal(12, args.PinList.Count);
            Assert.Equal(args.PinList, args.SliderList);
            Assert.Equal("IHRC/8", args.SetSourceClk);
        }

        // Generate: Create_lib_h_file writes the list index of these choices as register values;
        // Show package draws each package.
        [Fact]
        public void PackageDefaults_AreAmongTheirChoices()
        {
            foreach (var (chip, pack, args) in EveryPackage())
            {
                Assert.NotEmpty(args.PinList);
                Assert.Contains(args.SetSourceClk, args.SourceClkList);
                Assert.Contains(args.SetVRef, args.VRefList);
                Assert.Contains(args.SetDisCharge, args.DisChargeList);
                Assert.Contains(args.SetSmoothRank, args.SmoothRankList);
                Assert.Contains(args.SetIoWake, args.IoWakeList);
                Assert.Contains(args.SetIoWakeStyle, args.IoWakeStyleList);
                Assert.NotEqual("", new PackageView().GetPackageView(chip, pack));
            }
        }

        // Option handlers: SelectEnvFixFunction and SelectNoiseStrategyFunction take index 0 and 1
        // of what XmlHelper returns, OpenTWatchFunction and OpenSliderFunction one value.
        [Fact]
        public void OptionDefaults_ComeInTheOrderTheHandlersRead()
        {
            foreach (var (chip, pack, args) in EveryPackage())
            {
                Assert.Equal(new[] { args.SetFastRecover, args.SetEnvDwFixCnt }, xml.GetEnvFixArgument(chip, pack));
                List<string> noise = xml.GetNoiseStrategyArgument(chip, pack);
                Assert.Equal(2, noise.Count);
                Assert.Contains(noise[0], args.NoiseVRefList);
                Assert.Contains(noise[1], args.NoiseFixCnList);
                Assert.Equal(0, args.WakeTWatchModelList.IndexOf(xml.GetTWatchArgument(chip, pack)));
                Assert.NotEqual("", xml.GetSliderArgument(chip, pack));
            }
        }
    }
}
