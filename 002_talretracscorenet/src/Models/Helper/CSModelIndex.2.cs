/*
 * Defines one index: its name, the ordered aspects with their directions, uniqueness, and an
 * optional list of database providers it is limited to.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CSModelIndex
    {
        /// <summary>
        /// Only code in this assembly can assign Id.
        /// </summary>
        public Guid Id { get; internal set; }

        public string Name { get; set; }

        public List<CSConceptAspectIndex> CSConceptAspectIndexs { get; set; } = new();

        public bool IsUnique { get; set; }

        public bool IsRestrictedToSpecificDBProviders { get; set; }

        private List<string> _specificDBProviders = new List<string>();
        /// <summary>
        /// Starts as an empty list, but the setter accepts null. IsRestrictedToSpecificDBProviders
        /// is a separate flag and is not derived from this list.
        /// </summary>
        public List<string> SpecificDBProviders
        {
            get
            {
                return _specificDBProviders;
            }
            set
            {
                _specificDBProviders = value;
            }
        }
    }
}
