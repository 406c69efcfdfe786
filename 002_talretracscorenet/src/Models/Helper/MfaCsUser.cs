/*
 * Plain settable implementation of IMfaCsUser holding a user's id, code, email address, and first
 * and last names.
 */
using talretra.cs.core.net.Interfaces;
using System;

namespace talretra.cs.core.net.Models.Helper
{
    public class MfaCsUser : IMfaCsUser
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public MfaCsUser() { }
    }
}
