/*
 * Empty class with no members, so its instances carry no data.
 */
namespace talretra.cs.core.net.Models.Helper
{
  public class CsAwsElementalMediaConvert
  {
  }
}
