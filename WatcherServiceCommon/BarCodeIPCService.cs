/*
 * Holds two instance-name strings for the IPC endpoints and declares an interface with
 * string-returning calls to run an external program or restart the service.
 */
using System.Runtime.Remoting;

namespace WatcherService.Common
{
    public class BarCodeOCRIPCService
    {
        public static string InstanceName = "BarCodeOCR_{5B2A46C9-4AEE-4e89-B35A-2A244C59B598}";

        public static string ServerInstanceName = "BarCodeOCR_{3ACA32B2-DCA3-42a3-9A38-679D397833ED}";

        public BarCodeOCRIPCService() { }
    }

    public interface IIPCServiceInterface
    {
        string CallExternalProgram(string externalProgram);

        string RestartService();
    }
}
