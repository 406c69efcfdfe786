/*
 * Persistable model storing a time zone name, empty by default, that targets the Cs database
 * unless a device sync record names another.
 */
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
  public class CsTimeZone : CsModelBaseT<CsTimeZone>, ICsTimeZone
  {
    public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.Cs;

    private string _TimeZoneName = String.Empty;
    public string TimeZoneName { get => _TimeZoneName; set => SetProperty(ref _TimeZoneName, value); }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    public CsConcept Selected_CsConceptId_CsConcept { get; set; }

    public CsTimeZone() : base()
    {
    }

    public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
      // A null from the ICsDeviceDataSyncRecord cast, meaning the instance doesn't implement it,
      // makes ?? fall back to CsDatabaseEnum.Cs.
      return (this as ICsDeviceDataSyncRecord)?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
    }

  }
}
