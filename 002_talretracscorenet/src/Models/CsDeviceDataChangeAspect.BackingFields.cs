/*
 * Stores the four Guid values behind CsDeviceDataChangeId, ChangedId, ChangedCsConceptId and
 * ChangedAspectId. Those properties read these fields directly and write them only through
 * SetProperty; each field starts as Guid.Empty.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models
{
	public partial class CsDeviceDataChangeAspect : CsDeviceDataSyncableModelBaseT<CsDeviceDataChangeAspect>
	{
        private System.Guid _CsDeviceDataChangeId;
        private System.Guid _ChangedId;
        private System.Guid _ChangedCsConceptId;
        private System.Guid _ChangedAspectId;
    }
}
