/*
 * Keeps print settings persisted as XML: LoadConfig reads a PrintConfig from a file with
 * XmlSerializer, and SaveConfig writes the current instance back. When the file is missing,
 * LoadConfig first writes a default instance and returns it. Each PrintConfigDataType in
 * DataTypeList holds per-type first-line and last-line text plus flags, stored as XML attributes.
 */
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace charger
{
    public class PrintConfig
    {
        private List<PrintConfigDataType> dataTypeList = null;

        public List<PrintConfigDataType> DataTypeList
        {
            get { return dataTypeList; }
            set { dataTypeList = value; }
        }

        // 配置本地索引文件路径
        private string indexFileDir = null;

        public string IndexFileDir
        {
            get { return indexFileDir; }
            set { indexFileDir = value; }
        }

        // 字典文件(远程)
        private string updateRemoteConfigFile = null;

        public string UpdateRemoteConfigFile
        {
            get { return updateRemoteConfigFile; }
            set { updateRemoteConfigFile = value; }
        }

        // 索引更新频率
        private int indexPeriod;

        public int IndexPeriod
        {
            get { return indexPeriod; }
            set { indexPeriod = value; }
        }

        public PrintConfig()
        {
            // Starting with an empty list means a fresh config, including the default written for
            // a missing file, serializes with no data types instead of a null list.
            this.dataTypeList = new List<PrintConfigDataType>();
        }

        // LoadConfigFile
        public static PrintConfig LoadConfig(string file)
        {
            // A missing file is created from a default instance so later loads find it, and that
            // default is returned without being read back.
            if (!File.Exists(file))
            {
                PrintConfig configEmpty = new PrintConfig();
                configEmpty.SaveConfig(file);
                return configEmpty;
            }

            XmlSerializer xs = new XmlSerializer(typeof(PrintConfig));
            using (StreamReader sr = new StreamReader(file))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, which reaches
                // the caller.
                return xs.Deserialize(sr) as PrintConfig;
            }
        }

        // SaveConfigFile
        public void SaveConfig(string file)
        {
            XmlSerializer xs = new XmlSerializer(typeof(PrintConfig));
            // StreamWriter truncates an existing file, and disposing it flushes the XML before
            // SaveConfig returns.
            using (StreamWriter sw = new StreamWriter(file))
            {
                xs.Serialize(sw, this);
            }
        }
    }

    /**
    针对PrintConfig配置文件中打印类型的定义
     **/
    public class PrintConfigDataType
    {
        // 打印数据类型名称
        [XmlAttribute("caption")]
        public string caption { get; set; }

        // 打印首行数据
        [XmlAttribute("firstLine")]
        public string firstLine { get; set; }

        // 打印收银员
        [XmlAttribute("showCharger")]
        public bool showCharger { get; set; }

        // 打印时间
        [XmlAttribute("showTime")]
        public bool showTime { get; set; }

        // 打印尾行数据
        [XmlAttribute("lastLine")]
        public string lastLine { get; set; }

        [XmlAttribute("remindEveryTime")]
        public bool remindEveryTime { get; set; }
    }
}
