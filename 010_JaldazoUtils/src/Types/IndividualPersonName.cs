/*
 * Plain value pair that holds a person's forename and surname as separate strings.
 */
namespace Jaldazo.Utils.Types
{
    public struct IndividualPersonName
    {
        public string Forename { get; set; }
        public string Surname { get; set; }
    }
}
