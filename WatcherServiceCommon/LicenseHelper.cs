/*
 * Wraps the licensing library's SecureLicense for one caller. Required validates the license for
 * this object and stores the result in _license; on failure it keeps the NoLicenseException in
 * _lastError and writes it to the success log. Check turns that exception into false, and the
 * IsTrial, IsActivated and HasActivation properties call it on every read. Activation,
 * registration, upgrade and deactivation show the library's forms with the same support details.
 * They also keep a marker file in the common application data folder: it is written after a
 * non-trial validation, activation or re-registration, and deleted when deactivation succeeds.
 * Members such as featureCheck, getEdition or the date helpers read _license directly, so a
 * successful Required or Check must come first.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeployLX.Licensing.v4;
using System.IO;
using WatcherService.Common;
using System.Reflection;

namespace WatcherService.Common
{
    public class LicenseHelper : IDisposable
    {
        /// <summary>
        /// Current validated license. It is null until the first validation; Required, Activate and
        /// ReShowRegistrationForm replace it and dispose the old instance.
        /// </summary>
        private SecureLicense _license;
        /// <summary>
        /// Exception from the last failed Required call; set back to null when validation succeeds.
        /// </summary>
        private NoLicenseException _lastError;
        /// <summary>
        /// Version of the assembly containing this class, passed to the library as the product
        /// version in the support details.
        /// </summary>
        string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// Marker file whose presence records activation; its content is only the local long date
        /// at the moment it was written.
        /// </summary>
        private string filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                                        @"\Keil IT\BarcodeOCR\Activated.lic";

        /// <summary>
        /// Nulls the field after disposing, so a second Dispose call does nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_license != null)
                _license.Dispose();
            _license = null;
        }

        #region Properties

        /// <summary>
        /// Each read revalidates through Check with forms allowed, so reading it can show license
        /// dialogs; false whenever validation fails.
        /// </summary>
        public bool IsTrial
        {
            get
            {
                if (!Check(false))
                    return false;
                return _license.IsTrial;
            }
        }

        /// <summary>
        /// Revalidates the same way as IsTrial before reporting whether the license has been
        /// activated.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                if (!Check(false))
                    return false;
                return _license.IsActivated;
            }
        }

        /// <summary>
        /// Returns the license's IsActivation flag after revalidating; GetLicenseInfo pairs this
        /// flag with IsActivated to report a pending activation.
        /// </summary>
        public bool HasActivation
        {
            get
            {
                if (!Check(false))
                    return false;
                return _license.IsActivation;
            }
        }

        public NoLicenseException LastError
        {
            get
            {
                return _lastError;
            }
        }

        #endregion

        #region Methods

        #region Check And Require

        /// <summary>
        /// Runs Required and turns a NoLicenseException into false; silent hides the library's
        /// forms. A support-contact message box appears only when the message contains both the
        /// closed-form text and the unexpected-validation-error text. Any other license error
        /// returns false without a message.
        /// </summary>
        public bool Check(bool silent)
        {

            try
            {
                Required(silent);
                return true;
            }
            catch (NoLicenseException nle)
            {
                if (nle.Message.Contains("The form was closed before the operation was completed.")
                    && nle.Message.Contains("An unexpected error occurred while validating."))
                {
                    string SupportMessage = @"Wenn Sie Probleme mit dem Testen von BarcodeOCR haben, melden Sie sich bitte bei uns " +
                            @"telefonisch unter +00 (000) 00 00 00 00 oder per E-Mail an support@vendor.example." +
                            Environment.NewLine + Environment.NewLine +
                            "Wir helfen Ihnen gerne.";
                    MessageBox.Show(SupportMessage);
                }
                  
                return false;
            }
        }

        /// <summary>
        /// Validates with forms allowed and throws on failure, unlike Check, which returns false.
        /// </summary>
        public void Required()
        {
            Required(false);
        }

        /// <summary>
        /// Asks the held license whether the named feature is enabled, so it needs a prior
        /// successful validation.
        /// </summary>
        public bool featureCheck(string feature)
        {
            return _license.AreFeaturesEnabled(feature);
        }

        /// <summary>
        /// Returns the raw "supportbis" value stored in the license.
        /// </summary>
        public string getSupportDateString()
        {
            return _license.Values["supportbis"];
        }

        /// <summary>
        /// Parses the same "supportbis" value with Convert.ToDateTime, which uses the current
        /// culture.
        /// </summary>
        public DateTime getSupportDate()
        {
            return Convert.ToDateTime(_license.Values["supportbis"]);
        }

        /// <summary>
        /// Returns "Demo" for a trial license and the licensed user name otherwise; AppendLine adds
        /// a line break after either.
        /// </summary>
        public string getUsername()
        {
            StringBuilder info = new StringBuilder();
            if (_license.IsTrial) info.AppendLine("Demo");
            else info.AppendLine(_license.Username);

            return info.ToString(); 
        }

        /// <summary>
        /// Falls back to "Unknown" when the license has no type.
        /// </summary>
        public string getEdition()
        {
            if (_license.Type != null)
                return _license.Type;
            else
                return "Unknown";
        }

        /// <summary>
        /// Whole days left on the license's time monitor. TimeSpan.Days truncates, so 36 hours
        /// remaining gives "1".
        /// </summary>
        public string remainingDaysOfFull()
        {
            TimeMonitor tm = _license.GetTimeMonitor();
            return tm.TimeRemaining.Days.ToString();
        }

        /// <summary>
        /// Both branches end in the same _license.GetTimeMonitor() call, so trial and full licenses
        /// get the same days count.
        /// </summary>
        public string remainingDaysOfTrial()
        {
            if (_license.IsTrial)
            {
                TimeMonitor tm = _license.GetTimeMonitor();
                return tm.TimeRemaining.Days.ToString();
            }
            else
            {
                return remainingDaysOfFull();
            }
        }

        /// <summary>
        /// The end date is now plus the time remaining on the license limit's monitor, shown as a
        /// short date in the current culture. For example, 2 days 12 hours remaining shows the day
        /// after tomorrow, or the day after that if it is past noon.
        /// </summary>
        public string licenseValidUntil()
        {
            TimeMonitor tm = _license.Limits.License.GetTimeMonitor();
            DateTime enddate = DateTime.Now;
            enddate = enddate.Add(tm.TimeRemaining);
            return enddate.ToShortDateString();
        }

        /// <summary>
        /// A trial license uses the license's own monitor. Other licenses use licenseValidUntil,
        /// except the edition named as having no time limit, which gets an empty string.
        /// </summary>
        public string licenseValidUntilTrial()
        {
            if (_license.IsTrial)
            {
                TimeMonitor tm = _license.GetTimeMonitor();
                DateTime enddate = DateTime.Now;
                enddate = enddate.Add(tm.TimeRemaining);
                return enddate.ToShortDateString();
            }
            else
            {
                if (_license.Edition == "Standard Edition No Time Limit")
                    return string.Empty;
                else
                    return licenseValidUntil();
            }
        }

        /// <summary>
        /// Validates against the library for this object, with forms hidden when silent is true. On
        /// failure the exception is stored, logged and thrown again to the caller.
        /// </summary>
        public void Required(bool silent)
        {
            try
            {
                LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
                info.DontShowForms = silent;
                SupportInfo support = new SupportInfo();
                support.Product = "BarcodeOCR";
                support.Website = "http://www.vendor.example";
                support.Company = "Brivalia IT e.K.";
                support.Email = "support@vendor.example";
                support.Phone = "+00 (000) 00 00 00 00";
                support.ProductVersion = appVersion;
                info.SupportInfo = support;

                // Actual validation.  No need to pass any parameters because we're using the current context.
                SecureLicense license = SecureLicenseManager.Validate(this, null, info);
                // Skips disposal when the library hands back the same instance, which would
                // otherwise dispose the license just stored.
                if (_license != null && license != _license)
                    _license.Dispose();
                _license = license;
                // Only non-trial licenses create the marker, and an existing marker keeps the date
                // from its first write.
                if(_license.IsTrial == false)
                {
                    if (System.IO.File.Exists(filePath) == false)
                    {
                        System.IO.File.WriteAllText(filePath, DateTime.Now.ToLongDateString());
                    }
                }
                _lastError = null;
            }
            catch (NoLicenseException nle)
            {
                _lastError = nle;
                RecordLicenseError(nle);
                throw nle;
            }
        }

        /// <summary>
        /// Records license errors in the success log.
        /// </summary>
        /// <param name="ex"></param>
        public void RecordLicenseError(NoLicenseException ex)
        {
            // License errors go to the success log with an empty configuration name.
            Logger.WriteSuccessLog(ex.Message);
        }

        #endregion

        #region Info

        /// <summary>
        /// Returns license information.
        /// </summary>
        /// <returns></returns>
        public string GetLicenseInfo()
        {

            StringBuilder info = new StringBuilder();
            // Validates silently so no form appears; when unlicensed it returns the fixed text
            // instead of details.
            if (!Check(true))
                return "Not licensed.";

            // Edition and Name/Organization
            info.AppendLine(_license.Type);
            // Each detail gets its own line: the type, then user name and organization when set,
            // then the serial number only for unlocked licenses, then "Not Activated" when
            // activation is required but not yet done.
            if (_license.Username != null) info.AppendLine(_license.Username);
            if (_license.Organization != null) info.AppendLine(_license.Organization);

            // Serial number
            if (_license.IsUnlocked) info.AppendLine(_license.SerialNumber);

            // Activation info
            if (_license.IsActivation && !_license.IsActivated) info.AppendLine("Not Activated");

            return info.ToString();
        }

        #endregion

        #region Activation

        /// <summary>
        /// Manually activates the license.
        /// </summary>
        /// <returns>True if an activation was necessary.</returns>
        public bool Activate()
        {
            // Returns false if validation fails or the license has no activation limit. Returns
            // true without showing anything when activation has already happened.
            if (!Check(false)) return false;

            ActivationLimit limit = _license.Limits[typeof(ActivationLimit)] as ActivationLimit;
            if (limit == null) return false;
            if (limit.HasActivated) return true;

            try
            {
                // If a license has an activation limit, no activation has been performed and the 
                // user has canceled the registration wizard, this line will show a security error.  
                // The line can be disabled by removing the AllowAutomatic flag from the 
                // ActivationLimit during license setup.

                LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
                SupportInfo support = new SupportInfo();
                support.Product = "BarcodeOCR";
                support.Website = "http://www.vendor.example";
                support.Company = "Brivalia IT e.K.";
                support.Email = "support@vendor.example";
                support.Phone = "+00 (000) 00 00 00 00";
                support.ProductVersion = appVersion;
                info.SupportInfo = support;
                // Shows the activation form for the limit; a different returned license replaces
                // and disposes the old one.
                SecureLicense license = SecureLicenseManager.ShowForm(limit, null, this, null, info, null);
                if (license != null && license != _license)
                {
                    if (_license != null) _license.Dispose();
                    _license = license;
                }
                // The marker is written whenever the form returns without a
                // SecureLicenseException, even if the license instance did not change.
                System.IO.File.WriteAllText(filePath, DateTime.Now.ToLongDateString());
                return true;
            }
            catch (SecureLicenseException)
            {
                // false means activation exception.  Thrown even if registration dialog was canceled.
                return false;
            }
        }


       #endregion

        /// <summary>
        /// Revalidates silently and deactivates only an activated license. The marker is deleted
        /// only when deactivation reports success, and then the application exits. Any exception is
        /// swallowed, so a failure before the exit ends the call without exiting.
        /// </summary>
        public void Uninstall()
        {
            try
            {
                LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
                SupportInfo support = new SupportInfo();
                support.Product = "BarcodeOCR";
                support.Website = "http://www.vendor.example";
                support.Company = "Brivalia IT e.K.";
                support.Email = "support@vendor.example";
                support.Phone = "+00 (000) 00 00 00 00";
                support.ProductVersion = appVersion;
                info.SupportInfo = support;

                Required(true);
                if (_license == null)
                    Application.Exit();

                bool bRet = false;
                if (_license.IsActivated)
                {
                    bRet = SecureLicenseManager.Deactivate(_license, this, null, info);
                }
                if(bRet==true)
                {
                    System.IO.File.Delete(filePath);
                }
                Application.Exit();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deactivates the held license without revalidating first. The marker is removed only when
        /// the library reports success, and that result is returned.
        /// </summary>
        public bool Deactivate()
        {
            if (_license == null)
                return false;
            LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
            SupportInfo support = new SupportInfo();
            support.Product = "BarcodeOCR";
            support.Website = "http://www.vendor.example";
            support.Company = "Brivalia IT e.K.";
            support.Email = "support@vendor.example";
            support.Phone = "+00 (000) 00 00 00 00";
            support.ProductVersion = appVersion;
            info.SupportInfo = support;
            bool bRet = SecureLicenseManager.Deactivate(_license, this, null, info);
            if (bRet == true)
            {
                System.IO.File.Delete(filePath);

            }
            return bRet;
        }

        /// <summary>
        /// Shows the registration form for the held license. Only a different returned license
        /// counts as success: it replaces the old one and rewrites the marker.
        /// </summary>
        public bool ReShowRegistrationForm()
        {
            LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
            SupportInfo support = new SupportInfo();
            support.Product = "BarcodeOCR";
            support.Website = "http://www.vendor.example";
            support.Company = "Brivalia IT e.K.";
            support.Email = "support@vendor.example";
            support.Phone = "+00 (000) 00 00 00 00";
            support.ProductVersion = appVersion;
            info.SupportInfo = support;
            SecureLicense license = _license.ShowRegistrationForm(this, null, info);
            if (license != null && license != _license)
            {
                _license.Dispose();
                _license = license;
                System.IO.File.WriteAllText(filePath, DateTime.Now.ToLongDateString());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Revalidates silently, then shows the feature-limit form for the "DEFAULT" profile in the
        /// current context. It returns true once the form call returns, whatever the user chose,
        /// and false on any exception.
        /// </summary>
        public bool upgradeLicense()
        {
            try
            {
                LicenseValidationRequestInfo info = new LicenseValidationRequestInfo();
                SupportInfo support = new SupportInfo();
                support.Product = "BarcodeOCR";
                support.Website = "http://www.vendor.example";
                support.Company = "Brivalia IT e.K.";
                support.Email = "support@vendor.example";
                support.Phone = "+00 (000) 00 00 00 00";
                support.ProductVersion = appVersion;
                info.SupportInfo = support;

                Required(true);
                if (_license == null)
                    return false;

                // The as cast yields null when the license has no feature limit, and that value is
                // passed on to ShowForm.
                FeatureLimit limit = _license.Limits[typeof(FeatureLimit)] as FeatureLimit;
                SecureLicenseManager.ShowForm(limit, "DEFAULT", this, null, info, SecureLicenseContext.Current);
                return true;
            }
            catch  (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
