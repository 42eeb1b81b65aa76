 

/*
 * Holds settings for generating a batch of records: a count, a start index and step, and a base
 * string with two flags for each of four name fields. The parameterless constructor sets every
 * default.
 */
namespace ADAccountManager
{
    public class CreateAutoBulkRecordPars
    {

        /// <summary>
        /// The constructor sets this and Step to 1 and StartIndex to 0. No range checks are made,
        /// so zero or negative values are kept as given.
        /// </summary>
        public int NoOfRecords;
        public int StartIndex;
        public int Step; 
        /// <summary>
        /// The constructor sets the suffix flag on and the prefix flag off for this field and the
        /// three that follow.
        /// </summary>
        public string SamccountName;
        public bool SamPrefix;
        public bool SamSuffix;

        public string FirsttName;
        public bool FirstPrefix;
        public bool FirstSuffix;

        public string LastName;
        public bool LastPrefix;
        public bool LastSuffix;

        public string Name;
        public bool NamePrefix;
        public bool NameSuffix;

        /// <summary>
        /// This is free text rather than an enum, and it defaults to "Security Global".
        /// </summary>
        public string GroupType;       
        public string ManagedAccToJoinDomain;
        public bool AssignAsPreWindows2000;

        public CreateAutoBulkRecordPars()
        {
            NoOfRecords = 1;
            StartIndex = 0;
            Step = 1;

            SamccountName = string.Empty;
            SamPrefix = false;
            SamSuffix = true;

            FirsttName = string.Empty;
            FirstPrefix = false;
            FirstSuffix = true;

            LastName = string.Empty;
            LastPrefix = false;
            LastSuffix = true;

            Name = string.Empty;
            NamePrefix = false;
            NameSuffix = true;

            GroupType = "Security Global";
            ManagedAccToJoinDomain = string.Empty;
            AssignAsPreWindows2000 = true;
        }
    }
}
