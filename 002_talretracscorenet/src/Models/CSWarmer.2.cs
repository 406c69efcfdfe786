/*
 * Model holding only a database enum name, which is also its list label. It is persisted to the CS
 * database unless the object implements ICSDeviceDataSyncRecord, in which case that record's
 * TargetCSDatabaseEnum decides.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.resx;

namespace talretra.cs.core.net.Models
{
	public class CSWarmer : CSModelBaseT<CSWarmer>, ICSWarmer
	{
		/// <summary>
		/// An auto-property, so unlike the other models here it does not go through SetProperty.
		/// </summary>
		public string CSDatabaseEnumName { get; set; }

		public override string GetUIListName()
		{
			return this.CSDatabaseEnumName;
		}

		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
			get
			{
				return CSEnums.CSDatabaseEnum.CS;
			}
		}

		public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
			ICSDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;
			if (csDeviceDataSyncRecord == null)
			{
				return DefaultTargetPersistenceCSDatabaseEnum;
			}
			return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
		}
	}
}
