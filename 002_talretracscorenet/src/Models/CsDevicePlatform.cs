/*
 * Defines a persisted device platform record that links to a platform type by Guid and carries a
 * name, vendor, image folder and active flag. Every setter goes through the base SetProperty, and
 * the two Selected_ properties hold related objects that both ignore attributes keep out of server
 * and client persistence.
 */
using System;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CsDevicePlatform : CsModelBaseT<CsDevicePlatform>, ICsDevicePlatform
    {
        /// <summary>
        /// Cs is this model's fallback database; the override below returns it unless the instance
        /// is also a device sync record.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private Guid _CsDevicePlatformTypeId = Guid.Empty;
        public Guid CsDevicePlatformTypeId { get { return _CsDevicePlatformTypeId; } set { SetProperty(ref _CsDevicePlatformTypeId, value); } }

        private string _PlatformName = String.Empty;
        public string PlatformName { get { return _PlatformName; } set { SetProperty(ref _PlatformName, value); } }

        private string _PlatformVendorName = String.Empty;
        public string PlatformVendorName { get { return _PlatformVendorName; } set { SetProperty(ref _PlatformVendorName, value); } }

        private string _PlatformImageFolder = String.Empty;
        public string PlatformImageFolder { get { return _PlatformImageFolder; } set { SetProperty(ref _PlatformImageFolder, value); } }

        private bool _IsActive;
        public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }

        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_CsConceptId_CsConcept { get; set; }
        /// <summary>
        /// Object counterpart of CsDevicePlatformTypeId, kept out of persistence by both
        /// attributes.
        /// </summary>
        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsDevicePlatformType Selected_CsDevicePlatformTypeId_CsDevicePlatformType { get; set; }

        public CsDevicePlatform() : base() { }

        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // A subclass that implements ICsDeviceDataSyncRecord picks its own target database;
            // plain instances fall through to Cs.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return CsDevicePlatform.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
    }
}
