/*
 * Reads chip configuration from XML. The chip names come from a Config.xml resource embedded in
 * the running assembly, while the packages and per-package parameters of one chip come from
 * Asserts\Series\<chip>.xml, resolved against the working directory. The chip-file readers walk
 * the Config root, then the chip element whose name attribute matches, then the matching package
 * element, then that package's parameter elements, each told apart by its name attribute.
 * GetChipLists yields the names passed as chipName, GetPackLists yields those passed as packName,
 * and each later method reopens and reparses the chip file on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// Caches no parsed document, so an edit to a chip file is seen on the next call.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// Built from the assembly's simple name: for an assembly named N the resource looked up is
        /// N.Config.xml, so the embedded file must carry exactly that manifest name.
        /// </summary>
        string chipTable = Assembly.GetExecutingAssembly().GetName().Name+".Config.xml";
        public List<string> GetChipLists()
        {
            List<string> list = new List<string>();
            // GetManifestResourceStream gives null when no resource has this name, so reading
            // needs the resource to exist.
            var stream=Assembly.GetExecutingAssembly().GetManifestResourceStream(chipTable);
            // Skipping comments keeps XmlComment nodes out of ChildNodes, which would otherwise be
            // listed below as extra chip names through their InnerText.
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(stream, m_XRS);
            XmlDocument _xmlDocument = new XmlDocument();
            _xmlDocument.Load(m_XR);
            // The document element must be named Config, or SelectSingleNode gives null and the
            // loop throws NullReferenceException. Each child's full text, including that of its
            // descendants, becomes one entry, in document order.
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                    list.Add(node.InnerText);
            }
            m_XR.Close();
            return list;
        }
        public List<string> GetPackLists(string chipName)
        {
            // A relative path, so it depends on the current working directory. For chipName "A"
            // the file read is Asserts\Series\A.xml.
            string path = "Asserts\\Series\\"+chipName+".xml";
            List<string> list = new List<string>();
            XmlDocument _xmlDocument = new XmlDocument();
            // Comments must be dropped here because every child below is cast to XmlElement, and a
            // comment node would make that cast throw InvalidCastException.
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                // Every child of Config has to be an element for this cast to succeed.
                XmlElement e = (XmlElement)node;
                // Ordinal, case-sensitive match: the chip file must hold a chip element whose name
                // attribute equals the same chipName that named the file.
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        // A package element without a name attribute adds an empty string, because
                        // GetAttribute returns "" for a missing attribute.
                        list.Add(ele.GetAttribute("name").ToString());
                    }
                    // Only the first matching chip element is read, and the list stays empty when
                    // none matches.
                    break;
                }
            }
            m_XR.Close();
            return list;
        }
        public Model.ArgumentList GetArgumentList(string chipName, string packName)
        {
            string path ="Asserts\\Series\\"+chipName+".xml";
            // Anything the file does not mention keeps whatever a new ArgumentList starts with.
            Model.ArgumentList ArgumentList = new Model.ArgumentList();
            XmlDocument _xmlDocument = new XmlDocument();
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            // This loop does not stop after a chip match, so a second chip element with the same
            // name would also be searched and could append more values to the lists.
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement e = (XmlElement)node;
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        // Only the first package element with this name is read, because of the
                        // break after its parameters.
                        if (ele.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node3 in ele.ChildNodes)
                            {
                                XmlElement e3 = (XmlElement)node3;
                                // Parameter elements are dispatched on their name attribute; an
                                // unrecognised name is skipped. The scalar settings keep the value
                                // attribute as raw text, and a later element with the same name
                                // overwrites an earlier one, while the lists accumulate.
                                if (e3.GetAttribute("name") == "Sen")
                                {
                                    ArgumentList.SetSen = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "Pin") //所有支援引脚都一样
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        // Each pin text goes into both lists, so the slider
                                        // choices always mirror the pin choices in the same order.
                                        ArgumentList.PinList.Add(node4.InnerText);
                                        ArgumentList.SliderList.Add(node4.InnerText);
                                    }
                                }
                                else if (e3.GetAttribute("name") == "CsPin")
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any case. A
                                    // missing or other have attribute throws FormatException and
                                    // ends the whole read.
                                    ArgumentList.HasCsPin = Convert.ToBoolean(e3.GetAttribute("have"));
                                    // When the flag is false, CsPinList and SetCsPin are left
                                    // untouched.
                                    if (ArgumentList.HasCsPin)
                                    {
                                        foreach (XmlNode node4 in e3.ChildNodes)
                                        {
                                            ArgumentList.CsPinList.Add(node4.InnerText);
                                        }
                                        ArgumentList.SetCsPin = e3.GetAttribute("value");
                                    }
                                }
                                else if (e3.GetAttribute("name") == "Interval")
                                {
                                    ArgumentList.SetInterval = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "IoWake")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.IoWakeList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetIoWake = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "IoWakeStyle")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.IoWakeStyleList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetIoWakeStyle = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "TWatchWake")
                                {
                                    // Only the choice list is filled here; the selected TWatchWake
                                    // value is read separately by GetTWatchArgument.
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.WakeTWatchModelList.Add(node4.InnerText);
                                    }
                                    
                                }
                                else if (e3.GetAttribute("name") == "TWatchPort")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        // List only, with no selected value taken from this
                                        // element.
                                        ArgumentList.WakeTWatchPinList.Add(node4.InnerText);
                                    }
                                    
                                }
                                else if (e3.GetAttribute("name") == "SourceClk")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.SourceClkList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetSourceClk = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "VRef")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.VRefList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetVRef = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "DisCharge")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.DisChargeList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetDisCharge = e3.GetAttribute("value");
                                    
                                }
                                else if (e3.GetAttribute("name") == "SmoothRank")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.SmoothRankList.Add(node4.InnerText);
                                    }
                                    ArgumentList.SetSmoothRank = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "ReleaseMargin")
                                {
                                    // This setting and the ones down to NoiseStrategy take only
                                    // the value attribute and ignore any child elements.
                                    ArgumentList.SetReleaseMargin = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "EnvFix")
                                {
                                    ArgumentList.SetEnvFix = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "FastRecover")
                                {
                                    // GetEnvFixArgument reads this same value attribute together
                                    // with EnvDwFixCnt.
                                    ArgumentList.SetFastRecover = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "EnvDwFixCnt")
                                {
                                    ArgumentList.SetEnvDwFixCnt = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "HighSen")
                                {
                                    ArgumentList.SetHighSen = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "EMI")
                                {
                                    ArgumentList.SetEMI = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "NoiseStrategy")
                                {
                                    ArgumentList.SetNoiseStrategy = e3.GetAttribute("value");
                                }
                                else if (e3.GetAttribute("name") == "NoiseRef")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        // NoiseRef yields only its choice list; its value
                                        // attribute is not read.
                                        ArgumentList.NoiseRefList.Add(node4.InnerText);
                                    }
                                }
                                else if (e3.GetAttribute("name") == "NoiseVRef")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        // Here the child texts are read, whereas
                                        // GetNoiseStrategyArgument reads the value attribute of
                                        // this same element.
                                        ArgumentList.NoiseVRefList.Add(node4.InnerText);
                                    }
                                }
                                else if (e3.GetAttribute("name") == "NoiseFixCn")
                                {
                                    foreach (XmlNode node4 in e3.ChildNodes)
                                    {
                                        ArgumentList.NoiseFixCnList.Add(node4.InnerText);
                                    }
                                }
                            }
                            // Stops after the first matching package so later packages with the
                            // same name are not merged in.
                            break;
                        }
                    }
                }
            }
            m_XR.Close();
            // Returns a filled object even when no chip or package matched, in which case it is
            // left as newly constructed.
            return ArgumentList;
        }

        /// <summary>
        /// Returns the value attribute of the TWatchWake parameter of the given chip and package,
        /// or "" when the chip, the package or that parameter is absent.
        /// </summary>
        public string GetTWatchArgument(string chipName, string packName)
        {
            string path ="Asserts\\Series\\"+chipName+".xml";
            string twatch = "";
            XmlDocument _xmlDocument = new XmlDocument();
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement e = (XmlElement)node;
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        if (ele.GetAttribute("name").ToString() == packName)
                        {
                            // No break inside this loop, so when TWatchWake appears twice the last
                            // value wins.
                            foreach (XmlNode node3 in ele.ChildNodes)
                            {
                                XmlElement e3 = (XmlElement)node3;
                                if (e3.GetAttribute("name") == "TWatchWake")
                                {
                                    twatch = e3.GetAttribute("value");
                                }
                            }
                            break;
                        }
                    }
                }
            }
            m_XR.Close();
            return twatch;
        }

        /// <summary>
        /// Collects the value attributes of FastRecover and EnvDwFixCnt in document order, stopping
        /// at the first EnvDwFixCnt. With FastRecover before EnvDwFixCnt the result is [fast,
        /// envDw]; with EnvDwFixCnt first it is just [envDw], and with neither the list is empty.
        /// </summary>
        public List<string> GetEnvFixArgument(string chipName, string packName)
        {
            string path = "Asserts\\Series\\" + chipName + ".xml";
            List<string> envFix = new List<string>();
            XmlDocument _xmlDocument = new XmlDocument();
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement e = (XmlElement)node;
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        if (ele.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node3 in ele.ChildNodes)
                            {
                                XmlElement e3 = (XmlElement)node3;
                                if (e3.GetAttribute("name") == "FastRecover")
                                {
                                    // Position in the list follows document order, so callers
                                    // reading index 0 as FastRecover rely on FastRecover coming
                                    // first in the file.
                                    envFix.Add(e3.GetAttribute("value"));
                                }
                                else if (e3.GetAttribute("name") == "EnvDwFixCnt")
                                {
                                    envFix.Add(e3.GetAttribute("value"));
                                    // Ends the parameter scan, so anything after EnvDwFixCnt,
                                    // including a later FastRecover, is not read.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            m_XR.Close();
            return envFix;
        }

        /// <summary>
        /// Same pattern as GetEnvFixArgument, for the value attributes of NoiseVRef and NoiseFixCn.
        /// With NoiseVRef first the result is [vref, fixCn], and with NoiseFixCn first it is
        /// [fixCn] only.
        /// </summary>
        public List<string> GetNoiseStrategyArgument(string chipName, string packName)
        {
            string path = "Asserts\\Series\\" + chipName + ".xml";
            List<string> noise = new List<string>();
            XmlDocument _xmlDocument = new XmlDocument();
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement e = (XmlElement)node;
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        if (ele.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node3 in ele.ChildNodes)
                            {
                                XmlElement e3 = (XmlElement)node3;
                                if (e3.GetAttribute("name") == "NoiseVRef")
                                {
                                    noise.Add(e3.GetAttribute("value"));
                                }
                                else if (e3.GetAttribute("name") == "NoiseFixCn")
                                {
                                    noise.Add(e3.GetAttribute("value"));
                                    // Stops at the first NoiseFixCn, so elements after it are
                                    // ignored.
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            m_XR.Close();
            return noise;
        }

        /// <summary>
        /// Returns the value attribute of the SliderSen parameter, or "" when absent.
        /// GetArgumentList does not handle SliderSen, so this is the only reader of it.
        /// </summary>
        public string GetSliderArgument(string chipName, string packName)
        {
            string path = "Asserts\\Series\\" + chipName + ".xml";
            string slider = "";
            XmlDocument _xmlDocument = new XmlDocument();
            XmlReaderSettings m_XRS = new XmlReaderSettings()
            {
                IgnoreComments = true
            };
            XmlReader m_XR = XmlReader.Create(path, m_XRS);
            _xmlDocument.Load(m_XR);
            foreach (XmlNode node in _xmlDocument.SelectSingleNode("Config").ChildNodes)
            {
                XmlElement e = (XmlElement)node;
                if (e.GetAttribute("name").ToString() == chipName)
                {
                    foreach (XmlNode node2 in e.ChildNodes)
                    {
                        XmlElement ele = (XmlElement)node2;
                        if (ele.GetAttribute("name").ToString() == packName)
                        {
                            foreach (XmlNode node3 in ele.ChildNodes)
                            {
                                XmlElement e3 = (XmlElement)node3;
                                if (e3.GetAttribute("name") == "SliderSen")
                                {
                                    // Without a break, the last SliderSen element of the package
                                    // wins.
                                    slider = e3.GetAttribute("value");
                                }
                            }
                            break;
                        }
                    }
                }
            }
            m_XR.Close();
            return slider;
        }
    }
}
