// Stand-in for ClickOnce's System.Deployment (ClickOnce does not run here and Mono's
// System.Deployment.dll is empty): it acts as an installed ClickOnce copy whose version is the
// running program's entry assembly's (this assembly's where the host has none, as in a test run).
namespace System.Deployment.Application {
    using System.Reflection;

    public sealed class ApplicationDeployment {
        public static bool IsNetworkDeployed {
            get { return true; }
        }

        public static ApplicationDeployment CurrentDeployment {
            get { return new ApplicationDeployment(); }
        }

        public Version CurrentVersion {
            get { return (Assembly.GetEntryAssembly() ?? typeof(ApplicationDeployment).Assembly).GetName().Version; }
        }
    }
}
