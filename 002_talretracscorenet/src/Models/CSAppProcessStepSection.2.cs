/*
 * Models a named section within a process step, linking that step to a section provider and to an
 * app concept. Its parent must be a CSAppProcessStep, whose Id becomes CSAppProcessStepId. The
 * defaults do not set the provider Id or the concept Id.
 */
using System;

using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using GalaSoft.MvvmLight.Ioc;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	public class CSAppProcessStepSection : CSModelBaseT<CSAppProcessStepSection>
	{
		#region CSModelBase Members

		/// <summary>
		/// Throws ArgumentNullException when the parent is null or not a CSAppProcessStep, after
		/// the base defaults have already run. The step's Id is copied even when it is empty.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);


			var parentCSAppProcessStep = parentCSModel as CSAppProcessStep;

			if (parentCSAppProcessStep == null)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSAppProcessStep for this class!");
			}

			this.CSAppProcessStepId = parentCSAppProcessStep.Id;

		}

		/// <summary>
		/// List entries are labelled by the section name. No description override is given here, so
		/// the base class supplies it.
		/// </summary>
		public override string GetUIListName()
		{
			return this.AppProcessStepSectionName;
		}
		#endregion

		#region Persisted

		private Guid _csAppProcessStepId;
		[ForeignKey]
		public Guid CSAppProcessStepId
		{
			get
			{
				return this._csAppProcessStepId;
			}
			set
			{
				SetProperty(ref this._csAppProcessStepId, value, "CSAppProcessStepId");
			}
		}

		/// <summary>
		/// This Id and CSAppConceptId are both foreign keys that start as Guid.Empty. Only
		/// CSAppProcessStepId is filled in by ApplyCustomDefaults.
		/// </summary>
		private Guid _csProcessStepSectionProviderId;
		[ForeignKey]
		public Guid CSProcessStepSectionProviderId
		{
			get
			{
				return this._csProcessStepSectionProviderId;
			}
			set
			{
				SetProperty(ref this._csProcessStepSectionProviderId, value, "CSProcessStepSectionProviderId");
			}
		}


		private Guid _csAppConceptId;
		[ForeignKey]
		public Guid CSAppConceptId
		{
			get
			{
				return this._csAppConceptId;
			}
			set
			{
				SetProperty(ref this._csAppConceptId, value, "CSAppConceptId");
			}
		}

		private string _appProcessStepSectionName;
		public string AppProcessStepSectionName
		{
			get
			{
				return this._appProcessStepSectionName;
			}
			set
			{
				SetProperty(ref this._appProcessStepSectionName, value, "AppProcessStepSectionName");
			}
		}
		#endregion

		#region Non-Persisted

		#endregion
	}
}
