/*
 * A latitude and longitude point with a looked-up place name and the Id of its source.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CSLocation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
        public string ReverseLookupName { get; set; }
        public Guid CSLocationSourceId { get; set; }
    }
}
