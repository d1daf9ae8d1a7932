/*
 * Carries one backup entry as five string properties, name, type, time, path and cfile, each a
 * bare field wrapper with no checks; time is kept as text, so any date format or ordering is left
 * to whoever fills it.
 */
namespace Commons.Backup
{
    public class BackupRecord
    {
        private string _name;
        private string _type;
        private string _time;
        private string _path;
        private string _cfile; 

        public string name
        {
            set { this._name = value; }
            get { return this._name; }
        }
        public string type
        {
            set { this._type = value; }
            get { return this._type; }
        }
        public string time
        {
            set { this._time = value; }
            get { return this._time; }
        }
        public string path
        {
            set { this._path = value; }
            get { return this._path; }
        }
        public string cfile
        {
            set { this._cfile = value; }
            get { return this._cfile; }
        } 
    }
}
