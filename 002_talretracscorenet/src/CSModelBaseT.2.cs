/*
 * Gives models deriving from this base a default validation that checks the model still exists in
 * storage. The data manager registered for T in the IoC container reloads the model by its Id. A
 * validation result then records either success or a not-found message.
 */
using Newtonsoft.Json;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;
using GalaSoft.MvvmLight.Ioc;
using WeakAttribute = talretra.cs.core.net.Attributes.WeakAttribute;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net
{
	public abstract class CSModelBaseT<T> : CSModelBase, ICSModelT<T> where T : new()
	{


		/// <summary>
		/// Requires an initialized model. The result object is created in CSValidationResult's own
		/// default database, while the reload uses persistenceCSDatabaseEnum. The result starts as
		/// completed with an empty message, and only the branch below decides whether it succeeded.
		/// </summary>
		public override ICSValidationResult Validate(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel modelToCompare)
		{
			this.ValidateIsInitialized();

			var result = csContext.CSModelHelper.GetNew<Models.CSValidationResult>(csContext, persistenceCSDatabaseEnum: Models.CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer: existingCSPersistenceConnectionWrappersContainer);

			var csModelConcreteType = SimpleIoc.Default.GetInstance<ICSDataManagerT<T>>();

			var resultModelToValidate = csModelConcreteType.GetModelById(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, this.Id);

			result.ValidatingCSConceptId = this.CSConceptId;
			result.ValidatingId = this.Id;
			result.IsCompleted = true;
			result.ResultMessage = string.Empty;

			if (this.CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(resultModelToValidate as ICSModel))
			{
				result.ResultIsSuccessful = true;
			}
			else
			{
				// A missing record, or one whose Id is empty, turns the result back to not
				// completed. Its message is built from the model's reflected name.
				result.IsCompleted = false;
				result.ResultMessage = this.ModelNameViaReflection + " cannot be found!";
			}

			return result;
		}

	}
}
