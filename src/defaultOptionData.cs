/*
 * Holds five integer option settings, each starting at a fixed default and read or written through
 * a plain get/set property, next to the public constants that name the values for each setting.
 */
namespace MHF_protmat
{
    public class defaultOptionData
    {
        /// <summary>
        /// Defaults are female, blade, head, normal derivation and total on; every constant group
        /// numbers from 1, so 0 names no value.
        /// </summary>
        private int thisSex = SEX_FEMALE;
        private int thisJob = JOB_BLADE;
        private int thisParts = PARTS_HEAD;
        private int thisDerivation = DERIV_NORMAL;
        private int thisTotal = TOTAL_ON;

        public const int SEX_MALE = 1;
        public const int SEX_FEMALE = 2;
        public const int JOB_BLADE = 1;
        public const int JOB_GUNNER = 2;
        public const int PARTS_HEAD = 1;
        public const int PARTS_BODY = 2;
        public const int PARTS_ARM = 3;
        public const int PARTS_WST = 4;
        public const int PARTS_LEG = 5;
        public const int DERIV_NORMAL = 1;
        public const int DERIV_ALL = 2;
        public const int TOTAL_ON = 1;
        public const int TOTAL_OFF = 2;

        public defaultOptionData()
        {
        }

        /// <summary>
        /// Setters store any integer unchecked, so a value outside its constant group, such as 0 or
        /// 6 for parts, is kept as given.
        /// </summary>
        public int sex
        {
            set { this.thisSex = value; }
            get { return this.thisSex; }
        }
        public int job
        {
            set { this.thisJob = value; }
            get { return this.thisJob; }
        }
        public int parts
        {
            set { this.thisParts = value; }
            get { return this.thisParts; }
        }
        public int derivation
        {
            set { this.thisDerivation = value; }
            get { return this.thisDerivation; }
        }
        public int total
        {
            set { this.thisTotal = value; }
            get { return this.thisTotal; }
        }
    }
}
