// Stand-in for the commercial licence system DeployLX.Licensing.v4, which no package registry
// serves. It holds only the members that WatcherService.Common.LicenseHelper calls. Like a licence
// server that cannot be reached, it always refuses: Validate throws NoLicenseException, ShowForm
// throws SecureLicenseException, Deactivate returns false and ShowRegistrationForm returns null.
// It never issues a SecureLicense; one exists only where a test constructs it itself.
using System;
using System.Collections.Generic;

namespace DeployLX.Licensing.v4
{
    public class SecureLicenseException : Exception
    {
        public SecureLicenseException(string message) : base(message) { }
    }

    public class NoLicenseException : SecureLicenseException
    {
        public NoLicenseException(string message) : base(message) { }
    }

    public class SupportInfo
    {
        public string Product { get; set; }
        public string Website { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string ProductVersion { get; set; }
    }

    public class LicenseValidationRequestInfo
    {
        public bool DontShowForms { get; set; }
        public SupportInfo SupportInfo { get; set; }
    }

    public class SecureLicenseContext
    {
        public static SecureLicenseContext Current { get; } = new SecureLicenseContext();
    }

    public class TimeMonitor
    {
        public TimeMonitor(TimeSpan timeRemaining) { TimeRemaining = timeRemaining; }

        public TimeSpan TimeRemaining { get; }
    }

    public class Limit { }

    public class ActivationLimit : Limit
    {
        public bool HasActivated { get; set; }
    }

    public class FeatureLimit : Limit { }

    public class LimitCollection : List<Limit>
    {
        internal LimitCollection(SecureLicense license) { License = license; }

        public SecureLicense License { get; }

        public Limit this[Type type]
        {
            get { return Find(limit => type.IsInstanceOfType(limit)); }
        }
    }

    /// <summary>
    /// A licence and what it grants. Only a caller's own construction makes one.
    /// </summary>
    public class SecureLicense : IDisposable
    {
        public SecureLicense()
        {
            Limits = new LimitCollection(this);
            Values = new Dictionary<string, string>();
            Features = new List<string>();
            Expires = DateTime.MaxValue;
        }

        public string Type { get; set; }
        public string Edition { get; set; }
        public string Username { get; set; }
        public string Organization { get; set; }
        public string SerialNumber { get; set; }
        public bool IsTrial { get; set; }
        public bool IsActivation { get; set; }
        public bool IsActivated { get; set; }
        public bool IsUnlocked { get; set; }
        public DateTime Expires { get; set; }
        public List<string> Features { get; }
        public Dictionary<string, string> Values { get; }
        public LimitCollection Limits { get; }

        public bool AreFeaturesEnabled(string features)
        {
            foreach (string feature in features.Split(','))
            {
                if (!Features.Contains(feature.Trim()))
                    return false;
            }
            return true;
        }

        public TimeMonitor GetTimeMonitor()
        {
            return new TimeMonitor(Expires == DateTime.MaxValue ? TimeSpan.MaxValue : Expires - DateTime.Now);
        }

        public SecureLicense ShowRegistrationForm(object instance, Type type, LicenseValidationRequestInfo info)
        {
            return null;
        }

        public void Dispose() { }
    }

    public static class SecureLicenseManager
    {
        public static SecureLicense Validate(object instance, Type type, LicenseValidationRequestInfo info)
        {
            throw new NoLicenseException("No valid license was found. The licence server cannot be reached.");
        }

        public static SecureLicense ShowForm(Limit limit, string formId, object instance, Type type, LicenseValidationRequestInfo info, SecureLicenseContext context)
        {
            throw new SecureLicenseException("The licence server cannot be reached.");
        }

        public static bool Deactivate(SecureLicense license, object instance, Type type, LicenseValidationRequestInfo info)
        {
            return false;
        }
    }
}
