using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.IO;
using PelsaTor.Common;
using System.Reflection;
using PelsaTor.Presentation.Properties;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// Process-wide list of supported hardware IDs, loaded lazily once. A SupportedDevices.xml next
    /// to this assembly overrides the built-in resource.
    /// </summary>
    [XmlRoot("SupportedDevices")]
    public class SupportedDevices : IXmlSerializable
    {
        private readonly List<String> hardwareIDs = new List<String>();
        private readonly Dictionary<String, TechnologyType> _techTypes = new Dictionary<string, TechnologyType>();

        private static SupportedDevices _devices;

        /// <summary>
        /// Returns null if no list could be loaded.
        /// </summary>
        public static List<String> HardwareIDs
        {
            get
            {
                if(_devices == null)
                {
                    Deserialize();
                }

                if(_devices == null)
                {
                    return null;
                }

                return _devices.hardwareIDs;
            }
        }

        public static Dictionary<String, TechnologyType> Devices
        {
            get
            {
                if (_devices == null)
                {
                    Deserialize();
                }

                return _devices._techTypes;
            }
        }

        /// <summary>
        /// Attempts deserialization of supported devices list to registered 
        /// filesystem location or loads builtin definition list.
        /// </summary>
        private static void Deserialize()
        {
            string supportedDevicesPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportedDevices.xml");
            // Any read or parse failure of the file falls back to the built-in resource.
            if (!DeserializeFromFile(supportedDevicesPath))
            {
                DeserializeFromString(Resources.SupportedDevices);
            }
        }

        private static bool DeserializeFromFile(string supportedDevicesPath)
        {
            if (!string.IsNullOrEmpty(supportedDevicesPath) &&
                File.Exists(supportedDevicesPath))
            {
                try
                {
                    using (FileStream stream =
                        new FileStream(supportedDevicesPath,
                            FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer serializer =
                            new XmlSerializer(typeof(SupportedDevices));

                        _devices =
                            serializer.Deserialize(stream) as
                                SupportedDevices;
                    }
                }
                catch(Exception ex)
                {
                    SMTraceUtility.Trace(1, String.Format("Couldn't deserialize SupportedDevices from file '{0}'.\n{1}", 
                        supportedDevicesPath, SMTraceUtility.FormatException(ex)));
                    return false;
                }

                return true;
            }

            return false;
        }

        private static void DeserializeFromString(string xml)
        {
            // The string is encoded as UTF-16 bytes before the XML reader parses it.
            MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xml));
            XmlSerializer serializer =
                new XmlSerializer(typeof(SupportedDevices));

            _devices =
                serializer.Deserialize(stream) as
                    SupportedDevices;
        }

        #region IXmlSerializable members

		public System.Xml.Schema.XmlSchema GetSchema() 
		{
			return null;
		}

        //<SupportedDevices>
        //  <Device TechnologyType = "1" HardwareID="PCI\VEN_8086&amp;DEV_422B&amp;SUBSYS_15481025" />
        //  <Device TechnologyType = "2" HardwareID="PCI\VEN_193D&amp;DEV_110A&amp;SUBSYS_10F25002" />
        //  <Device TechnologyType = "4" HardwareID="PCI\VEN_10C9&amp;DEV_E01F&amp;SUBSYS_150F1028" />
        //  <Device TechnologyType = "16" HardwareID="ROOT\WANARP\0002" />
        //</SupportedDevices>
        public void ReadXml(XmlReader reader)
		{
            _devices = new SupportedDevices();

            while (reader.Read())
            {
                // Element and attribute names are compared case-insensitively.
                if (reader.IsStartElement() && reader.Name.ToLower() == "Device".ToLower())
                {
                    string hardwareID = "";
                    bool typeFound = false;

                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name.ToLower() == "HardwareID".ToLower())
                        {
                            hardwareID = reader.Value;
                            // A repeated hardware ID is listed once.
                            if (!hardwareIDs.Contains(hardwareID))
                            {
                                hardwareIDs.Add(hardwareID);
                            }
                        }
                        // A technology type is kept only if HardwareID appeared earlier in the
                        // same element. For <Device TechnologyType="1" HardwareID="X"/>, X is
                        // mapped to Unknown. A non-numeric value makes Int32.Parse throw, so the
                        // whole file falls back to the resource.
                        if (reader.Name.ToLower() == "TechnologyType".ToLower())
                        {
                            // For a duplicate hardware ID, the first mapping wins.
                            if (!string.IsNullOrEmpty(hardwareID) && !_techTypes.ContainsKey(hardwareID))
                            {
                                _techTypes.Add(hardwareID, (TechnologyType)Int32.Parse(reader.Value));
                                typeFound = true;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(hardwareID) && !typeFound && !_techTypes.ContainsKey(hardwareID))
                    {
                        _techTypes.Add(hardwareID, TechnologyType.Unknown);
                    }

                    // Moves the reader back from the attributes, so Read continues after this
                    // element.
                    reader.MoveToElement(); //Moves the reader back to the element node.
                }
            }
        }

        public void WriteXml(XmlWriter writer)
		{
		}


		#endregion IXmlSerializable members
	}
}
