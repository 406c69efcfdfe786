/*
 * Wraps a runtime Type supplied at construction and exposes it as the settable HeldType required
 * by its generic interface.
 */
using System;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper;

public class LayoutCsViewSectionAspectsTTypeHolder<T> : ILayoutCsViewSectionAspectsTTypeHolder<T>
{
    public LayoutCsViewSectionAspectsTTypeHolder(Type heldType)
    {
        HeldType = heldType;
    }

    public Type HeldType { get; set; }
}
