/*
 * Holds an app's id, owning client id, code, secret key and licence expiry, and checks the licence
 * against the current UTC time.
 */
using talretra.cs.core.net.Exceptions;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsSdkClientApp
    {       
        public Guid Id { get; set; }
        public Guid CsSdkClientId { get; set; }
        public string? AppCode { get; set; }
        public string? AppSecretKey { get; set; }
        public DateTime LicenceExpiryDateTimeUTC { get; set; }

        /// <summary>
        /// A missing expiry becomes DateTime.MinValue, which makes Validate fail; a null code or
        /// key throws NullReferenceException at its ToString call.
        /// </summary>
        public CsSdkClientApp(Guid id, Guid csSdkClientId, string appCode, string appSecretKey, DateTime? licenceExpiryDateTimeUTC)
        {
            Id = new Guid(id.ToString());
            CsSdkClientId = new Guid(csSdkClientId.ToString());
            AppCode = appCode.ToString();
            AppSecretKey = appSecretKey.ToString();
            LicenceExpiryDateTimeUTC = licenceExpiryDateTimeUTC ?? DateTime.MinValue;
        }

        /// <summary>
        /// Returns true only while the current UTC time is strictly before the expiry; otherwise it
        /// throws CsBreakoutException, so it never returns false.
        /// </summary>
        public bool Validate()
        {
            bool results = false;

            if(DateTime.UtcNow < LicenceExpiryDateTimeUTC)
            {
                results = true;
            }
            else
            {
                results = false;
                throw new CsBreakoutException("This App's Cornerstone Licence Has Expired");
            }

            return results;
        }


    }
}
