using Newtonsoft.Json;
using talretra.cs.core.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Adds the owning app and an audit trail of who created and last changed the record, from
    /// which data source and where.
    /// </summary>
    public interface ICSAppModel : ICSModel
    {
        Guid CSAppId { get; set; }
        // AUDIT TRAIL
        // CreationCSUser + CreationCSDataSourceProvider + CreationCSLocation
        // LastModifiedCSUser + LastModifiedCSDataSourceProvider + LastModifiedCSLocation
        Guid CreationCSUserId { get; set; }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSUser SelectedCreationCSUser { get; }
        /// <summary>
        /// CreationCSDataSourceProviderId is get-only, so it is fixed once the record exists,
        /// whereas the last-modified values are settable.
        /// </summary>
        [ForeignKey]
        Guid CreationCSDataSourceProviderId { get; }

        Guid LastModifiedCSUserId { get; set; }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSUser SelectedLastModifiedCSUser { get; }
        [ForeignKey]
        Guid LastModifiedCSDataSourceProviderId { get; set; } // If s user never saved it on his device but saves it online, inertia is ok...if admin changes a workspace policy, inertia is ok...

        /// <summary>
        /// Coordinates are in decimal degrees, with latitude and longitude kept in separate fields.
        /// </summary>
        double CreationLocationLatPosition { get; set; } // If s user never saved it on his device but saves it online, inertia is ok...if admin changes a workspace policy, inertia is ok...
        double CreationLocationLongPosition { get; set; }
        string CreationLocationLatLongReverseLookupName { get; set; }
        Guid CreationCSLocationSourceId { get; set; } // Whether it is Mobile device, or a Fieldworker app where the user uses a portable baggage, or GPRS etc.

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSLocationSource SelectedCreationCSLocationSource { get; }

        double LastModifiedLocationLatPosition { get; set; }
        double LastModifiedLocationLongPosition { get; set; }
        string LastModifiedLocationLatLongReverseLookupName { get; set; }
        Guid LastModifiedCSLocationSourceId { get; set; }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSLocationSource SelectedLastModifiedCSLocationSource { get; }
    }
}
