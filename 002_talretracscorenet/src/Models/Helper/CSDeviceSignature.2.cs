/*
 * Six free-form string slots describing a device. Each starts as "N_A", so an unset slot reads as
 * that text rather than null unless null is assigned.
 */
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]

    public class CSDeviceSignature : ICSDeviceSignature
    {
        public string Property1 { get; set; } = "N_A";

        public string Property2 { get; set; } = "N_A";

        public string Property3 { get; set; } = "N_A";

        public string Property4 { get; set; } = "N_A";

        public string Property5 { get; set; } = "N_A";

        public string Property6 { get; set; } = "N_A";
    }
}
