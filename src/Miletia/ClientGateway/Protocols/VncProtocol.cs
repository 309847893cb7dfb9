using System;
using System.Diagnostics;

namespace Miletia.ClientGateway.Protocols
{
    public class VncProtocol : IProtocol
    {
        // "host::port" means a port, not a display number, in every VNC viewer
        public void Launch(Uri uri)
        {
            int port = uri.IsDefaultPort ? 5900 : uri.Port;
            Process.Start("vncviewer", uri.Host + "::" + port);
        }
    }
}
