/*
 * Plain pair of a country's display name and its code.
 */
namespace QuadeRio.Shared
{
    public class Country
    {

        public string CountryName { get; set; }
        public string CountryCode { get; set; }

    }

}
