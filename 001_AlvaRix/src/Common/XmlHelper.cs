/*
 * Reads chip and pack settings from XML and returns them as plain string lists or as a filled
 * ArgumentList. The list of chip names comes from an XML resource embedded in the running
 * assembly, and the Item texts come from a loose file under Config. Every pack and argument query
 * reads a per-chip XML resource inside TouchConfig.dll in the application folder. Those per-chip
 * documents are walked as a Config root, then chip elements, then pack elements, then argument
 * elements, each matched by its name attribute. No parsed data is kept between calls, so every
 * method loads and parses its source again.
 */
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;

namespace AlvaRix.Common
{
    /// <summary>
    /// Holds no state except the resource name below. Each public method opens its own stream,
    /// builds its own XmlDocument and closes its own reader, so an instance can be reused for any
    /// number of calls in any order. GetPackLists turns a chip name into pack names, and that chip
    /// and pack pair is the key that all of the later queries take.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// Built from the simple name of the executing assembly plus the file name, so it has to
        /// match the manifest name of the embedded ChipConfig.xml exactly. If the assembly is
        /// renamed and the resource name does not change with it, GetManifestResourceStream returns
        /// null and GetChipLists fails when it creates the reader.
        /// </summary>
        private string chipTable = Assembly.GetExecutingAssembly().GetName().Name + ".ChipConfig.xml";

        /// <summary>
        /// Returns the inner text of every child of the first Config child whose name attribute is
        /// "TouchKey", in document order. If no such child exists, the collection comes back empty
        /// rather than null.
        /// </summary>
        public ObservableCollection<string> GetChipLists()
        {
            ObservableCollection<string> chipLists = new ObservableCollection<string>();

            // Reads from the embedded manifest resource and not from disk, so the chip list is
            // fixed at build time. A missing resource gives a null stream, and XmlReader.Create
            // then throws ArgumentNullException.
            Stream stream = Assembly.GetExecutingAssembly()
                              .GetManifestResourceStream(chipTable);
            XmlReaderSettings readerSet = new XmlReaderSettings();
            // Comment nodes are dropped on purpose, because every loop below casts child nodes
            // straight to XmlElement. Without this setting, a comment inside Config would turn up
            // as an XmlComment and the cast would throw InvalidCastException.
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);

            XmlDocument xml = new XmlDocument();
            // Loading through the configured reader is what applies IgnoreComments. Calling
            // xml.Load on the raw stream would keep the comment nodes.
            xml.Load(reader);

