/*
 * Loads touch-slider configuration from XML resources. Chip names come from a manifest resource
 * inside this assembly. Package names and per-package parameters come from "slider/<chip>.xml" in
 * the ".g" resource set of TouchConfig.dll, which is loaded from the application base directory. A
 * caller normally goes chip → package → arguments: GetChipLists gives chip names,
 * GetPackLists(chip) gives that chip's packages, and GetArgumentList(chip, package) fills a
 * SliderArgsList. Each call opens and parses its XML again, and the only shared state is the
 * manifest resource name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Xml;
using AlvaRix.TouchSliderSample.Model;

namespace AlvaRix.TouchSliderSample.Common
{
    /// <summary>
    /// Holds no parsed data between calls, so every method returns a freshly built list or object.
    /// </summary>
    public class SliderXmlHelper
    {
        /// <summary>
        /// The exact manifest resource name of the chip table, set once in the constructor and read
        /// only by GetChipLists.
        /// </summary>
        private string chipTable;

        public SliderXmlHelper()
        {
            // The lookup is by exact name, so the embedded file must be named with this assembly's
            // simple name as its prefix. If it is not, GetManifestResourceStream returns null and
            // XmlReader.Create in GetChipLists throws.
            this.chipTable = Assembly.GetExecutingAssembly().GetName().Name + ".ChipConfig.xml";
        }

        /// <summary>
        /// Finds the first element under the Config root whose name attribute is "SliderKey" and
        /// returns the inner text of each of its children, in document order. If no such element
        /// exists, the result is an empty list.
        /// </summary>
        public List<string> GetChipLists()
        {
            List<string> chipLists = new List<string>();
            Stream chipTableConfigStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(chipTable);
            XmlReaderSettings chipTableConfigReaderSettings = new XmlReaderSettings();
            // Comments are dropped so that they never appear among ChildNodes. The loop below
            // casts every child to XmlElement, and a comment node would make that cast throw.
            chipTableConfigReaderSettings.IgnoreComments = true;
            XmlReader chipTableConfigXmlReader = XmlReader.Create(chipTableConfigStream, chipTableConfigReaderSettings);
            XmlDocument chipTableConfigXmlDoc = new XmlDocument();
            chipTableConfigXmlDoc.Load(chipTableConfigXmlReader);
            // SelectSingleNode returns null when the root is not named Config, which makes this
            // line throw.
            foreach (XmlNode node in chipTableConfigXmlDoc.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)node;
                // GetAttribute returns an empty string when the attribute is absent, so elements
                // without a name are simply skipped.
                if (element.GetAttribute("name").ToString() == "SliderKey")
                {
                    foreach (XmlNode n in element.ChildNodes)
                    {
                        chipLists.Add(n.InnerText);
                    }
                    // Only the first "SliderKey" group is read, and any later group with the same
                    // name is ignored.
                    break;
                }
            }
            chipTableConfigXmlReader.Close();
            return chipLists;
        }

        /// <summary>
        /// Returns the name attribute of each child of the chip's element in its lowercased config
        /// file. The list is empty when no element matches chipName.
        /// </summary>
        public List<string> GetPackLists(string chipName)//获取封装列表
        {
            // TouchConfig.dll is loaded again on every call, so the file must sit next to the
            // executable.
            Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "TouchConfig.dll");
            ResourceManager resourceManager = new ResourceManager(assembly.GetName().Name + ".g", assembly);
            // Keys in the WPF ".g" resource set are stored in lower case, which is why the chip
            // name is lowercased for the path. For example, chip "AB12" reads "slider/ab12.xml". A
            // missing resource yields null and makes XmlReader.Create throw.
            Stream configStream = (Stream)resourceManager.GetObject(@"slider/" + chipName.ToLower() + ".xml");//获取现有芯片列表对应配置文件的资源流
            List<string> packLists = new List<string>();
            XmlDocument xmlConfigDoc = new XmlDocument();
            XmlReaderSettings configReaderSettings = new XmlReaderSettings();
            configReaderSettings.IgnoreComments = true;//忽略XML注释
            XmlReader configXmlReader = XmlReader.Create(configStream, configReaderSettings);
            xmlConfigDoc.Load(configXmlReader);
            foreach (XmlNode node in xmlConfigDoc.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)node;
                // The element match uses chipName with its original casing. So "AB12" loads
                // ab12.xml but still needs an element with name="AB12" inside it.
                if (element.GetAttribute("name").ToString() == chipName)//找到和已选芯片匹配的配置节点
                {
                    foreach (XmlNode n in element.ChildNodes)
                    {
                        XmlElement e = (XmlElement)n;
                        // Each child must be an element. Its name attribute becomes one entry, and
                        // a child without one adds an empty string.
                        packLists.Add(e.GetAttribute("name").ToString());//赋值封装列表
                    }
                    break;
                }
            }
            configXmlReader.Close();
            return packLists;
        }

        /// <summary>
        /// Walks Config → chip → package → parameter elements and copies each recognised parameter
        /// into a new SliderArgsList. If the chip or package is not found, the object comes back
        /// with only its default values. Parameter names not listed below are ignored.
        /// </summary>
        public SliderArgsList GetArgumentList(string chipName, string packName)
        {
            Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "TouchConfig.dll");
            ResourceManager resourceManager = new ResourceManager(assembly.GetName().Name + ".g", assembly);
            Stream configStream = (Stream)resourceManager.GetObject(@"slider/" + chipName.ToLower() + ".xml");
            SliderArgsList sliderArgsLists = new SliderArgsList();
            XmlDocument xmlConfigDoc = new XmlDocument();
            XmlReaderSettings configReaderSettings = new XmlReaderSettings();
            configReaderSettings.IgnoreComments = true;
            XmlReader configXmlReader = XmlReader.Create(configStream, configReaderSettings);
            xmlConfigDoc.Load(configXmlReader);
            foreach (XmlNode node in xmlConfigDoc.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)node;
                // Unlike the other two readers, this loop has no break, so every element matching
                // the chip and package names is read. Repeated parameters append their options
                // again and overwrite the single values.
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode n in element.ChildNodes)
                    {
                        XmlElement e = (XmlElement)n;
                        if (e.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode child in e.ChildNodes)
                            {
                                XmlElement child_element = (XmlElement)child;
                                // Each branch matches the parameter element's name attribute
                                // exactly, including case.
                                if (child_element.GetAttribute("name") == "MultiPro")
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any letter
                                    // case. A missing or other value throws FormatException.
                                    sliderArgsLists.HaveMultiPro = Convert.ToBoolean(child_element.GetAttribute("have"));
                                    // The process-mode options are read only when have is true.
                                    // Otherwise PModeList keeps whatever the model starts with.
                                    if (sliderArgsLists.HaveMultiPro)
                                    {
                                        foreach (XmlNode child_n in child_element.ChildNodes)
                                        {
                                            sliderArgsLists.PModeList.Add(child_n.InnerText);
                                        }
                                    }
                                }
                                else if (child_element.GetAttribute("name") == "Pin")
                                {
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        // Each pin's text feeds two lists, and the two must stay
                                        // in step. For "XY10 abc", UartPortList gets the last
                                        // three characters, "abc". Text shorter than three
                                        // characters throws ArgumentOutOfRangeException.
                                        sliderArgsLists.UartPortList.Add(child_n.InnerText.Substring(child_n.InnerText.Length - 3, 3));
                                        // Id is parsed from index 2 up to the first space, so
                                        // "XY10 abc" gives 10. Text with no space gives a negative
                                        // length and throws. Non-digits there throw
                                        // FormatException. Every pin starts unchecked.
                                        sliderArgsLists.PinList.Add(new TouchPin()
                                        {
                                            PinName = child_n.InnerText,
                                            Id = Convert.ToInt32(child_n.InnerText.Substring(2, child_n.InnerText.IndexOf(' ') - 2)),
                                            IsChecked = false
                                        });
                                    }
                                }
                                else if (child_element.GetAttribute("name") == "DrawSlipResolution")
                                {
                                    // A resolution is a single string value with no option list.
                                    // It is an empty string when the attribute is absent.
                                    sliderArgsLists.DrawSlipResolution = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "DrawSlipLibe")
                                {
                                    // The children give the selectable options, and the value
                                    // attribute gives the current choice. The code does not check
                                    // that the choice is one of the options.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.DrawSlipLibeList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.DrawSlipLibe = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "SlipRingResolution")
                                {
                                    // Stored as the raw attribute string, with no numeric parsing
                                    // at this point.
                                    sliderArgsLists.SlipRingResolution = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "SlipRingLibe")
                                {
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.SlipRingLibeList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SlipRingLibe = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "GoToSleepTiming")
                                {
                                    // The element is named "GoToSleepTiming" here, while the model
                                    // property is GotoSleepTiming, so the XML spelling must match
                                    // this string.
                                    sliderArgsLists.GotoSleepTiming = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "Interval")
                                {
                                    // The "Interval" parameter has no option list, only its value
                                    // string.
                                    sliderArgsLists.SetInterval = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "WakeupTimer")
                                {
                                    // As with the other option groups, the children are the
                                    // choices and value is the default selection.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.WakeUpTimerList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.WakeUpTimer = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "IoWake")
                                {
                                    // IoWake reads only a list of pins. Any value attribute on
                                    // this element is not read.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        // Each wake pin is wrapped in its own IoWakePin object,
                                        // with only WakePin set from the child text.
                                        IoWakePin ioWakePin = new IoWakePin()
                                        {
                                            WakePin = child_n.InnerText
                                        };
                                        sliderArgsLists.IoWakeLists.Add(ioWakePin);
                                    }
                                }
                                else if (child_element.GetAttribute("name") == "SourceClk")
                                {
                                    // The source clock options are appended in document order,
                                    // followed by the selected value.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.SourceClkList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetSourceClk = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "VRef")
                                {
                                    // The reference voltage options and selection are read the
                                    // same way as the other option groups.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.VRefList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetVRef = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "DisCharge")
                                {
                                    // The discharge options are collected, and the value attribute
                                    // becomes SetDisCharge.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.DisChargeList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetDisCharge = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "C_Smooth_Rank")
                                {
                                    // The smoothing-rank options and selected value come from the
                                    // "C_Smooth_Rank" element.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.SmoothRankList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetSmoothRank = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "C_Shake_Rank")
                                {
                                    // Entries from "C_Shake_Rank" go into ShakeRangList and
                                    // SetShakeRang, under those model names.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.ShakeRangList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetShakeRang = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "CsPin")
                                {
                                    // The CS pin options are plain strings, unlike the Pin group,
                                    // which builds TouchPin objects.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.CsPinList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetCsPin = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "CsMode")
                                {
                                    // The CS mode options and current mode are stored as strings,
                                    // with no conversion.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.CsModeList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetCsMode = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "System_Clock")
                                {
                                    // The system clock values are read the same way and feed
                                    // SystemClockList and SystemClock.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.SystemClockList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SystemClock = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "FPPA")
                                {
                                    // The "FPPA" options go to FPPAList, and the selection goes to
                                    // UartFPPA.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.FPPAList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.UartFPPA = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "Baud_Rate")
                                {
                                    // The baud rate options are kept as text. The selected rate
                                    // comes from value.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.BaudRateList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.BaudRate = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "ScanBusyMode")
                                {
                                    // The scan busy mode options are followed by the chosen mode
                                    // in SetScanBusyMode.
                                    foreach (XmlNode child_n in child_element.ChildNodes)
                                    {
                                        sliderArgsLists.ScanBusyModeList.Add(child_n.InnerText);
                                    }
                                    sliderArgsLists.SetScanBusyMode = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "DrawSlipForceRelease")
                                {
                                    // The three force-release settings store only a value string
                                    // each, with no option list.
                                    sliderArgsLists.DrawSlipForceRelease = child_element.GetAttribute("value");

                                }
                                else if (child_element.GetAttribute("name") == "SlipRingForceRelease")
                                {
                                    sliderArgsLists.SlipRingForceRelease = child_element.GetAttribute("value");
                                }
                                else if (child_element.GetAttribute("name") == "KeyForceRelease")
                                {
                                    sliderArgsLists.KeyForceRelease = child_element.GetAttribute("value");
                                }
                            }
                        }
                    }
                }
            }
            // The reader and resource stream are not closed in this method, and the filled object
            // is returned even when nothing matched.
            return sliderArgsLists;
        }
    }
}
