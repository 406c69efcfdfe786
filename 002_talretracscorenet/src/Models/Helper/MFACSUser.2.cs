/*
 * Plain implementation of IMFACSUser holding a user's Id, code, email address and first and last
 * names.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public class MFACSUser : IMFACSUser

    {
        public Guid Id { get; set; }

        public string Code { get; set; }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
