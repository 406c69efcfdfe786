/*
 * Defines a persisted menu record with a name, description, icon text, position enum and an
 * AccessCsConceptId that links to a second concept. Setters route through the base SetProperty.
 * The two Selected_ concepts are object forms of the concept links, and both attributes keep them
 * out of persistence.
 */
using System;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CsMenu : CsModelBaseT<CsMenu>, ICsMenu
    {
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private Guid _AccessCsConceptId = Guid.Empty;
        /// <summary>
        /// Starts as Guid.Empty until an access concept link is assigned.
        /// </summary>
        public Guid AccessCsConceptId { get { return _AccessCsConceptId; } set { SetProperty(ref _AccessCsConceptId, value); } }

        private string _MenuName = String.Empty;
        public string MenuName { get { return _MenuName; } set { SetProperty(ref _MenuName, value); } }

        private string _MenuDescription = String.Empty;
        public string MenuDescription { get { return _MenuDescription; } set { SetProperty(ref _MenuDescription, value); } }

        private string _MenuIconText = String.Empty;
        public string MenuIconText { get { return _MenuIconText; } set { SetProperty(ref _MenuIconText, value); } }

        private CsMenuPositionEnum _CsMenuPositionEnum;
        /// <summary>
        /// Has no initializer, so a new menu starts at the enum's default value.
        /// </summary>
        public CsMenuPositionEnum CsMenuPositionEnum { get { return _CsMenuPositionEnum; } set { SetProperty(ref _CsMenuPositionEnum, value); } }

        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_CsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_AccessCsConceptId_CsConcept { get; set; }

        public CsMenu() : base() { }

        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // Subclasses that are device sync records choose their own target database; otherwise
            // Cs is used.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return CsMenu.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
    }
}
