/*
 * Describes one site's backup rule as seven string properties: the site's name and path, and
 * backType, backTo, backDb, backData and backTime. Each is a bare field wrapper, and nothing is
 * validated or converted, so null or empty values pass through unchanged.
 */
namespace Commons.Backup

{
    public class SiteRuleList

    {

        private string _siteName;

        private string _sitePath;

        private string _backType;

        private string _backTo;

        private string _backDb;

        private string _backData;

        /// <summary>
        /// Kept as a string like every other field here; reading it as a time is left to the code
        /// that uses the rule.
        /// </summary>
        private string _backTime;

        public string siteName

        {

            set { this._siteName = value; }

            get { return this._siteName; }

        }

        public string sitePath

        {

            set { this._sitePath = value; }

            get { return this._sitePath; }

        }

        public string backType

        {

            set { this._backType = value; }

            get { return this._backType; }

        }

        public string backTo

        {

            set { this._backTo = value; }

            get { return this._backTo; }

        }

        public string backDb

        {

            set { this._backDb = value; }

            get { return this._backDb; }

        }

        public string backData

        {

            set { this._backData = value; }

            get { return this._backData; }

        }

        public string backTime

        {

            set { this._backTime = value; }

            get { return this._backTime; }

        }

    }

}
