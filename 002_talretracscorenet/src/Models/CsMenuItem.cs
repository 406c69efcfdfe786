/*
 * Defines a persisted menu item that belongs to a menu through CsMenuId and points at a target
 * view and a target concept by Guid. It carries an action enum with optional custom text, an icon,
 * an OrderBy integer and an IsTargetNew flag. Setters go through the base SetProperty. The four
 * Selected_ properties hold resolved objects for the Guid links and are excluded from server and
 * client persistence.
 */
using System;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CsMenuItem : CsModelBaseT<CsMenuItem>, ICsMenuItem
    {
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private Guid _CsMenuId = Guid.Empty;
        /// <summary>
        /// Stays Guid.Empty until the item is attached to a menu.
        /// </summary>
        public Guid CsMenuId { get { return _CsMenuId; } set { SetProperty(ref _CsMenuId, value); } }

        private CsActionEnum _CsActionEnum;
        public CsActionEnum CsActionEnum { get { return _CsActionEnum; } set { SetProperty(ref _CsActionEnum, value); } }

        private string _CsActionCustomText = String.Empty;
        public string CsActionCustomText { get { return _CsActionCustomText; } set { SetProperty(ref _CsActionCustomText, value); } }

        private string _MenuItemIconText = String.Empty;
        public string MenuItemIconText { get { return _MenuItemIconText; } set { SetProperty(ref _MenuItemIconText, value); } }

        private Guid _TargetCsViewId = Guid.Empty;
        public Guid TargetCsViewId { get { return _TargetCsViewId; } set { SetProperty(ref _TargetCsViewId, value); } }

        private Guid _TargetCsConceptId = Guid.Empty;
        public Guid TargetCsConceptId { get { return _TargetCsConceptId; } set { SetProperty(ref _TargetCsConceptId, value); } }

        private int _OrderBy;
        /// <summary>
        /// Plain int defaulting to 0, so items never given an order all share 0 and nothing here
        /// breaks the tie.
        /// </summary>
        public int OrderBy { get { return _OrderBy; } set { SetProperty(ref _OrderBy, value); } }

        private bool _IsTargetNew;
        public bool IsTargetNew { get { return _IsTargetNew; } set { SetProperty(ref _IsTargetNew, value); } }

        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_CsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsMenu Selected_CsMenuId_CsMenu { get; set; }
        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsView Selected_TargetCsViewId_CsView { get; set; }
        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_TargetCsConceptId_CsConcept { get; set; }

        public CsMenuItem() : base() { }

        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // A subclass implementing ICsDeviceDataSyncRecord supplies its own target database;
            // otherwise the static Cs default applies.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return CsMenuItem.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
    }
}
