/*
 * Base for app models tied to a record by the CsWksId foreign key, which it exposes as a property
 * and adds to the model's index list alongside the indexes from CsAppModelBaseT.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net
{
	public abstract class CsWksAppModelBaseT<T> : CsAppModelBaseT<T>, ICsWksAppModel
	{
		private Guid _CsWksId = Guid.Empty;
		/// <summary>
		/// Marked as a foreign key; the setter goes through SetProperty and ignores its return
		/// value.
		/// </summary>
		[CsForeignKeyAttribute()]
		public Guid CsWksId
		{
			get
			{
				return _CsWksId;
			}
			set
			{
				_ = SetProperty(ref _CsWksId, value);
			}
		}


		public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
		{
			// Appends two non-unique indexes to whatever the base returns: one on CsWksId
			// ascending, and one on CsWksId ascending with IsDeleted descending; each is passed a
			// fixed Guid that is the same on every call.
			List<CsModelIndex> result = await base.GetCsModelIndexsAsync();

			List<CsConceptAspectIndex> csModelAspectIndexsA = new List<CsConceptAspectIndex>()
			{
				new CsConceptAspectIndex()
				{
					AspectName = nameof(CsWksId),
					AspectDataTypeName = nameof(System.Guid),
					IsAscending = true,
				}
			};

			result.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("3D7B8933-004F-4A16-9B28-C49F2A91C501"),
				isUnique: false, csModelAspectIndexsA));


			List<CsConceptAspectIndex> csModelAspectIndexsB = new List<CsConceptAspectIndex>()
			{
				new CsConceptAspectIndex()
				{
					AspectName = nameof(CsWksId),
					AspectDataTypeName = nameof(System.Guid),
					IsAscending = true,
				},

				new CsConceptAspectIndex()
				{
					AspectName = nameof(IsDeleted),
					AspectDataTypeName = "bool",
					IsAscending = false,
				}
			};

			result.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("4C0572A4-C3AB-4810-BE58-35A0008B48DE"),
				isUnique: false, csModelAspectIndexsB));


			return result;
		}


	}
}
