/*
 * Describes a version migration entry, keyed by a system code, a numeric version and the database
 * it targets. The name shown in lists is built from the code and the version. GetCSModelIndexs
 * adds two indexes to those from the base: a unique one that allows each version only once per
 * target and system code, and a non-unique one for lookups by target and system code. Records
 * default to the CS database unless the instance is also a device sync record.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Collections;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace talretra.cs.core.net.Models
{
  public class CSVersionMigration : CSModelBaseT<CSVersionMigration>, ICSVersionMigration

  {
    #region Variables and Properties
    /// <summary>
    /// Joins code and version with a space: code "XY" and version 2.1 give "XY 2.1", and a null
    /// code gives " 2.1". The double is formatted with the current culture, so the decimal
    /// separator may be a comma.
    /// </summary>
    public string CSVersionMigrationName => this.CSSystemCode + " " + this.Version.ToString();

    public override string GetUIListName() => this.CSVersionMigrationName;
    public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;
    private CSEnums.CSDatabaseEnum _TargetCSDatabaseEnum;

    public CSEnums.CSDatabaseEnum TargetCSDatabaseEnum
    {
      get { return _TargetCSDatabaseEnum; }
      set { this.SetProperty(ref _TargetCSDatabaseEnum, value); }
    }

    private string _CSSystemCode;

    public string CSSystemCode
    {
      get { return _CSSystemCode; }
      set { this.SetProperty(ref _CSSystemCode, value); }
    }

    private double _Version;

    public double Version
    {
      get { return _Version; }
      set { this.SetProperty(ref _Version, value); }
    }

    #endregion

    #region Constructors

    #endregion

    #region Public

    /// <summary>
    /// Starts from the base list and appends to it, so the base indexes stay ahead of these two.
    /// Each brace block builds its own aspect list under the same variable name.
    /// </summary>
    public override List<CSModelIndex> GetCSModelIndexs()
    {
      var result = base.GetCSModelIndexs();
      {
        List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSBase.IsDeleted),
          IsAscending = true
        });

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSVersionMigration.Version),
          IsAscending = true
        });

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSVersionMigration.TargetCSDatabaseEnum),
          IsAscending = true
        });

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSVersionMigration.CSSystemCode),
          IsAscending = true
        });

        // Unique over (IsDeleted, Version, TargetCSDatabaseEnum, CSSystemCode), all ascending. Two
        // rows clash only when all four match, so a deleted row and a live row with the same
        // version can coexist. The literal GUID gives this index the same id on every call.
        result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
          csModelIndexGUIDId: new Guid("3fc36a34-4fa0-4d60-a824-fb06e2cff674"),
          isUnique: true,
          csConceptAspectIndexs: csConceptAspectIndexs));
      };
      {
        List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSBase.IsDeleted),
          IsAscending = true
        });

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSVersionMigration.TargetCSDatabaseEnum),
          IsAscending = true
        });

        csConceptAspectIndexs.Add(new CSConceptAspectIndex()
        {
          AspectName = nameof(CSVersionMigration.CSSystemCode),
          IsAscending = true
        });

        // Same key without Version, and not unique, since many versions share one target and
        // system code.
        result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
          csModelIndexGUIDId: new Guid("355ad5d7-23a8-4517-8f16-d418ea23f1e8"),

          isUnique: false,
          csConceptAspectIndexs: csConceptAspectIndexs));
      };
      return result;
    }

    /// <summary>
    /// Uses the static CS default unless the instance implements ICSDeviceDataSyncRecord, in which
    /// case that record's TargetCSDatabaseEnum wins.
    /// </summary>
    public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
    {
      ICSDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;

      if (csDeviceDataSyncRecord == null)
      {
        return DefaultTargetPersistenceCSDatabaseEnum;
      }

      return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
    }

    #endregion

  }
}
