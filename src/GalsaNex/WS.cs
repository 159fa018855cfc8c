/*
 * Reports errors to a remote log service in a way that never lets the reporting itself throw. The
 * overloads narrow down to the single-string form. It appends the application version, deployment
 * mode, OS, runtime, time zone and culture, then starts an asynchronous send on one shared
 * LogService. The completion handler, attached once by the static constructor, writes any send
 * error to the local log file.
 */
namespace GalsaNex {
    using System;
    using GalsaNex.s.rs;
    using System.Deployment.Application;

    public class WS {
        public static void ErrorSendToWS(Exception ex, int point) {
            ErrorSendToWS(ex, point.ToString());
        }
        public static void ErrorSendToWS(Exception ex, string s) {
            // The message is built outside any try, so ex must be non-null. A null InnerException
            // adds nothing after its label.
            ErrorSendToWS("FRIENDLY: " + s + Environment.NewLine + " SOURCE: " + ex.Source + Environment.NewLine + " INNER EXCEPTION: " + ex.InnerException + Environment.NewLine + " MESSAGE: " + ex.Message);
        }
        public static void ErrorSendToWS(string s) {
            try {
                string deploymentInformation = string.Empty;

                bool networkDeployed = false;
                string appVersion = string.Empty;

                string osVersion = string.Empty;
                string osSPVersion = string.Empty;

                string frameworkVersion = string.Empty;

                string timeZone = string.Empty;
                string culture = string.Empty;

                #region AppPoint
                // Each probe has its own try, so one failure marks only that field "unknown" and
                // the other fields are still sent.
                try {
                    if (ApplicationDeployment.IsNetworkDeployed) {
                        networkDeployed = true;
                        // Reading CurrentVersion can fail even when the application is network
                        // deployed, and this records a more specific placeholder than the outer
                        // catch does.
                        try {
                            appVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                        }
                        catch {
                            appVersion = "ClickOnce unknown";
                        }
                    }
                    else {
                        appVersion = System.Windows.Forms.Application.ProductVersion;
                    }
                }
                catch {
                    appVersion = "unknown";
                }
                #endregion
                #region OsPoint

                try {
                    osVersion = System.Environment.OSVersion.Version.ToString();
                }
                catch {
                    osVersion = "unknown";
                }
                try {
                    osSPVersion = System.Environment.OSVersion.ServicePack;
                }
                catch {
                    osSPVersion = "unknown";
                }
                #endregion
                #region FrwPoint
                try {
                    frameworkVersion = System.Environment.Version.ToString();
                }
                catch {
                    frameworkVersion = "unknown";
                }
                #endregion
                #region Locale

                try {
                    timeZone = System.TimeZone.CurrentTimeZone.StandardName;
                }
                catch {
                    timeZone = "unknown";
                }

                try {
                    culture = System.Globalization.CultureInfo.InstalledUICulture.EnglishName;
                }
                catch {
                    culture = "unknown";
                }
                #endregion

                // The culture name is written twice, under CULTURE INFO and under LOCALE.
                deploymentInformation = " DEPLOYMENT BY CLICKONCE : " + networkDeployed.ToString() + Environment.NewLine +
                " VERSION : " + appVersion + Environment.NewLine +
                " WINDOWS VERSION : " + osVersion + Environment.NewLine +
                " SP VERSION : " + osSPVersion + Environment.NewLine +
                " .NET VERSION : " + frameworkVersion + Environment.NewLine +
                " CULTURE INFO : " + culture + Environment.NewLine +
                " TIMEZONE : " + timeZone + Environment.NewLine +
                " LOCALE : " + culture + Environment.NewLine;
                s = s + " INFORMATION : " + deploymentInformation;
                
                // The call returns before the send finishes, and its outcome arrives in
                // ls_WSErrorReportCompleted.
                ls.ClickSimpleAsync("Zune eBook Creator:" + s);
            }
            catch {
            }
        }
        private static LogService ls = new LogService();
        /// <summary>
        /// Runs once before WS is first used, so the handler is attached a single time to the
        /// shared service.
        /// </summary>
        static WS() {
            ls.ClickSimpleCompleted += new ClickSimpleCompletedEventHandler(ls_WSErrorReportCompleted);
        }
        private static void ls_WSErrorReportCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            // Only failed sends are logged; completed sends are ignored.
            if (e.Error != null) {
                ShellFolder.LogFileAppendException(e.Error, 3);
            }
        }
    }
}
