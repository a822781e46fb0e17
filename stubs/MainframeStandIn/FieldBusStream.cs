using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
    /// <summary>
    /// One fieldbus data connection: listens on a free loopback port, takes the client's
    /// connection and sends it samples at the granted rate until stopped.
    /// </summary>
    internal class FieldBusStream
    {
        private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<byte[]> m_Sample;
        private readonly int m_nRate;
        private volatile bool m_bStopped;
        private Socket m_Socket;

        internal FieldBusStream(int rate, Func<byte[]> sample, object owner)
        {
            m_nRate = rate;
            m_Sample = sample;
            Owner = owner;
            m_Listener.Start(1);
            new Thread(Run) { IsBackground = true, Name = "Fieldbus stream" }.Start();
        }

        /// <summary>
        /// The request connection that started the stream.
        /// </summary>
        internal object Owner { get; }

        internal int Port => ((IPEndPoint)m_Listener.LocalEndpoint).Port;

        internal void Stop()
        {
            m_bStopped = true;
            m_Listener.Stop();
            m_Socket?.Close();
        }

        private void Run()
        {
            try
            {
                m_Socket = m_Listener.AcceptSocket();
                m_Listener.Stop();
                var clock = Stopwatch.StartNew();
                // Sends every sample due by the clock, so the rate holds however the sleeps fall.
                for (long sent = 0; !m_bStopped; Thread.Sleep(5))
                {
                    for (long due = (long)(clock.Elapsed.TotalSeconds * m_nRate) + 1; sent < due && !m_bStopped; sent++)
                    {
                        m_Socket.Send(m_Sample());
                    }
                }
            }
            catch (Exception)
            {
                // Stopped, or the client went away.
            }
            finally
            {
                Stop();
            }
        }
    }
}
