/*
 * Finds mainframes by broadcasting one UDP query and collecting replies until none arrive within
 * the timeout. Scan binds a listener first, then sends the query. It keeps only replies whose tag
 * and two type bytes match, and uses ConvertUTF16 to decode the name in each one. Entries are
 * keyed by sender IP, so a mainframe that answers twice is listed once, and the list is sorted by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;                                                


namespace GenDaqApiDotNet
{

    public class MainframeScanner
    {
        /// <summary>
        /// Expected values of reply bytes 16 and 17; both must match for a packet to count.
        /// </summary>
        private const int RPL_PLAZA_MAINFRAME_AVAILABLE16 = 111;
        private const int RPL_PLAZA_MAINFRAME_AVAILABLE17 = 48;


        /// <summary>
        /// Returns false only when the broadcast send fails, with the exception text in errorMsg
        /// and an empty list; otherwise it returns true, even if nobody answered. timeOut is in
        /// milliseconds and limits the quiet gap between replies, not the whole scan. address is
        /// where the query goes: the broadcast address unless the program's setting names another.
        /// </summary>
        public static bool Scan(out List<Mainframe> Mainframes, out string errorMsg, int timeOut = 500, string address = "255.255.255.255")
        {
            errorMsg = String.Empty;
            Mainframes = new List<Mainframe>();
            UdpClient cBroadcastReceiverSocket = new UdpClient();
            cBroadcastReceiverSocket.Client.ReceiveTimeout = timeOut;

            UdpClient cBroadcastSendSocket = new UdpClient();

            try
            {
                // Bound before the query goes out, so replies sent to port 8005 right after the
                // broadcast are not lost. A port that cannot be bound throws once both sockets
                // are closed below.
                cBroadcastReceiverSocket.Client.Bind(new IPEndPoint(IPAddress.Any, 8005));

                // ASCII tag at offset 0 and the two type bytes at 16 and 17; all other bytes stay
                // zero.
                byte[] array = new byte[1016];
                Encoding.ASCII.GetBytes("PLAZADGRAM").CopyTo(array, 0);
                array[16] = 95;
                array[17] = 16;
                try
                {
                    cBroadcastSendSocket.Send(array, array.Length, address, 8004);
                }
                catch (Exception ex)
                {
                    errorMsg = ex.ToString();
                    return false;
                }

                // Capped at 1000 packets, but normally ends on the first receive timeout. Example:
                // with the default 500, the loop stops 500 ms after the last reply.
                for (int attemptToReceive = 0; attemptToReceive < 1000; attemptToReceive++)
                {
                    IPEndPoint cIncomingEndpoint = new IPEndPoint(IPAddress.Any, 0);
                    try
                    {

                        byte[] packet = cBroadcastReceiverSocket.Receive(ref cIncomingEndpoint);
                        string sIPAddress = cIncomingEndpoint.Address.ToString();
                        string tag = Encoding.ASCII.GetString(packet, 0, "PLAZADGRAM".Length);
                        if (tag == "PLAZADGRAM")
                        {
                            if (packet[16] == RPL_PLAZA_MAINFRAME_AVAILABLE16)
                            {
                                if (packet[17] == RPL_PLAZA_MAINFRAME_AVAILABLE17)
                                {
                                    string name = ConvertUTF16(packet, 142);
                                    // When no entry matches, Find returns a default Mainframe
                                    // whose IP_Address is null, which marks a first reply from
                                    // this address.
                                    if (Mainframes.Find((Mainframe x) => x.IP_Address == sIPAddress).IP_Address == null)
                                    {
                                        Mainframe newMainframe = new Mainframe(sIPAddress, name);
                                        Mainframes.Add(newMainframe);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception receiveException)
                    {
                        // Any error other than a timeout is ignored, and the loop tries the next
                        // receive.
                        SocketException ex = receiveException as SocketException;
                        if (ex != null && ex.SocketErrorCode == SocketError.TimedOut)
                        {
                            break; // timed out
                        }
                    }

                }
            }
            finally
            {
                if (cBroadcastSendSocket != null)
                {
                    cBroadcastSendSocket.Close();
                    cBroadcastSendSocket.Dispose();
                    cBroadcastSendSocket = null;
                }
                if (cBroadcastReceiverSocket != null)
                {
                    cBroadcastReceiverSocket.Close();
                    cBroadcastReceiverSocket.Dispose();
                    cBroadcastReceiverSocket = null;
                }
            }
            Mainframes.Sort((Mainframe x, Mainframe y) => x.Name.CompareTo(y.Name));
            return true;
        }

        /// <summary>
        /// Reads one character per two-byte step starting at offset, using only the first byte of
        /// each pair, and stops at a zero byte or at the end of the array. Example: bytes
        /// 'A',0,'B',0,0,0 give "AB".
        /// </summary>
        private static string ConvertUTF16(byte[] Bytes, int offset)
        {
            string RetVal = String.Empty;
            for (int idx = offset; idx < Bytes.Length; idx += 2)
            {
                if (Bytes[idx] == 0)
                {
                    break;
                }
                char chTemp = (char)Bytes[idx];
                RetVal += chTemp.ToString();
            }
            return RetVal;
        }
    }

    /// <summary>
    /// Value type: its default instance has null fields, which the duplicate check in Scan relies
    /// on.
    /// </summary>
    public struct Mainframe
    {
        public string IP_Address;
        public string Name;

        public Mainframe(string ipAddress, string MainframeName)
        {
            this.IP_Address = ipAddress;
            this.Name = MainframeName;
        }
    }
}
