/*
 * Records one aspect's new value under its name, with a UTC timestamp.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CSConceptAspectChangeDetail
    {
        public string AspectName { get; set; }
        public object AspectValue { get; set; }

        public DateTime DateTimeUTC { get; set; }
    }
}
