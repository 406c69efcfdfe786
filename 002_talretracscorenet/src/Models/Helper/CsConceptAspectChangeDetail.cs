/*
 * Records one change to a concept aspect: the aspect's name, its value as an untyped object, and a
 * timestamp whose name marks it as UTC, though nothing here sets or checks the DateTime kind.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsConceptAspectChangeDetail
    {
        public string? AspectName { get; set; }
        public object? AspectValue { get; set; }
        public DateTime DateTimeUTC { get; set; }
    }
}
