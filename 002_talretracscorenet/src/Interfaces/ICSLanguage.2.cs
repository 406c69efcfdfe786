/*
 * Declares the language model contract: a name plus default, right-to-left and active flags, on
 * top of ICSModel.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Models;

    public interface ICSLanguage : ICSModelT<ICSLanguage>, ICSModel
    {
        string LanguageName { get; set; }
        bool IsDefaultLanguage { get; set; }
        bool IsRightToLeftLanguage { get; set; }
        bool IsActive { get; set; }
    }
}
