/*
 * Holds an SDK client's id, code and secret key. The three-argument constructor calls ToString on
 * both strings, so passing null for either throws NullReferenceException.
 */
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsSdkClient
    {
        public Guid Id { get; set; }
        public string? ClientCode { get; set; }
        public string? ClientSecretKey { get; set; }
        
        public CsSdkClient()
        {

        }


        public CsSdkClient(Guid id, string clientCode, string clientSecretKey)
        {
            Id = new Guid(id.ToString());
            ClientCode = clientCode.ToString();
            ClientSecretKey = clientSecretKey.ToString();
        }

        public bool Validate()
        {

            return true;
        }

    }
}
