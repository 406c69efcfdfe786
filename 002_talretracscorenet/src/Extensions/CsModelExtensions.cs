using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net
{
    public static class CsModelExtensions
    {
        /// <summary>
        /// True when the model's Id is not Guid.Empty.
        /// </summary>
        public static bool IsIdNotEmpty(this ICsModel csModel)
        {
            return !csModel.Id.Equals(Guid.Empty);
        }
    }
}
