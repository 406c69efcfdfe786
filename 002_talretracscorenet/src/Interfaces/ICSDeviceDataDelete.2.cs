/*
 * Device sync record of a model deletion. It holds the deleted id, the concept id, the JSON, and
 * an IsDeletePermanent flag that has the same name as the isDeletePermanent argument of
 * ICSDataManager.DeleteModel.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataDelete : ICSDeviceDataSyncableModel, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataDelete>
    {
        Guid DeletedId { get; set; }
        Guid DeletedCSConceptId { get; set; }
        bool IsDeletePermanent { get; set; }
        /// <summary>
        /// The JSON is stored in LongString and string forms with opposite persistence attributes,
        /// as in the add record.
        /// </summary>
        [ClientIgnoreForPersistence] LongString DeletedJSON_AsLongString { get; set; }
        [ServerIgnoreForPersistence] string DeletedJSON { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSConcept Selected_DeletedCSConceptId_CSConcept { get; }
    }
}
