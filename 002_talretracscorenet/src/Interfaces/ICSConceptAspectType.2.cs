/*
 * Declares the contract for a concept aspect type model: a name, a UI class name, a default mask
 * and precision, and a set of independent boolean flags. Inheriting ICSModelT with itself as the
 * type argument ties the generic model contract to this interface. Each flag is its own property,
 * so nothing in the contract stops more than one being true at once.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSConceptAspectType : ICSModelT<ICSConceptAspectType>
    {
        string AspectTypeName { get; set; }
        string AspectTypeUIClassName { get; set; }
        string DefaultValueMask { get; set; }
        /// <summary>
        /// Precision is a float, and the contract sets no range for it.
        /// </summary>
        float DefaultValuePrecision { get; set; }
        bool IsActive { get; set; }
        bool IsAllowedOnUI { get; set; }
        bool IsChoiceAspect { get; set; }
        bool IsContactNumberAspect { get; set; }
        bool IsDateAspect { get; set; }
        bool IsDateTimeAspect { get; set; }
        bool IsEmailAspect { get; set; }
        bool IsForeignKeyAspect { get; set; }
        bool IsIntegrationCodeAspect { get; set; }
        bool IsNumericDecimalAspect { get; set; }
        bool IsNumericWholeAspect { get; set; }
        bool IsPasswordAspect { get; set; }
        bool IsPrimaryCodeAspect { get; set; }
        bool IsPrimaryKeyAspect { get; set; }
        bool IsRatingAspect { get; set; }
        bool IsStatusAspect { get; set; }
        bool IsSummaryAspect { get; set; }
        bool IsTextAspect { get; set; }
        bool IsTextMultiLineAspect { get; set; }
        bool IsTimeAspect { get; set; }
        bool IsUIReadonly { get; set; }
        bool IsUrlAspect { get; set; }
    }
}
