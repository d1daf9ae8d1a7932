/*
 * Holds one website's details as string properties and can stop that site on the local IIS server.
 * Most members are bare field wrappers; the dates crtdate and duedate, the port and the status are
 * all kept as text. stopWebSite uses sid to address the site through the IIS metabase with
 * System.DirectoryServices. After a stop succeeds, it updates status so that this object reflects
 * the new state without a fresh read.
 */
using System.DirectoryServices;
namespace Commons.Backup
{
    public class WebSiteInfo
    {
        /// <summary>
        /// stopWebSite appends sid to the IIS path, so it must be the site's identifier under w3svc
        /// for the stop to reach the right site.
        /// </summary>
        private string _sid;
        private string _path;
        private string _status;
        private string _isicc;
        private string _iccs;
        private string _bucket;
        private string _closet;
        private string _phpver;
        private string _ftptype;
        private string _ftppwd;
        private string _crtdate;
        private string _duedate;
        private string _siteName;
        private string _port;
        private string _dns;
        private string _dnslist;
        private string _emaildz;
        private string _emailtype;
        public string sid
        {
            set { this._sid = value; }
            get { return this._sid; }
        }
        public string path
        {
            set { this._path = value; }
            get { return this._path; }
        }
        public string status
        {
            set { this._status = value; }
            get { return this._status; }
        }
        public string isicc
        {
            set { this._isicc = value; }
            get { return this._isicc; }
        }
        public string iccs
        {
            set { this._iccs = value; }
            get { return this._iccs; }
        }
        public string bucket
        {
            set { this._bucket = value; }
            get { return this._bucket; }
        }
        public string closet
        {
            set { this._closet = value; }
            get { return this._closet; }
        }
        public string phpver
        {
            set { this._phpver = value; }
            get { return this._phpver; }
        }
        public string ftptype
        {
            set { this._ftptype = value; }
            get { return this._ftptype; }
        }
        public string ftppwd
        {
            set { this._ftppwd = value; }
            get { return this._ftppwd; }
        }
        public string crtdate
        {
            set { this._crtdate = value; }
            get { return this._crtdate; }
        }
        public string duedate
        {
            set { this._duedate = value; }
            get { return this._duedate; }
        }
        public string siteName
        {
            set { this._siteName = value; }
            get { return this._siteName; }
        }
        public string port
        {
            set { this._port = value; }
            get { return this._port; }
        }
        public string dns
        {
            set { this._dns = value; }
            get { return this._dns; }
        }
        public string dnslist
        {
            set { this._dnslist = value; }
            get { return this._dnslist; }
        }
        public string emaildz
        {
            set { this._emaildz = value; }
            get { return this._emaildz; }
        }
        public string emailtype
        {
            set { this._emailtype = value; }
            get { return this._emailtype; }
        }


        /// <summary>
        /// Returns 0 when the Stop call succeeds and -1 on any exception, such as an unknown sid.
        /// The exception itself is dropped, so callers only ever see the code.
        /// </summary>
        public int stopWebSite()
        {
            try
            {
                using (DirectoryEntry oDE = new DirectoryEntry("IIS://localhost/w3svc/" + sid))
                {
                    oDE.Invoke("Stop", new object[0]);
                }
                // Set only after Invoke returns, so a failed stop leaves the previous status
                // untouched.
                this._status = "已停止";
                return 0;
            }
            catch
            {
                return -1;
            }
        }
    }
}
