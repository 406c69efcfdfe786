/*
 * Extends app models with a workspace link made of four parts: a foreign-key workspace Id, a
 * workspace object resolved on demand, defaults that take the workspace from the parent model or
 * from the user's selected workspace, and two extra indexes on that Id. The workspace getter opens
 * its own connection container on each call. It lets the model helper refresh the cached workspace
 * object against the current Id.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;

using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net
{
	public abstract class CSWorkspaceAppModelBaseT<T> : CSAppModelBaseT<T>, ICSWorkspaceAppModel where T : new()
	{
		#region ICSAppModel Members

		/// <summary>
		/// Starts as Guid.Empty until ApplyCustomDefaults or a caller assigns it. Writes go through
		/// SetProperty like the other persisted properties.
		/// </summary>
		private Guid _csWorkspaceId = Guid.Empty;

		[ForeignKey]
		public Guid CSWorkspaceId
		{
			get
			{
				return this._csWorkspaceId;
			}
			set
			{
				SetProperty(ref this._csWorkspaceId, value, "CSWorkspaceId");
			}
		}

		#endregion

		#region Non-Persisted
		private CSWorkspace _csWorkspace;
		/// <summary>
		/// This field will be populated when then model is initialized and will be updated when this.CSWorkspaceId is updated
		/// </summary>
		[ServerIgnoreForPersistence]
		[ClientIgnoreForPersistence]
		[JsonIgnore]
		public ICSWorkspace Selected_CSWorkspaceId_CSWorkspace
		{
			get
			{
				this.ValidateIsInitialized();

				// Each read takes a fresh connection container from the IoC container without
				// caching and disposes it before returning. UpdateSelectedProperty receives the
				// cached workspace and CSWorkspaceId, and whatever it returns replaces the cache.
				using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._csWorkspace = (CSWorkspace)this.CSContext.CSModelHelper.UpdateSelectedProperty(csContext: this.CSContext,
																										targetCSDatabaseEnum: Models.CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum,
																								csPersistenceConnectionWrappersContainer: csPersistenceConnectionWrappersContainer,
																										selectedModel: this._csWorkspace,
																										targetId: this.CSWorkspaceId);
				}

				return this._csWorkspace;
			}
		}

		#endregion

		/// <summary>
		/// Runs the base defaults first, then picks a workspace Id in priority order. First choice
		/// is a parent that is itself a workspace app model with a non-empty Id. Next is a parent
		/// that is a CSWorkspace. Last, and only when the parent is a non-empty model of some other
		/// type, is the workspace selected in the user context. With a null parent or an empty
		/// parent Id, CSWorkspaceId keeps its current value.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

			var parentCSModel_As_ICSWorkspaceAppModel = parentCSModel as ICSWorkspaceAppModel;

			if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(parentCSModel_As_ICSWorkspaceAppModel) == true)
			{
				// this is an App Model cloned from App it will have a valid CSWorkspaceId, use that as the default
				this.CSWorkspaceId = parentCSModel_As_ICSWorkspaceAppModel.CSWorkspaceId;
			}
			else
			{
				if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(parentCSModel) == true)
				{
					var parentCSModel_As_CSWorkspace = parentCSModel as CSWorkspace;

					if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(parentCSModel_As_CSWorkspace) == true)
					{
						this.CSWorkspaceId = parentCSModel_As_CSWorkspace.Id;
					}
					else if (csContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(csContext.SelectedCSWorkspaceCSUserContext) == true)
					{
						this.CSWorkspaceId = csContext.SelectedCSWorkspaceCSUserContext.CSWorkspaceId;
					}
				}
			}

		}

		#region Models and helpers
		/// <summary>
		/// Adds two indexes on top of the base ones, each built with a fixed Guid and a false flag.
		/// The first covers CSWorkspaceId alone. The second covers CSWorkspaceId ascending, then
		/// IsDeleted descending.
		/// </summary>
		public override List<CSModelIndex> GetCSModelIndexs()
		{
			var result = base.GetCSModelIndexs();

			var pkAspectList = new List<CSConceptAspectIndex>();
			pkAspectList.Add(new CSConceptAspectIndex() { AspectName = "CSWorkspaceId", IsAscending = true });
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("3d7b8933-004f-4a16-9b28-c49f2a91c501"), false, pkAspectList));


			var uiListAspectList = new List<CSConceptAspectIndex>();
			uiListAspectList.Add(new CSConceptAspectIndex() { AspectName = "CSWorkspaceId", IsAscending = true });
			uiListAspectList.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("4C0572A4-C3AB-4810-BE58-35A0008B48DE"), false, uiListAspectList));

			return result;
		}
		#endregion
	}
}
