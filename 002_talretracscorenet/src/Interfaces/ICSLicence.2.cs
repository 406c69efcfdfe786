/*
 * Declares the licence model contract. It has a name, active, default and trial flags, and a trial
 * length counted in days.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Models;

    public interface ICSLicence : ICSModelT<ICSLicence>, ICSModel
    {
        string LicenceName { get; set; }
        bool IsActive { get; set; }
        bool IsDefaultLicence { get; set; }
        bool IsTrialLicence { get; set; }
        int TrialLicenceNoOfDays { get; set; }
    }
}
