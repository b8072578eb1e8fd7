/*
 * Reads the embedded TouchMCU.xml chip table and turns each child of its Series root into a
 * ChipInfo. GetChipLists reads the resource with comments dropped, copies each attribute as a
 * string, parses IsNew as a boolean, and returns the chips in document order.
 */
using AlvaRix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace AlvaRix.Common
{
    public class XmlInfo
    {
        /// <summary>
        /// The manifest resource name is the assembly name plus the file name, so an assembly named
        /// AlvaRix gives AlvaRix.TouchMCU.xml.
        /// </summary>
        string chipTable = Assembly.GetExecutingAssembly().GetName().Name + ".TouchMCU.xml";
 
        //取得chip包
        public List<ChipInfo> GetChipLists()
        {
            List<ChipInfo> m_list = new List<ChipInfo>();

            //Load XML from embedded resource
            Stream m_stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(chipTable);
            XmlReaderSettings m_settting = new XmlReaderSettings();
            // Dropping comments keeps them out of ChildNodes, where casting them to XmlElement
            // would throw.
            m_settting.IgnoreComments = true;
            XmlReader m_reader = XmlReader.Create(m_stream, m_settting);
            XmlDocument m_xml = new XmlDocument();
            m_xml.Load(m_reader);

            //Read
            XmlNodeList m_data = m_xml.SelectSingleNode("Series").ChildNodes;
            foreach (XmlNode m_node in m_data)
            {
                XmlElement m_EleNode = (XmlElement)m_node;
                // Missing attributes read as empty strings, and an IsNew that is missing or not
                // True/False makes Convert.ToBoolean throw FormatException.
                m_list.Add(new ChipInfo()
                { 
                    Name = m_EleNode.GetAttribute("Name").ToString(),
                    FPPA = m_EleNode.GetAttribute("FPPA").ToString(),
                    Key = m_EleNode.GetAttribute("Key").ToString(),
                    IO = m_EleNode.GetAttribute("IO").ToString(),
                    ROM = m_EleNode.GetAttribute("ROM").ToString(),
                    RAM = m_EleNode.GetAttribute("RAM").ToString(),
                    PWM = m_EleNode.GetAttribute("PWM").ToString(),
                    Special = m_EleNode.GetAttribute("Special").ToString(),
                    Other = m_EleNode.GetAttribute("Other").ToString(),
                    IsNew = Convert.ToBoolean(m_EleNode.GetAttribute("IsNew").ToString())
                });
            }
            m_reader.Close();
            return m_list;
        }
            
    }
}