            // SelectSingleNode("Config") on the document matches only a root element named Config.
            // Any other root name returns null, and reading ChildNodes then throws
            // NullReferenceException.
            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                // Every direct child of Config must be an element. Text or processing-instruction
                // nodes at this level would fail the cast.
                XmlElement element = (XmlElement)rootNode;
                // GetAttribute returns an empty string when the attribute is missing, so children
                // without a name attribute simply never match. The comparison is ordinal and
                // case-sensitive.
                if (element.GetAttribute("name").ToString() == "TouchKey")
                {
                    foreach (XmlNode node in element.ChildNodes)
                    {
                        // InnerText joins all descendant text of the child. A child with nested
                        // elements therefore yields their texts run together as one entry.
                        chipLists.Add(node.InnerText);
                    }
                    // Only the first "TouchKey" group is read. Any later group with the same name
                    // is ignored.
                    break;
                }

            }

            // Closed only on the normal path. An exception during Load or the loop skips this
            // call.
            reader.Close();

            return chipLists;
        }

        /// <summary>
        /// Collects the text of every Item element in Config//Temp.xml, which is resolved against
        /// the current working directory and not the application folder. A missing file yields an
        /// empty list with no error. A malformed file throws from Load.
        /// </summary>
        public List<string> GetHideChip()
        {
            var hideChipLists = new List<string>();

            // The existence check is the only guard. A file that exists but cannot be read still
            // throws from Load.
            if (File.Exists("Config//Temp.xml"))
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver set, external DTDs or entities referenced by the file are not
                // fetched while loading.
                xml.XmlResolver = null;
                xml.Load("Config//Temp.xml");

                // GetElementsByTagName matches Item elements at any depth, in document order,
                // whatever their parent. Duplicate texts are added once per occurrence, not once
                // per value.
                XmlNodeList xnl = xml.GetElementsByTagName("Item");
                for (int i = 0; i < xnl.Count; i++)
                {
                    hideChipLists.Add(xnl[i].InnerText);
                }
            }

            return hideChipLists;
        }

        /// <summary>
        /// Returns the name attribute of every child of the chip element whose name equals chipName
        /// exactly. For example, a chip with three pack children yields those three names in
        /// document order. An unknown chip yields an empty list.
        /// </summary>
        public List<string> GetPackLists(string chipName)
        {
            // Loads TouchConfig.dll from the application base directory on each call, not from the
            // current directory. A missing file throws FileNotFoundException.
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            // The resource key is the lowercased chip name under assert/ inside the assembly's
            // ".g" resource set, so the chip name is matched without regard to case here but with
            // case in the loop below. If no entry has that key, GetObject returns null, and the
            // null stream makes XmlReader.Create throw.
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");

            List<string> packLists = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            // Same layout rule as in GetChipLists: a Config root whose direct children are all
            // elements. The resource is chosen by chip name, yet the chip element inside it is
            // still matched by its name attribute.
            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                // This test needs the name attribute to equal chipName with its original case,
                // even though the resource key was lowercased.
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        // Every pack child must be an element for this cast. A pack without a name
                        // attribute adds an empty string to the list.
                        var childElement = (XmlElement)xmlNode;
                        packLists.Add(childElement.GetAttribute("name").ToString());
                    }
                    // Stops at the first chip element with a matching name, so a duplicate chip
                    // entry later in the file is never read.
                    break;
                }
            }

            reader.Close();

            return packLists;
        }

        /// <summary>
        /// Builds one ArgumentList from the argument elements of a single chip and pack. Each
        /// argument element is dispatched on its name attribute. Names with child elements fill the
        /// matching list from the child texts, and most also copy their value attribute into the
        /// matching Set property. Names that appear nowhere in the chain are skipped without error.
        /// </summary>
        public ArgumentList GetArgumentList(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                            + "TouchConfig.dll");
            object configObj = new ResourceManager(asm.GetName().Name + ".g",
                 asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            // This is the only method here that checks for a missing per-chip resource. An unknown
            // chip gives null instead of an exception, so callers must test for null.
            if (configObj == null)
            {
                return null;
            }
            Stream stream = (Stream)configObj;
            // Created before the search, so a chip or pack that is not found in the file still
            // returns this ArgumentList with nothing filled in by the parser.
            ArgumentList args = new ArgumentList();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            // Unlike GetPackLists, this loop has no break at chip level. If two chip elements
            // share the name and both contain the pack, both are read, so their lists are appended
            // and their scalar settings are overwritten by the later one.
            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        // Pack names are compared exactly. The first matching pack is parsed, and
                        // the break after it stops the search within this chip element.
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            // Argument elements are handled in document order. A name that appears
                            // twice appends to its list twice, and its last value attribute wins.
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                // MultiPro carries its own "have" flag rather than a value
                                // attribute. The options under it are collected only when that
                                // flag is true.
                                if (argElement.GetAttribute("name") == "MultiPro")
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any case. Any
                                    // other text, including the empty string returned when "have"
                                    // is missing, throws FormatException and ends the whole parse.
                                    args.HaveMultiPro = Convert.ToBoolean(argElement
                                                        .GetAttribute("have"));
                                    if (args.HaveMultiPro)
                                    {
                                        foreach (XmlNode childnode in argElement.ChildNodes)
                                        {
                                            // PModeList stays empty when "have" is false, even if
                                            // MultiPro has child elements.
                                            args.PModeList.Add(childnode.InnerText);
                                        }
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "TWatchPort")
                                {
                                    // The port list is filled only when SetTWatchWakeModel already
                                    // equals "VIL" or "T-Watch" at this point. Nothing in this
                                    // method assigns that property, so the result depends on the
                                    // value the ArgumentList holds when it is created.
                                    if (args.SetTWatchWakeModel == "VIL" || args.SetTWatchWakeModel == "T-Watch")
                                    {
                                        foreach (XmlNode childnode in argElement.ChildNodes)
                                        {
                                            args.WakeTWatchPinList.Add(childnode.InnerText);
                                        }
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "Sen")
                                {
                                    // Sensitivity values are copied as raw strings without any
                                    // range check. A missing value attribute stores an empty
                                    // string.
                                    args.SetSen = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "Sen2")
                                {
                                    args.SetSen2 = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "Pin")
                                {
                                    // Each child of the Pin element becomes one TouchPin and also
                                    // one entry in SliderList, so PinList and SliderList end up
                                    // with the same count in the same order.
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        // Id is the text between index 2 and the first space. For
                                        // "XY12 rest", IndexOf(' ') is 4, so Substring(2, 2) gives
                                        // "12" and Id is 12. A text with no space gives a length
                                        // of -3, and a space before index 2 also gives a negative
                                        // length; both throw ArgumentOutOfRangeException. A
                                        // non-numeric slice throws FormatException from
                                        // Convert.ToInt32.
                                        var chipSen = new TouchPin()
                                        {
                                            PinName = childNode.InnerText,
                                            Id = Convert.ToInt32(childNode.InnerText
                                                .Substring(2,
                                                childNode.InnerText.IndexOf(' ') - 2)),
                                            IsChecked = false
                                        };

                                        args.PinList.Add(chipSen);
                                        // The full pin text is stored here as well, so slider
                                        // choices show the same strings as PinName.
                                        args.SliderList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "CsPin")
                                {
                                    // This is the common pattern for choice settings: the child
                                    // texts give the available options, and the value attribute
                                    // gives the current selection. The value is not checked
                                    // against the options.
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.CsPinList.Add(childNode.InnerText);
                                    }
                                    args.SetCsPin = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "CsMode")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.CsModeList.Add(childNode.InnerText);
                                    }
                                    // CsMode follows the same rule: the options come from the
                                    // children and the selection from the value attribute.
                                    args.SetCsMode = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "Interval")
                                {
                                    args.SetInterval = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "WakeupTimer")
                                {
                                    // The timer options come from the child texts, and WakeUpTimer
                                    // (which, unlike most others, has no Set prefix) takes the
                                    // value attribute.
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.WakeUpTimerList.Add(childNode.InnerText);
                                    }
                                    args.WakeUpTimer = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IoWake")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        // Each child text is wrapped in a new IoWakePin with only
                                        // WakePin filled in, so the list keeps document order and
                                        // duplicates.
                                        var ioWake = new IoWakePin()
                                        {
                                            WakePin = childNode.InnerText
                                        };
                                        args.IoWakeLists.Add(ioWake);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "IoWakeStyle")
                                { }
                                else if (argElement.GetAttribute("name") == "SliderSen")
                                {
                                    // The slider sensitivity is a single value attribute, with no
                                    // option list.
                                    args.SetSliderSen = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TWatchWake")
                                {
                                    // Only the option list is filled here. The current TWatchWake
                                    // value attribute is not read by this method;
                                    // GetTWatchArgument returns it.
                                    foreach (XmlNode childnode in argElement.ChildNodes)
                                    {
                                        args.WakeTWatchModelList.Add(childnode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "SourceClk")
                                {
                                    // The clock source options and the selected clock follow the
                                    // same options plus value pattern as CsPin.
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.SourceClkList.Add(childNode.InnerText);
                                    }
                                    args.SetSourceClk = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "VRef")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.VRefList.Add(childNode.InnerText);
                                    }
                                    // The reference voltage selection comes from the value
                                    // attribute after its options are collected.
                                    args.SetVRef = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "DisCharge")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.DisChargeList.Add(childNode.InnerText);
                                    }
                                    // DisCharge has options and a selection. DisCharge2, below,
                                    // has only a value.
                                    args.SetDisCharge = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "DisCharge2")
                                {
                                    args.SetDisCharge2 = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TriggerModel")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.TriggerModelList.Add(childNode.InnerText);
                                    }
                                    // The trigger model is copied as a string, with its options
                                    // taken from the children.
                                    args.SetTriggerModel = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "SleepEnvFix")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.SleepEnvFixList.Add(childNode.InnerText);
                                    }
                                    // The SleepEnvFix options and selection follow the same
                                    // pattern.
                                    args.SetSleepEnvFix = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "ScanMode")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.ScanModeList.Add(childNode.InnerText);
                                    }
                                    // The scan mode options and selection follow the same pattern.
                                    args.SetScanMode = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "SmoothRank")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.SmoothRankList.Add(childNode.InnerText);
                                    }
                                    // The smoothing rank options and selection follow the same
                                    // pattern.
                                    args.SetSmoothRank = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "ReleaseMargin")
                                {
                                    // ReleaseMargin and ReleaseRatio below are single values kept
                                    // as text.
                                    args.SetReleaseMargin = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "ReleaseRatio")
                                {
                                    args.SetReleaseRatio = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "EnvFix")
                                {
                                    // The on/off settings go through Convert.ToBoolean. A missing
                                    // or misspelled value attribute throws FormatException, and
                                    // the rest of the pack is then not parsed.
                                    args.SetEnvFix = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "FastRecover")
                                {
                                    args.SetFastRecover = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "EnvDwFixCnt")
                                {
                                    // The environment fix counts are copied as text.
                                    // GetEnvFixArgument reads these same attributes on its own.
                                    args.SetEnvDwFixCnt = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "EnvFixCnt")
                                {
                                    args.SetEnvFixCnt = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "HighSen")
                                {
                                    // HighSen, TriggerAgain, EMI and NoiseStrategy use the same
                                    // boolean conversion and fail the same way on text that is not
                                    // a boolean.
                                    args.SetHighSen = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "TriggerAgain")
                                {
                                    args.SetTriggerAgain = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "EMI")
                                {
                                    args.SetEMI = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "NoiseStrategy")
                                {
                                    args.SetNoiseStrategy = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "NoiseRef")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        // The noise lists hold only options. Their value
                                        // attributes are read separately by
                                        // GetNoiseStrategyArgument.
                                        args.NoiseRefList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "NoiseVRef")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.NoiseVRefList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "NoiseFixCn")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.NoiseFixCnList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "PercentageTrigger")
                                {
                                    // PercentageTrigger is a boolean, with the same
                                    // FormatException rule as above.
                                    args.SetPercentageTrigger = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcClock")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcClockList.Add(childNode.InnerText);
                                    }
                                    // The Ifc settings that follow mostly repeat the options plus
                                    // value pattern, each writing to its own list and property.
                                    args.SetIfcClock = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcLdo")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcLdoList.Add(childNode.InnerText);
                                    }
                                    args.SetIfcLdo = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcCap")
                                {
                                    // IfcCap has no options, only a value.
                                    args.SetIfcCap = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcBits")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcResolutionList.Add(childNode.InnerText);
                                    }
                                    // The options of the IfcBits element go to IfcResolutionList,
                                    // so the property names here do not match the XML name.
                                    args.SetIfcResolution = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcAjust")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcAjustList.Add(childNode.InnerText);
                                    }
                                    args.SetIfcAjust = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcMode")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcModeList.Add(childNode.InnerText);
                                    }
                                    args.SetIfcMode = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcScalar")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcScalarList.Add(childNode.InnerText);
                                    }
                                    // The IfcScalar options and selection follow the same pattern.
                                    args.SetIfcScalar = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcCount")
                                {
                                    args.SetIfcCount = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcTiming")
                                {
                                    // IfcCount and IfcTiming are single text values.
                                    args.SetIfcTiming = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "EnMultiWritePara")
                                {
                                    // The value of EnMultiWritePara is stored in MultiWriteEnable.
                                    // A value that is not a boolean throws FormatException.
                                    args.MultiWriteEnable = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "MultiWriteParaMaxCnt")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        // Only the options of MultiWriteParaMaxCnt are stored
                                        // here. Its value attribute is returned by
                                        // GetMulWriteArgument instead.
                                        args.MultiWriteMaxCntList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "IfcSmoothRank")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcSmoothRankList.Add(childNode.InnerText);
                                    }
                                    // The IfcSmoothRank options and selection follow the same
                                    // pattern.
                                    args.SetIfcSmoothRank = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcReleaseMargin")
                                {
                                    args.SetIfcReleaseMargin = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFix")
                                {
                                    // IfcEnvFix and IfcFastRecover are booleans converted with
                                    // Convert.ToBoolean.
                                    args.SetIfcEnvFix = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcFastRecover")
                                {
                                    args.SetIfcFastRecover = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcFastRecoverCount")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcFastRecoverCountList.Add(childNode.InnerText);
                                    }
                                    // IfcFastRecoverCount has options and a value. The same value
                                    // attribute is also returned first by GetIfcEnvFixArgument
                                    // when it comes first in the pack.
                                    args.SetIfcFastRecoverCount = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixCountFree")
                                {
                                    args.SetIfcEnvFixCountFree = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixCountBusy")
                                {
                                    // The free and busy env-fix counts are plain text values.
                                    args.SetIfcEnvFixCountBusy = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixSpeedFree")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcEnvFixSpeedFreeList.Add(childNode.InnerText);
                                    }
                                    // The free and busy env-fix speeds each have an option list
                                    // and a selection.
                                    args.SetIfcEnvFixSpeedFree = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixSpeedBusy")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.IfcEnvFixSpeedBusyList.Add(childNode.InnerText);
                                    }
                                    args.SetIfcEnvFixSpeedBusy = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginMin")
                                {
                                    args.SetIfcNoiseMarginMin = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginMax")
                                {
                                    args.SetIfcNoiseMarginMax = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginCnt")
                                {
                                    // The three noise margin values are single text values, copied
                                    // without checks.
                                    args.SetIfcNoiseMarginCnt = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "AntiJamEnable")
                                {
                                    // AntiJamEnable is converted to a boolean and throws
                                    // FormatException on other text.
                                    args.SetAntiJamEnable = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "AntiJamFixRatio")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        // The anti-jam lists hold only child texts. No value
                                        // attribute is kept for them here.
                                        args.AntiJamFixRatioList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "AntiJamRefSence")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.AntiJamRefSenceList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "ExtenLongTouchReleaseEnable")
                                {
                                    // ExtenLongTouchReleaseEnable is a boolean. Its
                                    // fix-sensitivity element below contributes only options.
                                    args.SetExtenLongTouchReleaseEnable = Convert.ToBoolean(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "ExtenLongTouchFixSensi")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.ExtenLongTouchFixSensiList.Add(childNode.InnerText);
                                    }
                                }
                                else if (argElement.GetAttribute("name") == "DFS")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.DfsList.Add(childNode.InnerText);
                                    }
                                    // The DFS options and selection follow the same pattern.
                                    args.SetDfs = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "OffestC")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.OffestCList.Add(childNode.InnerText);
                                    }
                                    // OffestC has options and a selection. OffestV below has only
                                    // a value.
                                    args.SetOffestC = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "OffestV")
                                {
                                    args.SetOffestV = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TCH_LDO")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.TchLdoList.Add(childNode.InnerText);
                                    }
                                    // The TCH_ settings map to the Tch properties. TCH_Resolution
                                    // fills TchBitsList and SetTchBits.
                                    args.SetTchLdo = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TCH_Resolution")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.TchBitsList.Add(childNode.InnerText);
                                    }
                                    args.SetTchBits = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TCH_Clock")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.TchClkList.Add(childNode.InnerText);
                                    }
                                    args.SetTchClk = argElement.GetAttribute("value");
                                }
                                else if (argElement.GetAttribute("name") == "TCH_Freq")
                                {
                                    foreach (XmlNode childNode in argElement.ChildNodes)
                                    {
                                        args.TchFreqList.Add(childNode.InnerText);
                                    }
                                    // TCH_Freq is the last name in the chain. An argument name
                                    // matching none of the branches is skipped.
                                    args.SetTchFreq = argElement.GetAttribute("value");
                                }
                            }
                            // Ends the pack search after the first matching pack. The chip loop
                            // still goes on over any later chip elements.
                            break;
                        }
                    }
                }
            }

            // Closed only when parsing reaches this point. Any exception above skips it.
            reader.Close();

            // Lists that had no matching element stay as the ArgumentList created them, and scalar
            // settings with no element keep their starting values.
            return args;
        }


        /// <summary>
        /// Returns the value attributes of the TWatchWake and TWatchPort elements of one pack, in
        /// document order. If both exist with wake first, the list is [wake, port]; if the port
        /// comes first, the order flips. If neither exists, the list is empty. An unknown chip
        /// resource throws because the stream is null.
        /// </summary>
        public List<string> GetTWatchArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                // These are two separate ifs rather than an else-if chain, and
                                // there is no inner break, so every occurrence of either name adds
                                // one entry.
                                if (argElement.GetAttribute("name") == "TWatchWake")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                if (argElement.GetAttribute("name") == "TWatchPort")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                            }
                            // Only the first pack with a matching name is read.
                            break;
                        }
                    }
                }
            }

            reader.Close();

            return list;
        }

        /// <summary>
        /// Returns the child texts of TWatchPort when isWakeup is true, and of IoWake otherwise.
        /// These are the same texts that GetArgumentList puts into WakeTWatchPinList and
        /// IoWakeLists, but here TWatchPort is read without any check of the wake model.
        /// </summary>
        public List<string> GetWakeupPinArgument(string chipName, string packName, bool isWakeup)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;

                                // The flag is tested for each argument element, so exactly one of
                                // the two element names is ever collected in a call. Several
                                // elements with that name all contribute.
                                if (isWakeup)
                                {
                                    if (argElement.GetAttribute("name") == "TWatchPort")
                                    {
                                        foreach (XmlNode childNode in argElement.ChildNodes)
                                        {
                                            // Child texts are added in document order, duplicates
                                            // included.
                                            list.Add(childNode.InnerText);
                                        }
                                    }
                                }
                                else
                                {
                                    if (argElement.GetAttribute("name") == "IoWake")
                                    {
                                        foreach (XmlNode childNode in argElement.ChildNodes)
                                        {
                                            list.Add(childNode.InnerText);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }

            reader.Close();

            return list;
        }

        /// <summary>
        /// Collects the value attributes of FastRecover, EnvDwFixCnt and EnvFixCnt in document
        /// order and stops at the first EnvFixCnt. With the order FastRecover, EnvDwFixCnt,
        /// EnvFixCnt, the list is [FastRecover, EnvDwFixCnt, EnvFixCnt]. If EnvFixCnt comes first,
        /// the other two are never reached and the list has one item. Callers that index the list
        /// by position depend on that order.
        /// </summary>
        public List<string> GetEnvFixArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "FastRecover")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "EnvDwFixCnt")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "EnvFixCnt")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // Leaves only the argument loop. The break below then ends the
                                    // pack search.
                                    break;
                                }
                            }
                            // Stops after the first matching pack, so a later pack with the same
                            // name is ignored.
                            break;
                        }
                    }
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns the value attributes of NoiseVRef and then NoiseFixCn, in document order, and
        /// stops at the first NoiseFixCn. A NoiseVRef placed after it is not read.
        /// </summary>
        public List<string> GetNoiseStrategyArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "NoiseVRef")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "NoiseFixCn")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // Once NoiseFixCn is found, no further argument elements are
                                    // examined.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Gathers up to eight Ifc value attributes in document order and stops at the first
        /// IfcNoiseMarginCnt. The position of each entry in the list depends on element order in
        /// the pack, not on the order of these tests. Names that are missing are not given a
        /// placeholder, so the list gets shorter and the later entries move up.
        /// </summary>
        public List<string> GetIfcEnvFixArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "IfcFastRecoverCount")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixCountFree")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixCountBusy")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixSpeedFree")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcEnvFixSpeedBusy")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginMin")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginMax")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "IfcNoiseMarginCnt")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // Any of the eight names placed after IfcNoiseMarginCnt is not
                                    // collected.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns at most one item: the value attribute of the first MultiWriteParaMaxCnt in the
        /// pack. If that element is missing, the list is empty.
        /// </summary>
        public List<string> GetMulWriteArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "MultiWriteParaMaxCnt")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // Stops at the first occurrence, so a repeated element does
                                    // not add a second entry.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns the value attributes of AntiJamFixSpeed, AntiJamFixRatio and AntiJamReference,
        /// in document order, and stops at the first AntiJamReference. These names are matched
        /// exactly as written here, whatever names GetArgumentList handles.
        /// </summary>
        public List<string> GetAntiJamArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "AntiJamFixSpeed")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "AntiJamFixRatio")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "AntiJamReference")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // Any anti-jam element after AntiJamReference is left out of
                                    // the list.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Returns the value attributes of ExtenLongTouchFixSpeed and then ExtenLongTouchFixSensi,
        /// and stops at the first ExtenLongTouchFixSensi. The result has zero to two items when
        /// each name appears at most once.
        /// </summary>
        public List<string> GetExtenLongTouchReleaseArgument(string chipName, string packName)
        {
            Assembly asm = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory
                                             + "TouchConfig.dll");
            Stream stream = (Stream)new ResourceManager(asm.GetName().Name + ".g",
                asm).GetObject("assert/" + chipName.ToLower() + ".xml");
            var list = new List<string>();

            XmlDocument xml = new XmlDocument();
            XmlReaderSettings readerSet = new XmlReaderSettings();
            readerSet.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(stream, readerSet);
            xml.Load(reader);

            foreach (XmlNode rootNode in xml.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement element = (XmlElement)rootNode;
                if (element.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode xmlNode in element.ChildNodes)
                    {
                        var childElement = (XmlElement)xmlNode;
                        if (childElement.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node in childElement.ChildNodes)
                            {
                                var argElement = (XmlElement)node;
                                if (argElement.GetAttribute("name") == "ExtenLongTouchFixSpeed")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                }
                                else if (argElement.GetAttribute("name") == "ExtenLongTouchFixSensi")
                                {
                                    list.Add(argElement.GetAttribute("value"));
                                    // A fix-speed element placed after the sensitivity element is
                                    // not collected.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            // Like the other readers, this closes the XmlReader only on the normal path.
            reader.Close();
            return list;
        }
    }
}
