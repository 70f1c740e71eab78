/*
 * Sends RFC 3164 syslog messages over UDP. UdpClientEx exposes the socket's protected Active flag
 * and closes an active socket when it is finalised. Client binds one to a local address, connects
 * it to the configured server on the first Send, and writes each message as a single ASCII
 * datagram.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Lantelin.Cloud.Core.Syslog
{
    public class UdpClientEx : System.Net.Sockets.UdpClient
    {
        public UdpClientEx()
        {
        }

        public UdpClientEx(IPEndPoint ipe):base(ipe)
        {
        }

        ~UdpClientEx()
        {
            if (Active)
                Close();
        }

        public bool IsActive
        {
            get { return Active; }
        }
    }

    public class Client
    {
        private IPHostEntry ipHostInfo;
        private IPAddress ipAddress;
        private IPEndPoint ipLocalEndPoint;
        private UdpClientEx udpClient;

        private string _sysLogServerIp;
        private int _port = 514;

        public Client()
        {
            // Binds to the first IPv4 address in the host's own DNS entry (the first address if it
            // has none) with port 0, so the system picks a free port, and this address is also
            // written into every message as the host field.
            ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
            ipAddress = Array.Find(ipHostInfo.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork) ?? ipHostInfo.AddressList[0];
            ipLocalEndPoint = new IPEndPoint(ipAddress, 0);
            udpClient = new UdpClientEx(ipLocalEndPoint);
        }

        public bool IsActive
        {
            get { return udpClient.IsActive; }
        }

        public void Close()
        {
            udpClient.Close();
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string SysLogServerIp
        {
            get { return _sysLogServerIp; }
            set
            {
                // The server address can be set only once and only before the socket connects; any
                // later assignment is ignored without error.
                if ((null == _sysLogServerIp) && (false == IsActive))
                {
                    _sysLogServerIp = value;
                }
            }
        }

        public void Send(Message message)
        {
            // The first call connects to the server address and port, and later calls reuse that
            // connection.
            if (false == udpClient.IsActive)
                udpClient.Connect(_sysLogServerIp, _port);

            if (true == udpClient.IsActive)
            {
                // The priority is facility times 8 plus level, so facility 4 and level 1 give
                // <33>. Non-ASCII characters in the text become question marks when encoded.
                Int32 PRI = (message.Facility * 8) + message.Level;
                string RFC3164 = String.Format("<{0}>{1} {2} {3}",
                    PRI,
                    DateTime.Now.ToString("MMM dd HH:mm:ss", CultureInfo.InvariantCulture),
                    ipLocalEndPoint.Address,
                    message.Text);

                Byte[] sendBytes = Encoding.ASCII.GetBytes(RFC3164);
                udpClient.Send(sendBytes, sendBytes.Length);
            }
            else 
                throw new Exception("Syslog client Socket is not connected. Please set the SysLogServerIp property");
        }
    }
}
