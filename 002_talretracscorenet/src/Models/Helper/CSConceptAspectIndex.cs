/*
 * Names one aspect in an index and whether it is ordered ascending.
 */
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CSConceptAspectIndex
    {
        public string AspectName { get; set; }

        public bool IsAscending { get; set; }
    }
}
