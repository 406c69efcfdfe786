/*
 * Holds an identifier paired with a text description for selection.
 */
using System;

namespace talretra.cs.core.net.Models.Helper;

public class CsSelectItem
{
    public Guid Id { get; set; }
    public string Description { get; set; }
}
