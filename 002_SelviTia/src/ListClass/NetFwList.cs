/*
 * Mutable record for one firewall entry: number, name, port, on/off flag and port pattern, all
 * strings with no validation.
 */
namespace SelviTia.ListClass
{
    public class NetFwList
    {
        private string _fwNum;

        /// <summary>
        /// 防火墙编号
        /// </summary>
        public string fwNum
        {
            get { return _fwNum; }
            set { _fwNum = value; }
        }
        private string _fwName;
        /// <summary>
        /// 防火墙名称
        /// </summary>
        public string fwName
        {
            get { return _fwName; }
            set { _fwName = value; }
        }


        private string _fwPort;
        /// <summary>
        /// 防火墙端口
        /// </summary>
        public string fwPort
        {
            get { return _fwPort; }
            set { _fwPort = value; }
        }


        /// <summary>
        /// The flag is a string, so checks must compare it against the text "1" or "0" rather than
        /// a bool, and any other text is also accepted.
        /// </summary>
        private string _fwCol;
        /// <summary>
        /// 是否开启（1开启，0关闭）
        /// </summary>
        public string fwCol
        {
            get { return _fwCol; }
            set { _fwCol = value; }
        }


        /// <summary>
        /// No separator or parsing is defined here, so the format for several ports is set by
        /// whoever reads and writes this field.
        /// </summary>
        private string _fwPattern;
        /// <summary>
        /// 防火墙端口,可以有多个
        /// </summary>
        public string fwPattern
        {
            get { return _fwPattern; }
            set { _fwPattern = value; }
        }
    }
}
