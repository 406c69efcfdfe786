/*
 * Declares read-only style values: logo file names for general and app bar use, and system,
 * background and text colors with contrast variants, all as strings.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsStyleContainer
    {
        string SystemLogoFileName { get; }
        string SystemLogoAppBarFileName { get; }

        string SystemColor { get; }

        string SystemBackgroundColor { get; }

        string SystemBackgroundContrastColor { get; }

        string SystemTextColor { get; }

        string SystemTextContrastColor { get; }
    }
}
