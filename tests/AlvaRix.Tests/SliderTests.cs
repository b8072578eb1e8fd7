using System.Linq;
using AlvaRix.TouchSliderSample.Common;
using AlvaRix.TouchSliderSample.Model;
using Xunit;

// Mono's AppDomain.CreateDomain can fail when two test classes create domains at once, so the
// classes of this assembly run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlvaRix.Tests
{
    /// <summary>
    /// SliderXmlHelper (loads without WPF) on the slider data AlvaRix ships, as the slider
    /// window's chip and package selection reads it: the SliderKey chips of the embedded chip list
    /// and slider/&lt;chip&gt;.xml in TouchConfig.dll, found as BaseDirectory + "TouchConfig.dll"
    /// (so in ChipDataTests.InProgramFolder's domain, whose base ends with a separator, as a
    /// program's does).
    /// </summary>
    public class SliderTests
    {
        // Select chip / package in slider mode: each package's pins, UART pins and defaults.
        [Fact]
        public void SliderChipAndPackage_FillTheChoices()
        {
            ChipDataTests.InProgramFolder(SelectChipAndPackage);
        }

        private static void SelectChipAndPackage()
        {
            var xml = new SliderXmlHelper();
            Assert.Equal(new[] { "PFC460", "PMS163" }, xml.GetChipLists());
            foreach (string chip in xml.GetChipLists())
            {
                Assert.NotEmpty(xml.GetPackLists(chip));
                foreach (string pack in xml.GetPackLists(chip))
                {
                    SliderArgsList args = xml.GetArgumentList(chip, pack);
                    Assert.NotEmpty(args.PinList);
                    Assert.Equal(args.PinList.Select(p => p.PinName.Substring(p.PinName.Length - 3)), args.UartPortList);
                    Assert.Equal(args.HaveMultiPro, args.PModeList.Count > 0);
                    Assert.Contains(args.SetSourceClk, args.SourceClkList);
                    Assert.Contains(args.SetVRef, args.VRefList);
                    Assert.Contains(args.SetDisCharge, args.DisChargeList);
                    Assert.Contains(args.SetCsPin, args.CsPinList);
                    Assert.Contains(args.SetCsMode, args.CsModeList);
                    Assert.Contains(args.SystemClock, args.SystemClockList);
                    Assert.Contains(args.UartFPPA, args.FPPAList);
                    Assert.Contains(args.BaudRate, args.BaudRateList);
                    Assert.Contains(args.SetScanBusyMode, args.ScanBusyModeList);
                    Assert.Contains(args.DrawSlipLibe, args.DrawSlipLibeList);
                    Assert.NotEmpty(args.IoWakeLists);
                }
            }
            SliderArgsList pfc460 = xml.GetArgumentList("PFC460", "S16");
            Assert.Equal(7, pfc460.PModeList.Count);
            Assert.Equal(new[] { 1, 2, 3 }, pfc460.PinList.Take(3).Select(p => p.Id));
        }
    }
}
