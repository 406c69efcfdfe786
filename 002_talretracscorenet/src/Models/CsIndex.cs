/*
 * Defines a persisted index record holding only an IndexName, plus a Selected_ concept that both
 * attributes exclude from persistence.
 */
using System;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CsIndex : CsModelBaseT<CsIndex>, ICsIndex
    {
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private string _IndexName = String.Empty;
        public string IndexName { get { return _IndexName; } set { SetProperty(ref _IndexName, value); } }

        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_CsConceptId_CsConcept { get; set; }

        public CsIndex() : base() { }

        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // Returns the sync record's own target database when a subclass implements
            // ICsDeviceDataSyncRecord, otherwise the static Cs default.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return CsIndex.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
    }
}
