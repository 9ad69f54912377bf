/*
 * Reads and writes a settings object as XML with XmlSerializer. LoadConfig writes a default object
 * to disk and returns it when the file is absent; otherwise it deserializes the file. SaveConfig
 * writes the current object back. The list holds tier entries that the staff calculation filters
 * by service and matches against work totals.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace countstaffPercent
{
    public class countPercentConfig
    {
        private List<countPercentConfigDataType> dataTypeList;

        private string indexFileDir;

        private string updateRemoteConfigFile;

        private int indexPeriod;

        public List<countPercentConfigDataType> DataTypeList
        {
            get
            {
                return this.dataTypeList;
            }
            set
            {
                this.dataTypeList = value;
            }
        }

        public string IndexFileDir
        {
            get
            {
                return this.indexFileDir;
            }
            set
            {
                this.indexFileDir = value;
            }
        }

        public string UpdateRemoteConfigFile
        {
            get
            {
                return this.updateRemoteConfigFile;
            }
            set
            {
                this.updateRemoteConfigFile = value;
            }
        }

        public int IndexPeriod
        {
            get
            {
                return this.indexPeriod;
            }
            set
            {
                this.indexPeriod = value;
            }
        }

        /// <summary>
        /// Any new object starts with an empty, non-null list, including one XmlSerializer builds
        /// before reading the file, so callers can filter and sort it without a null check.
        /// </summary>
        public countPercentConfig()
        {
            this.dataTypeList = new List<countPercentConfigDataType>();
        }

        public static countPercentConfig LoadConfig(string file)
        {
            // A missing file is written with the defaults (an empty list, null strings, a zero
            // period), so the next load reads that file instead of recreating it.
            if (!File.Exists(file))
            {
                countPercentConfig indexConfig = new countPercentConfig();
                indexConfig.SaveConfig(file);
                return indexConfig;
            }
            else
            {
                XmlSerializer xs = new XmlSerializer(typeof(countPercentConfig));
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are refused and external resources are not resolved, so the file is parsed
                // as plain XML only.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (StreamReader reader = new StreamReader(file))
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    return xs.Deserialize(xmlReader) as countPercentConfig;
                }
            }
        }

        public void SaveConfig(string file)
        {
            XmlSerializer xs = new XmlSerializer(typeof(countPercentConfig));
            using (StreamWriter writer = new StreamWriter(file))
            {
                xs.Serialize(writer, this);
            }
        }
    }

    /// <summary>
    /// One tier. ServiceName picks the service it applies to, Number is the lowest total that
    /// reaches it, and extended is the amount added when it is the highest tier reached.
    /// </summary>
    public class countPercentConfigDataType
    {
        [XmlAttribute("ServiceName")]
        public string ServiceName
        {
            get;
            set;
        }

        [XmlAttribute("Number")]
        public double Number
        {
            get;
            set;
        }

        [XmlAttribute("extended")]
        public double extended
        {
            get;
            set;
        }
    }
}
