/*
 * Persistable record attaching an action to a view section. It carries a horizontal position, an
 * integer order, an overriding name and a second action id named RestrictForCSActionId.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewSectionCSAction : ICSModelT<ICSViewSectionCSAction>, ICSModel
    {
        Guid CSViewSectionId { get; set; }
        CSEnums.CSActionHorizontalPositionEnum CSActionHorizontalPositionEnum { get; set; }
        Guid CSActionId { get; set; }
        Guid RestrictForCSActionId { get; set; }
        string OverridedCSActionName { get; set; }
        int AppViewSectionCSActionOrder { get; set; }

        /// <summary>
        /// Each Guid id has a read-only typed companion. Two of them return ICSAction, one for each
        /// action id field, and JsonIgnore keeps all three out of JSON.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSViewSection Selected_CSViewSectionId_CSViewSection { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSAction Selected_CSActionId_CSAction { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSAction Selected_RestrictForCSActionId_CSAction { get; }
    }
}
