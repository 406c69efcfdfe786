/*
 * Wraps a FluentValidation validator around a single value. The caller supplies the rules, and the
 * result is exposed as a function that returns error messages, empty when the value passes.
 */
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.core.net.Models.Validator
{
    public class CsFluentValueValidator<T> : AbstractValidator<T>
    {
        public CsFluentValueValidator(Action<IRuleBuilderInitial<T, T>> rule)
        {
            // RuleFor(x => x) targets the whole value. Example: a NotEmpty rule on an empty string
            // yields one message.
            rule(RuleFor(x => x));
        }

        private IEnumerable<string> ValidateValue(T arg)
        {
            var validationResult = Validate(arg);
            return validationResult.IsValid ? Enumerable.Empty<string>() : validationResult.Errors.Select(e => e.ErrorMessage);
        }

        /// <summary>
        /// Each read creates a new delegate bound to this instance.
        /// </summary>
        public Func<T, IEnumerable<string>> Validation => ValidateValue;
    }
}
