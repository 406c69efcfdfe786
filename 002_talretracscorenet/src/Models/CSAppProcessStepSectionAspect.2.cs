/*
 * Models the placement of an app concept aspect inside a process step section, with a group name
 * and an order number. It cannot be persisted: asking for its default target database throws
 * BreakoutException. Its parent must be a CSAppProcessStepSection, whose Id becomes
 * CSAppProcessStepSectionId.
 */
using System;

using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using GalaSoft.MvvmLight.Ioc;

using WeakAttribute = talretra.cs.core.net.Attributes.WeakAttribute;
using ClientCanCreateAttribute = talretra.cs.core.net.Attributes.ClientCanCreateAttribute;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	public class CSAppProcessStepSectionAspect : CSModelBaseT<CSAppProcessStepSectionAspect>
	{
		/// <summary>
		/// Replaces the base choice of database with an immediate BreakoutException. Any caller of
		/// this method fails at once instead of being handed a target database.
		/// </summary>
		public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
			throw new BreakoutException("Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
		}

		#region CSModelBase Members

		/// <summary>
		/// The base defaults run first. A null parent, or one that is not a
		/// CSAppProcessStepSection, then throws ArgumentNullException. The section's Id is copied
		/// even when it is empty.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);


			var parentCSAppProcessStepSection = parentCSModel as CSAppProcessStepSection;

			if (parentCSAppProcessStepSection == null)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSAppProcessStepSection for this class!");
			}

			this.CSAppProcessStepSectionId = parentCSAppProcessStepSection.Id;

		}

		/// <summary>
		/// List entries are labelled by the group name, so aspects in the same group share a label.
		/// </summary>
		public override string GetUIListName()
		{
			return this.AppProcessStepSectionGroupName;
		}
		#endregion

		#region Persisted

		private Guid _csAppProcessStepSectionId;
		[ForeignKey]
		public Guid CSAppProcessStepSectionId
		{
			get
			{
				return this._csAppProcessStepSectionId;
			}
			set
			{
				SetProperty(ref this._csAppProcessStepSectionId, value, "CSAppProcessStepSectionId");
			}
		}

		/// <summary>
		/// Not set by the defaults, so it stays Guid.Empty until assigned.
		/// </summary>
		private Guid _csAppConceptAspectId;
		[ForeignKey]
		public Guid CSAppConceptAspectId
		{
			get
			{
				return this._csAppConceptAspectId;
			}
			set
			{
				SetProperty(ref this._csAppConceptAspectId, value, "CSAppConceptAspectId");
			}
		}

		private string _appProcessStepSectionGroupName;
		public string AppProcessStepSectionGroupName
		{
			get
			{
				return this._appProcessStepSectionGroupName;
			}
			set
			{
				SetProperty(ref this._appProcessStepSectionGroupName, value, "AppProcessStepSectionGroupName");
			}
		}

		/// <summary>
		/// Starts at 0. This class does not check the order values for gaps or duplicates.
		/// </summary>
		private int _processStepSectionAspectOrder;
		public int ProcessStepSectionAspectOrder
		{
			get
			{
				return this._processStepSectionAspectOrder;
			}
			set
			{
				SetProperty(ref this._processStepSectionAspectOrder, value, "ProcessStepSectionAspectOrder");
			}
		}
		#endregion

		#region Non-Persisted

		#endregion
	}
}
