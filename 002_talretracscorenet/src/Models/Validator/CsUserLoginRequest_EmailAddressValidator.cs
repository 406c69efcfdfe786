/*
 * Validates an email address string with FluentValidation rules built from stored metadata for the
 * EmailAddress aspect of the CsUserLoginRequest concept: a required flag, minimum and maximum
 * length, and a regular-expression mask taken from the aspect's type. Callers use the
 * ValidationAsync delegate, which on first use loads the concept and aspect through the data
 * managers, adds the rules, and then runs them synchronously, returning the error messages. The
 * concept and aspect are cached in fields after the first lookup, and the context comes from the
 * SimpleIoc container. PreValidate reads the cached aspect, so it relies on the rules having been
 * set up through ValidationAsync first.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using FluentValidation;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Validator
{
    public class CsUserLoginRequest_EmailAddressValidator : AbstractValidator<string>
    {
        private bool _IsInitialized;
        private ICsConcept? _CsConcept;
        private ICsConceptAspect? _CsConceptAspect;
        private string? _ClassName;

        /// <summary>
        /// Resolved from the container on every access rather than stored.
        /// </summary>
        private ICsContext CsContext => SimpleIoc.Default.GetInstance<ICsContext>();

        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }

                return _ClassName;
            }
        }

        public async Task<ICsConcept> SelectedCsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            if (_CsConcept == null)
            {
                // The full list is fetched and used only for the log line; the concept that is
                // kept is the one looked up by the code "CsUserLoginRequest".
                List<CsConcept> allCsConcepts = await csContext.CsModelHelper.CsConceptDataManager.GetModelsAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(SelectedCsConceptAsync), $"csConcepts: {JsonConvert.SerializeObject(allCsConcepts, CsJsonSerializerSettings.SharedInstance)}");

                _CsConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, nameof(CsUserLoginRequest));
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(SelectedCsConceptAsync), $"_CsConcept: {JsonConvert.SerializeObject(_CsConcept, CsJsonSerializerSettings.SharedInstance)}");
            }

            return _CsConcept;
        }

        public async Task<ICsConceptAspect> SelectedCsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            if (_CsConceptAspect == null)
            {
                ICsConcept? originCsConcept = await SelectedCsConceptAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
                if (originCsConcept == null)
                {
                    throw new CsBreakoutException($"Couldn't find CsConcept for {nameof(CsUserLoginRequest)}!");
                }

                // Finds the aspect whose AspectName equals "EmailAddress" and whose CsConceptId
                // equals the concept's id, passing each column name followed by its value.
                _CsConceptAspect = await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByAspectNamesAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, nameof(CsConceptAspect.AspectName), nameof(CsUserLoginRequest.EmailAddress), nameof(CsConceptAspect.CsConceptId), originCsConcept.Id);
            }

            return _CsConceptAspect;
        }

        private async Task InitRulesAsync()
        {
            // A fresh, uncached connection container serves every lookup in this method and is
            // disposed when the block ends.
            using (ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICsPersistenceConnectionWrappersContainer>())
            {
                ICsConceptAspect csConceptAspect = await SelectedCsConceptAspectAsync(this.CsContext, existingCsPersistenceConnectionWrappersContainer);
                if (csConceptAspect.IsAspectRequired)
                {
                    RuleFor(value => value).NotNull().WithMessage("Can't be blank");
                }

                // Lengths come from the stored aspect: with a minimum of 5, "a@b" (3 characters)
                // fails with a message naming the aspect's display name and the number 5.
                RuleFor(value => value).MinimumLength(csConceptAspect.MinValueLength).WithMessage($"{csConceptAspect.AspectDisplayName} can't be less than {csConceptAspect.MinValueLength.ToString()} characters");

                RuleFor(value => value).MaximumLength(csConceptAspect.MaxValueLength).WithMessage($"{csConceptAspect.AspectDisplayName} can't be more than {csConceptAspect.MaxValueLength.ToString()} characters");

                ICsConceptAspectType csConceptAspectType = await csConceptAspect.Selected_CsConceptAspectTypeId_CsConceptAspectTypeAsync(CsContext, existingCsPersistenceConnectionWrappersContainer);

                // Matches uses Regex.IsMatch, so a mask without ^ and $ anchors passes any value
                // that merely contains a match.
                RuleFor(value => value).Matches(csConceptAspectType.DefaultValueMask).WithMessage($"Invalid {csConceptAspect.AspectDisplayName}");
            }
        }

        /// <summary>
        /// FluentValidation refuses a null value before any rule runs, so a null is answered here:
        /// "Can't be blank" when the stored aspect is required, valid otherwise.
        /// </summary>
        protected override bool PreValidate(ValidationContext<string> context, FluentValidation.Results.ValidationResult result)
        {
            if (context.InstanceToValidate == null)
            {
                if (_CsConceptAspect.IsAspectRequired)
                {
                    result.Errors.Add(new FluentValidation.Results.ValidationFailure(string.Empty, "Can't be blank"));
                }

                return false;
            }

            return true;
        }

        public Func<string, Task<IEnumerable<string>>> ValidationAsync => ValidateValueAsync;
        private async Task<IEnumerable<string>> ValidateValueAsync(string arg)
        {
            // The flag is set only after InitRulesAsync finishes, so on the normal path the rules
            // are added once per validator instance.
            if (_IsInitialized == false)
            {
                await InitRulesAsync();
                _IsInitialized = true;
            }

            // Runs the synchronous Validate, which calls PreValidate first, so a null argument
            // yields either the "Can't be blank" message or no errors at all.
            var result = Validate(arg);

            if (result.IsValid)
                return new string[0];

            return result.Errors.Select(e => e.ErrorMessage);
        }
    }
}
