/*
 * Holds the settings that XmlSerializer reads from the config file. Addresses appear in the XML as
 * hexadecimal text and are converted to and from UInt32 fields through wrapper properties, while
 * the numeric fields themselves are excluded from serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TZ_Gen_Boot
{
    public class ConfigParam
    {
        public string CpuString;
        public string SysbinFilePath;
        [XmlIgnoreAttribute]
        public UInt32 LoadAddress;
        [XmlElement(ElementName = "LoadAddress")]
        public string LoadAddressHexString
        {
            set
            {
                // HexNumber accepts only hex digits, so "8000" gives 0x8000 while a "0x" prefix
                // throws a FormatException.
                LoadAddress = UInt32.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
            get
            {
                return LoadAddress.ToString("x");
            }
        }

        public List<JumpAddress> JumpAddressList = new List<JumpAddress>();
    }
    public class JumpAddress
    {
        [XmlIgnoreAttribute]
        public UInt32 Value;
        [XmlElement(ElementName = "Address")]
        public string HexValueString
        {
            set
            {
                Value = UInt32.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
            get
            {
                return Value.ToString("x");
            }
        }
    }
}
