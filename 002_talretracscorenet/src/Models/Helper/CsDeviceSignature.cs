/*
 * Implements ICsDeviceSignature with six string properties, each starting as the literal "N_A"
 * rather than null, so an unset one still has text.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsDeviceSignature : ICsDeviceSignature
    {
        public string? Property1 { get; set; } = "N_A";
        public string? Property2 { get; set; } = "N_A";
        public string? Property3 { get; set; } = "N_A";
        public string? Property4 { get; set; } = "N_A";
        public string? Property5 { get; set; } = "N_A";
        public string? Property6 { get; set; } = "N_A";
    }
}
