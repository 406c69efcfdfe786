/*
 * Holds a latitude and longitude, an optional reverse-lookup name, and the id of the location's
 * source.
 */
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsLocation
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string? ReverseLookupName { get; set; }
        public Guid CsLocationSourceId { get; set; }
    }
}
