/*
 * Models a result as a code and an info string, plus a nested qrcode object with its own code and
 * info pair. All properties are plain wrappers, and qrcode stays null until it is set, so readers
 * must check it before use.
 */
using Newtonsoft.Json.Linq;


namespace Commons.Cloud
{
    public class DealResult
    {
        private string _Code;
        private string _Info;
        private qrcode _qrcode;

        public string code
        {
            set { this._Code = value; }
            get { return this._Code; }
        }
        public string info
        {
            set { this._Info = value; }
            get { return this._Info; }
        }
        public qrcode qrcode
        {
            set { this._qrcode = value; }
            get { return this._qrcode; }
        }

    }

    public class qrcode
    {
        private string _code;
        private string _info;

        public string code
        {
            set { this._code = value; }
            get { return this._code; }
        }
        public string info
        {
            set { this._info = value; }
            get { return this._info; }
        }

    }


}
