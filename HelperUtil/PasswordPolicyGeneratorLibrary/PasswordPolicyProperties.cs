/*
 * Declares one static read-only string field for each password policy setting: name, precedence,
 * encryption, history, complexity, password length and age, and lockout values.
 */
namespace PasswordPolicyGeneratorLibrary
{
	public class PasswordPolicyProperties
	{
		/// <summary>
		/// Each field is static readonly, so it can be assigned only in its declaration or in a
		/// static constructor of this class.
		/// </summary>
		public static readonly string Policyname;

		public static readonly string Precedence;

		public static readonly string RevesibleEncryption;

		public static readonly string PasswordHistoryLength;

		public static readonly string PasswordComplexity;

		public static readonly string MinPasswordLength;

		public static readonly string MinPasswordAge;

		public static readonly string MaxPasswordAge;

		public static readonly string LockoutThreshold;

		public static readonly string LockoutObservation;

		public static readonly string LockoutDuration;
	}
}
