/*
 * Defines a persisted device platform type record: a name plus flags for active, desktop, MDI,
 * mobile, server and web-browser use. The flags are independent booleans, so nothing here stops
 * several being true at once. Setters go through the base SetProperty, and the Selected_ concept
 * is kept out of server and client persistence.
 */
using System;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Models
{
    public class CsDevicePlatformType : CsModelBaseT<CsDevicePlatformType>, ICsDevicePlatformType
    {
        /// <summary>
        /// Fallback database Cs, returned by the override below unless the instance is a device
        /// sync record.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; } }

        private string _PlatformTypeName = String.Empty;
        public string PlatformTypeName { get { return _PlatformTypeName; } set { SetProperty(ref _PlatformTypeName, value); } }

        private bool _IsActive;
        public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }

        private bool _IsDesktop;
        public bool IsDesktop { get { return _IsDesktop; } set { SetProperty(ref _IsDesktop, value); } }

        private bool _IsMDIEnabled;
        public bool IsMDIEnabled { get { return _IsMDIEnabled; } set { SetProperty(ref _IsMDIEnabled, value); } }

        private bool _IsMobile;
        public bool IsMobile { get { return _IsMobile; } set { SetProperty(ref _IsMobile, value); } }

        private bool _IsServer;
        public bool IsServer { get { return _IsServer; } set { SetProperty(ref _IsServer, value); } }

        private bool _IsWebBrowser;
        public bool IsWebBrowser { get { return _IsWebBrowser; } set { SetProperty(ref _IsWebBrowser, value); } }

        [CsServerIgnoreForPersistence, CsClientIgnoreForPersistence] public CsConcept Selected_CsConceptId_CsConcept { get; set; }

        public CsDevicePlatformType() : base() { }

        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // Subclasses implementing ICsDeviceDataSyncRecord report their own
            // TargetCsDatabaseEnum; every other instance uses Cs.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return CsDevicePlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
    }
}
