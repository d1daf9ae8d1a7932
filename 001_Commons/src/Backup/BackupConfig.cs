/*
 * Holds one backup schedule as plain settable properties: the weekdays and time to run, the sites
 * to include, and three string options named baktype, bakto and backdb. No property checks, parses
 * or copies its value, so a null or empty entry is stored as given.
 */
using System.Collections.Generic;

namespace Commons.Backup
{
    public class BackupConfig
    {
        /// <summary>
        /// The getter hands back this same list instance, so a caller that changes it changes every
        /// holder of this config.
        /// </summary>
        private List<string> _weekdays;
        private string _time;
        private List<string> _sites;
        private string _baktype;
        private string _bakto;
        private string _backdb;

        public List<string> weekdays
        {
            set { this._weekdays = value; }
            get { return this._weekdays; }
        }
        public string time
        {
            set { this._time = value; }
            get { return this._time; }
        }
        public List<string> sites
        {
            set { this._sites = value; }
            get { return this._sites; }
        }
        public string baktype
        {
            set { this._baktype = value; }
            get { return this._baktype; }
        }
        public string bakto
        {
            set { this._bakto = value; }
            get { return this._bakto; }
        }
        public string backdb
        {
            set { this._backdb = value; }
            get { return this._backdb; }
        }

    }
}
