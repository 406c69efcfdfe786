/*
 * Describes a database index over a model: its name, whether it is active or unique, which
 * database providers it is limited to, and the ordered aspects it covers with their data type
 * names and sort direction. Id can be set only inside this assembly; both lists start empty, but
 * their setters accept null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsModelIndex
    {
        public Guid Id { get; internal set; }
        public string Name { get; set; }
        public bool IsActive { get; set; } = true;
        public bool IsUnique { get; set; } = false;
        public bool IsRestrictedToSpecificDBProviders { get; set; } = false;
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
        private List<string> _specificDBProviders = new List<string>();
        public List<CsConceptAspectIndex> CsConceptAspectIndexs { get; set; } = new List<CsConceptAspectIndex>();
    }

    public sealed class CsConceptAspectIndex
    {
        public string AspectName { get; set; }
        public string AspectDataTypeName { get; set; }
        public bool IsAscending { get; set; }
    }
}
