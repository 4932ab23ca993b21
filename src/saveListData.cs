/*
 * Holds one saved-list entry of six string fields, filled from a single tab-separated line or left
 * blank by the parameterless constructor, with each field read or written through a get/set
 * property.
 */
namespace MHF_protmat
{
    public class saveListData
    {
        private string thisKey = "";
        private string thisLastUpdate = "";
        private string thisDerivation = "";
        private string thisDisplayName = "";
        private string thisPath = "";
        private string thisComment = "";

        public saveListData()
        {
            // A blank entry shows the DELIM dashes as its name, while its other five fields stay
            // empty strings.
            thisDisplayName = DELIM;
        }

        public saveListData(string line)
        {
            // Fields are taken by position only when the split yields exactly six parts; "a\tb\tc"
            // gives three parts, so every field, the name included, stays an empty string.
            string[] splitLine = line.Split('\t');
            if (splitLine.Length == 6)
            {
                thisKey = splitLine[0];
                thisLastUpdate = splitLine[1];
                thisDerivation = splitLine[2];
                thisDisplayName = splitLine[3];
                thisPath = splitLine[4];
                thisComment = splitLine[5];
            }
        }

        public string key
        {
            get { return this.thisKey; }
            set { this.thisKey = value; }
        }

        public string lastUpdate
        {
            get { return this.thisLastUpdate; }
            set { this.thisLastUpdate = value; }
        }

        public string derivation
        {
            get { return this.thisDerivation; }
            set { this.thisDerivation = value; }
        }

        /// <summary>
        /// Backs onto the display-name field, which the line constructor fills from the fourth
        /// tab-separated part.
        /// </summary>
        public string name
        {
            get { return this.thisDisplayName; }
            set { this.thisDisplayName = value; }
        }

        public string path
        {
            get { return this.thisPath; }
            set { this.thisPath = value; }
        }

        public string comment
        {
            get { return this.thisComment; }
            set { this.thisComment = value; }
        }

        /// <summary>
        /// Derivation flag values are strings, matching the string type of the derivation field.
        /// </summary>
        public const string DERIV_ON = "1";
        public const string DERIV_OFF = "0";
        public const string DELIM = "-----";
    }
}
