/*
 * Wraps one System.Type value, readable and settable through HeldType.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsViewSectionAspectsTypeHolder
    {
        Type HeldType { get; set; }
    }
}
