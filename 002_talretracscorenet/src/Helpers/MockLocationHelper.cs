/*
 * Location helper that always reports location as supported and available and returns one fixed
 * coordinate pair, without reading any device.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public class MockLocationHelper : ICsLocationHelper
    {
        public bool IsLocationSupported => true;
        
        public async Task<bool> IsLocationAvailableAsync(ICsContext csContext)
        {
            return true;
        }

        public async Task<CsLocation> ObtainLocationAsync(ICsContext csContext)
        {
            var csLocation = new CsLocation
            {
                Latitude = -33.865984,
                Longitude = 18.601715
            };

            return csLocation;
        }

        /// <summary>
        /// Delegates to ObtainLocationAsync, so each call builds a new CsLocation with the same
        /// coordinates.
        /// </summary>
        public async Task<CsLocation> CurrentLocationAsync(ICsContext csContext)
        {
            return await ObtainLocationAsync(csContext);
        }
    }
}
