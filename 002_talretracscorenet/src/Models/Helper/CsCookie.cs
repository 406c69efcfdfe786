/*
 * Cookie data holder; Days is a short, so its largest value is 32767.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsCookie : ICsCookie
  {
    public string Domain { get; set; }
    public string Name { get; set; }
    public string Value { get; set; }
    public short Days { get; set; }

  }
}
