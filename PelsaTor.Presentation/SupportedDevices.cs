/*
 * Loads the supported device hardware IDs, and the technology type of each, into one shared static
 * instance on first use. The first read of either static property calls Deserialize. Deserialize
 * tries a SupportedDevices.xml next to the executing assembly and falls back to an XML copy held
 * in the assembly's resources. XmlSerializer passes the XML to ReadXml, which collects Device
 * elements; WriteXml writes nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using System.Collections.Generic;
using PelsaTor.Common;

namespace PelsaTor.Presentation
{
    [XmlRoot("SupportedDevices")]
    public class SupportedDevices : IXmlSerializable
    {
        private static SupportedDevices _devices = null;

        private readonly List<String> hardwareIDs = new List<string>();
        private readonly Dictionary<String, TechnologyType> _techTypes = new Dictionary<string,TechnologyType>();

        public static List<string> HardwareIDs
        {
            get
            {
                // Loading runs only while no instance is stored; later reads reuse the stored
                // lists.
                if (_devices == null) Deserialize();
                return (_devices == null) ? null : _devices.hardwareIDs;
            }
        }

        public static Dictionary<String, TechnologyType> Devices
        {
            get
            {
                if (_devices == null) Deserialize();
                return _devices._techTypes;
            }
        }

        private static void Deserialize()
        {
            string xmlPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportedDevices.xml");
            if (!DeserializeFromFile(xmlPath))  // also gets set _devices if successful
                DeserializeFromString(Properties.Resources.SupportedDevices);
        }
        
        private static bool DeserializeFromFile(string supportedDevicesPath)
        {
            // A missing path or file returns false without tracing. An exception while reading is
            // traced before returning false, for example when a non-numeric TechnologyType makes
            // int.Parse throw inside ReadXml.
            if (!string.IsNullOrEmpty(supportedDevicesPath) && File.Exists(supportedDevicesPath))
            {
                try
                {
                    using (FileStream stream = new FileStream(supportedDevicesPath, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(SupportedDevices));
                        _devices = ser.Deserialize(stream) as SupportedDevices;
                    }
                } 
                catch (Exception x)
                {
                    SMTraceUtility.Trace(System.Diagnostics.TraceEventType.Critical, string.Format("Couldn't deserialize SupportedDevices from file '{0}'.\n{1}", supportedDevicesPath, SMTraceUtility.FormatException(x)));
                    return false;
                }
                return true;
            }
            return false;
        }

        private static void DeserializeFromString(string xml)
        {
            // The embedded string is encoded as UTF-16 bytes so the serializer can read it from a
            // stream. Unlike the file route, exceptions here are not caught.
            MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xml));
            XmlSerializer ser = new XmlSerializer(typeof(SupportedDevices));
            _devices = ser.Deserialize(stream) as SupportedDevices;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Element and attribute names are compared case-insensitively, so "hardwareid" matches. A
        /// TechnologyType is used only when a HardwareID came earlier among the same element's
        /// attributes, because hID is empty until then. For Device HardwareID="X"
        /// TechnologyType="2", X joins the ID list and maps to (TechnologyType)2. If the two
        /// attributes are reversed or TechnologyType is absent, X maps to NoTechType.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            _devices = new SupportedDevices();

            while (reader.Read())
            {
                if (reader.IsStartElement() && reader.Name.ToLower() == ("Device".ToLower()))
                {
                    String hID = "";
                    bool hasTechType = false;
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name.ToLower() == "HardwareID".ToLower())
                        {
                            hID = reader.Value;
                            // A repeated ID is listed once. In the dictionary, the first Device
                            // that names an ID decides its type.
                            if (!hardwareIDs.Contains(hID))
                                hardwareIDs.Add(hID);
                        }
                        
                        if (reader.Name.ToLower() == "TechnologyType".ToLower()
                            && !string.IsNullOrEmpty(hID)
                            && !_techTypes.ContainsKey(hID))
                        {
                            _techTypes.Add(hID, (TechnologyType)int.Parse(reader.Value));
                            hasTechType = true;
                        }
                    }
                    if (!string.IsNullOrEmpty(hID) && !hasTechType && !_techTypes.ContainsKey(hID))
                    {
                        _techTypes.Add(hID, TechnologyType.NoTechType);
                    }
                    
                    // Moves the reader from the attributes back to the element, so the next Read
                    // continues past it.
                    reader.MoveToElement();
                }
            }
        }
        public void WriteXml(XmlWriter writer) { }
    }
}
