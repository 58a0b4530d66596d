// STAND-IN for the caller-ID device (a phone-line monitor on four lines, O/F/B/C) that the order
// screen (Peyk.frmOrder) listens to. The device can't be had here: this plain stand-in raises
// AfterChange with one message a call event. A call "rings" by Ring(line, number) in the program, or
// by a UDP datagram holding the message sent to 127.0.0.1:Port once Start ran, e.g.
//   printf 'C09121234567@Cel:09121234567:1:O:Num:' > /dev/udp/127.0.0.1/9750
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CallerId
{
    public class CallerIdSource
    {
        public const int Port = 9750;
        static event Action<string> rings;
        UdpClient udp;

        /// <summary>A call event: the device's message text.</summary>
        public event Action<string> AfterChange;

        /// <summary>Starts listening: to rings in this program and to datagrams on Port.</summary>
        public void Start()
        {
            if (udp != null)
                return;
            rings += Raise;
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
                new Thread(Listen) { IsBackground = true }.Start();
            }
            catch (SocketException)
            {
                // The port is taken (another station on this computer): rings in the program still come.
                udp = new UdpClient();
            }
        }

        public void Stop()
        {
            rings -= Raise;
            udp?.Close();
            udp = null;
        }

        void Listen()
        {
            UdpClient u = udp;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    string message = Encoding.UTF8.GetString(u.Receive(ref from)).Trim();
                    try
                    {
                        Raise(message);
                    }
                    catch (Exception ex)
                    {
                        // The listener goes on with the next call.
                        Console.Error.WriteLine(ex);
                    }
                }
            }
            catch (Exception)
            {
                // Closed by Stop.
            }
        }

        void Raise(string message)
        {
            AfterChange?.Invoke(message);
        }

        /// <summary>
        /// An incoming call on a line (O, F, B or C) from a number: the message every started source
        /// raises (the number after the first "C" up to "@", then the number, tape and line by ':').
        /// </summary>
        public static string Ring(string line, string number)
        {
            string message = "C" + number + "@Cel:" + number + ":1:" + line + ":Num:";
            rings?.Invoke(message);
            return message;
        }
    }
}
