/*
 * Sealed description of one aspect in an index: its name, an optional data type name and a sort
 * direction, set either through a constructor or through the properties.
 */
using System;


namespace talretra.cs.core.net.Models.Helper
{
  public sealed class CsModelAspectIndex
  {
    public CsModelAspectIndex()
    {

    }

    public CsModelAspectIndex(String aspectName, String aspectDataTypeName, Boolean isAscending) : this()
    {
      this.AspectName = aspectName;
      this.AspectDataTypeName = aspectDataTypeName;
      this.IsAscending = isAscending;
    }


    /// <summary>
    /// Leaves AspectDataTypeName null; for example, ("Name", true) yields AspectName "Name", a null
    /// type name, and ascending order.
    /// </summary>
    public CsModelAspectIndex(String aspectName, Boolean isAscending) :this()
    {
      this.AspectName = aspectName;
      this.IsAscending = isAscending;
    }


    public String AspectName { get; set; }
    public String AspectDataTypeName { get; set; }
    public Boolean IsAscending { get; set; }

  }
}
