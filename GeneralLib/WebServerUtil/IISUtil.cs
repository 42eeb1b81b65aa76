/*
 * Finds a free TCP port by trying to listen on the loopback address from the given port upward and
 * returning the first port that binds.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace GeneralLib.WebServerUtil
{
    public static class IISUtil
    {
        public static int GetUnusedSitePort(int port)
        {
            // The loop stops below MaxPort (65535), so that port is never tried; if no lower port
            // binds, the method throws.
            for (; port < IPEndPoint.MaxPort; port++)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                try
                {
                    listener.Start();
                    return port;
                }
                catch (SocketException)
                {
                }
                finally
                {
                    // The listener is stopped in every case, so a port that bound is released
                    // again before it is returned.
                    listener.Stop();
                }
            }
            throw new InvalidOperationException("No unused port found");
        }
    }
}
