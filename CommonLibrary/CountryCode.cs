/*
 * Plain holder for a country's name, short name and number, each starting as an empty string.
 */
namespace CommonLibrary
{
    public class CountryCode
    {
        public string CountryName;
        public string CountryShortName;
        public string CountryNo;



        public CountryCode()
        {
            CountryName = string.Empty;
            CountryShortName = string.Empty;
            CountryNo = string.Empty;
        }
    }
}
