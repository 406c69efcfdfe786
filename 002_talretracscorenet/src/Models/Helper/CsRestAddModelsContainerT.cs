/*
 * Pairs a list of models of type T with the add options that apply to them; neither is
 * initialized, so both start null.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsRestAddModelsContainerT<T>
  {

    public List<T> CsModels { get; set; }
    public CsAddModelOptions CsAddModelOptions { get; set; }

  }
}
