// Stand-in for ClickOnce's System.Deployment.Application (Mono ships an empty System.Deployment):
// a program started from its folder is never network deployed, so there is no deployment to query.
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : Exception
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }

    public sealed class ApplicationDeployment
    {
        /// <summary>
        /// Always false in this stub. Under ClickOnce it is true for a network-deployed
        /// application.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application is not network deployed."); }
        }

        public bool IsFirstRun { get; private set; }

        public Uri UpdateLocation { get; private set; }
    }

    public class GetManifestCompletedEventArgs : EventArgs
    {
        public Exception Error { get; private set; }

        public string ProductName { get; private set; }
    }

    public class InPlaceHostingManager
    {
        public event EventHandler<GetManifestCompletedEventArgs> GetManifestCompleted;

        /// <summary>
        /// Always throws here, so GetManifestCompleted is never raised. The real class accepts a
        /// manifest location.
        /// </summary>
        public InPlaceHostingManager(Uri deploymentManifest, bool launchInHostProcess)
        {
            throw new InvalidDeploymentException("No deployment manifest can be fetched: " + deploymentManifest);
        }

        public void GetManifestAsync()
        {
        }

        public void AssertApplicationRequirements(bool grantApplicationTrust)
        {
        }
    }
}
