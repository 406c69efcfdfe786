/*
 * Model tying a view section, an action and an app process together through three Guid foreign
 * keys, each set through SetProperty with its property name. It must be created under a
 * CSViewSection: ApplyCustomDefaults rejects any other parent and copies the section's Id. Lists
 * show the inherited Code.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
	public class CSViewSectionProcessAction : CSModelBaseT<CSViewSectionProcessAction>
	{
		private Guid _csAppViewSectionId;
		private Guid _actionId;
		private Guid _csAppProcessId;

		[ForeignKey]
		public Guid CSViewSectionId
		{
			get
			{
				return _csAppViewSectionId;
			}
			set
			{
				SetProperty<Guid>(ref _csAppViewSectionId, value, "CSViewSectionId");
			}
		}

		[ForeignKey]
		public Guid ActionId
		{
			get
			{
				return _actionId;
			}
			set
			{
				SetProperty<Guid>(ref _actionId, value, "ActionId");
			}
		}

		[ForeignKey]
		public Guid CSAppProcessId
		{
			get
			{
				return _csAppProcessId;
			}
			set
			{
				SetProperty<Guid>(ref _csAppProcessId, value, "CSAppProcessId");
			}
		}

		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
			// A null parent also fails the type test, so both null and a wrong type throw. After
			// this check the cast below cannot fail.
			if (parentCSModel is CSViewSection == false)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSViewSection for this class!");
			}
			CSViewSectionId = ((CSViewSection)parentCSModel).Id;
		}

		public override string GetUIListName()
		{
			return Code;
		}
	}
}
