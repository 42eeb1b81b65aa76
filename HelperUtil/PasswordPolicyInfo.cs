/*
 * Plain data holders for one password policy's settings and the objects it is applied to or
 * removed from, plus a three-way choice of how a password change is handled.
 */
using System.Collections.Generic;

namespace HelperUtil
{
    public class PasswordPolicyInfo
    {
        public string ADSPath;
        public string PolicyName;
        public string Description;
        public int Precedence;
        public int MinPasswordLength;
        public int PasswordHistoryLength;
        public int LockoutThreshold;
        public int MaxPasswordAge;
        public int MinPasswordAge;
        public int LockoutDuration;
        public int LockoutObservation;
        public bool PasswordComplexity;
        public bool ReversibleEncryption;
        /// <summary>
        /// Both lists start empty rather than null, so callers can add entries without creating the
        /// list first.
        /// </summary>
        public List<string> AppliedObjs = new List<string>();
        public List<string> RemovedObjs = new List<string>();
    }

    public enum PasswordChangeOptions
    {
        None,
        ChangeAtNextLogon,
        NeverExpires
    }
}
