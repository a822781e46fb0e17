/*
 * Stands in for the data-acquisition mainframe, a device these machines lack. It is written from
 * what the client library sends and reads, and answers only the methods the client calls. On the
 * loopback address it takes JSON-RPC requests on TCP port 8006 (an 8-byte header holding the body
 * length in network byte order and a packet type, then compact JSON ending in a NUL byte; each
 * reply is framed the same way) and answers the UDP scan on port 8004 to the asking address on
 * port 8005. Run as a program it serves until Ctrl+C; tests host it in-process with Start and Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public sealed class MainframeStandIn : IDisposable
    {
        public const int RequestPort = 8006;
        public const int ScanPort = 8004;
        public const int ScanReplyPort = 8005;

        private readonly Mainframe m_Mainframe = new Mainframe();
        private readonly List<Socket> m_Clients = new List<Socket>();
        private TcpListener m_Listener;
        private UdpClient m_Scan;

        public static void Main()
        {
            using (var standIn = new MainframeStandIn())
            {
                var quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; quit.Set(); };
                standIn.Start();
                Console.WriteLine("Mainframe stand-in on 127.0.0.1: requests on TCP {0}, scan on UDP {1}. Ctrl+C stops it.",
                    RequestPort, ScanPort);
                quit.WaitOne();
            }
        }

        /// <summary>
        /// Binds both ports and starts serving; throws if either port is taken.
        /// </summary>
        public void Start()
        {
            m_Listener = new TcpListener(IPAddress.Loopback, RequestPort);
            m_Listener.Start();
            m_Scan = new UdpClient(new IPEndPoint(IPAddress.Loopback, ScanPort));
            Run(Accept);
            Run(AnswerScans);
        }

        /// <summary>
        /// Closes the ports, every open connection and the fieldbus stream. Connections are reset
        /// rather than closed, so that no port is left waiting and a new stand-in can bind at once.
        /// </summary>
        public void Stop()
        {
            m_Listener?.Stop();
            m_Scan?.Close();
            lock (m_Clients)
            {
                foreach (var client in m_Clients)
                {
                    client.LingerState = new LingerOption(true, 0);
                    client.Close();
                }
                m_Clients.Clear();
            }
            m_Mainframe.StopFieldBus(null);
        }

        public void Dispose()
        {
            Stop();
        }

        private static void Run(ThreadStart work)
        {
            new Thread(work) { IsBackground = true, Name = "Mainframe stand-in" }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket client = m_Listener.AcceptSocket();
                    lock (m_Clients)
                    {
                        m_Clients.Add(client);
                    }
                    Run(() => Serve(client));
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        /// <summary>
        /// Answers the requests of one connection until the client closes it.
        /// </summary>
        private void Serve(Socket client)
        {
            try
            {
                using (var stream = new NetworkStream(client))
                {
                    byte[] header;
                    byte[] body;
                    while ((header = Read(stream, 8)) != null
                        && (body = Read(stream, IPAddress.NetworkToHostOrder(BitConverter.ToInt32(header, 0)))) != null)
                    {
                        var request = JObject.Parse(Encoding.UTF8.GetString(body).TrimEnd('\0'));
                        var reply = new JObject
                        {
                            ["jsonrpc"] = "2.0",
                            ["result"] = m_Mainframe.Handle((string)request["method"], request["params"] as JObject ?? new JObject(), client),
                            ["id"] = request["id"],
                        };
                        byte[] answer = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None) + "\0");
                        byte[] message = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(answer.Length))
                            .Concat(header.Skip(4)).Concat(answer).ToArray();
                        stream.Write(message, 0, message.Length);
                    }
                }
            }
            catch (Exception)
            {
                // The client went away or the stand-in stopped.
            }
            finally
            {
                m_Mainframe.StopFieldBus(client);
                lock (m_Clients)
                {
                    m_Clients.Remove(client);
                }
                client.Close();
            }
        }

        /// <summary>
        /// Reads exactly <paramref name="size"/> bytes; null at the end of the stream.
        /// </summary>
        private static byte[] Read(NetworkStream stream, int size)
        {
            if (size <= 0 || size > 10000000)
            {
                return null;
            }
            var buffer = new byte[size];
            for (int offset = 0, read; offset < size; offset += read)
            {
                if ((read = stream.Read(buffer, offset, size - offset)) == 0)
                {
                    return null;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Answers each scan query ("PLAZADGRAM", bytes 16/17 = 95/16) with the mainframe's name at
        /// offset 142, one character per two bytes, and bytes 16/17 = 111/48.
        /// </summary>
        private void AnswerScans()
        {
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] query = m_Scan.Receive(ref from);
                    if (query.Length < 18 || Encoding.ASCII.GetString(query, 0, 10) != "PLAZADGRAM" || query[16] != 95 || query[17] != 16)
                    {
                        continue;
                    }
                    var reply = new byte[1016];
                    Encoding.ASCII.GetBytes("PLAZADGRAM").CopyTo(reply, 0);
                    reply[16] = 111;
                    reply[17] = 48;
                    Encoding.Unicode.GetBytes(Mainframe.MainframeName).CopyTo(reply, 142);
                    m_Scan.Send(reply, reply.Length, new IPEndPoint(from.Address, ScanReplyPort));
                }
            }
            catch (Exception)
            {
                // The scan port was closed.
            }
        }
    }
}
