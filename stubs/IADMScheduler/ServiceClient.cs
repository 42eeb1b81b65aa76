// Stand-in for IADMScheduler, the client library of the "ADMgmt Report Sender" scheduler service (WCF on Windows):
// SaveSchedule sends the schedule bytes as an HTTP POST to the service stand-in in stubs/ADMgmt.WinService.
using System.Net;

namespace IADMScheduler
{
    public interface IADMScheInterface
    {
        void SaveSchedule(byte[] data);
    }

    public class ServiceClient : IADMScheInterface
    {
        private readonly string url;

        public IADMScheInterface admScheInterface;

        public ServiceClient(string ip, string port)
        {
            url = "http://" + ip + ":" + port + "/SaveSchedule";
            admScheInterface = this;
        }

        void IADMScheInterface.SaveSchedule(byte[] data)
        {
            using (WebClient client = new WebClient())
            {
                client.Proxy = null;
                client.UploadData(url, data);
            }
        }
    }
}
