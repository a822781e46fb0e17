using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using GenDaq.Api.Enums;
using GenDaq.Api.FieldBus;
using GenDaq.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GenDaq.Api
{
    /// <summary>
    /// Class GenDaqClient. 
    /// </summary>
    internal partial class GenDaqClient : IDisposable
    {
        /// <summary>
        /// Gets the name, unit and value of a scalar value channel.
        /// </summary>
        /// <param name="scalarIndex">The index of a enabled scalar value channel. Index must be greater than or equal to zero and less than the number of enabled scalar value channels.</param>
        /// <param name="name">The name of the enabled scalar value channel.</param>
        /// <param name="unit">The unit of the enabled scalar value channel.</param>
        /// <param name="value">The value of the enabled scalar on reading.</param>
        /// <returns>The GhsReturnValue of the request.</returns>
        public GhsReturnValue GetScalarInfo(int scalarIndex, out double value, out string name, out string unit)
        {
            const string jsonrpc = "2.0";
            const string method = nameof(GetScalarInfo);
            // Every request gets a fresh id from the shared counter; the increment is outside the
            // send lock.
            var clientMessage = new ClientMessage(jsonrpc, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ScalarIndex = scalarIndex
                }
            };

            var serverMessage = CreateSendAndReceiveMsg(clientMessage);

            var returnValue = ParseServerMessage(serverMessage);

            if (returnValue == GhsReturnValue.Ok)
            {
                // The reply is parsed a second time here because ParseServerMessage returns only
                // the status.
                dynamic jsonParsed = JObject.Parse(serverMessage);

                value = jsonParsed.result.Value;
                name = jsonParsed.result.Name;
                unit = jsonParsed.result.Unit;
                // Returns the code from the reply itself, which here always equals Ok since the
                // check above passed.
                return jsonParsed.result.GHSReturnValue;
            }

            // On failure the out values are still set, to -1 and empty strings, so callers should
            // check the return code first.
            value = -1;
            name = "";
            unit = "";
            return returnValue;
        }

        /// <summary>
        /// Create client packet header.
        /// </summary>
        /// <param name="pheader">Passes the header.</param>
        /// <param name="outStream">Passes the output stream.</param>
        private void CreateHeader(ClientPacketHeader pheader, byte[] outStream)
        {
            // The header is copied through unmanaged memory to get its marshalled byte layout;
            // outStream must hold at least size bytes.
            var size = Marshal.SizeOf(pheader);
            var ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(pheader, ptr, true);
            Marshal.Copy(ptr, outStream, 0, size);
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// Create and send header and message, and return the received server message.
        /// </summary>
        /// <param name="clientMsg">Passes the client message as object.</param>
        /// <returns>returns a string</returns>
        private string CreateSendAndReceiveMsg(ClientMessage clientMsg)
        {
            // Holding the lock across write and read keeps each reply paired with its request when
            // several threads share the connection.
            lock (m_oLockObject)
            {
                var stream = m_TcpClientSocket.GetStream();
                var headerArray = new byte[8];
                // The request body is sent NUL-terminated; the header length below counts that
                // terminator, and ReceiveServerMessage drops the matching last byte of each reply.
                const string msgTerminator = "\0";
                var msgSerialized = JsonConvert.SerializeObject(clientMsg, Formatting.None,
                                new JsonSerializerSettings
                                {
                                    NullValueHandling = NullValueHandling.Ignore
                                }) + msgTerminator;

                var msgArray = Encoding.ASCII.GetBytes(msgSerialized);
                var pheader = new ClientPacketHeader(msgArray.Length, 1195638785);
                CreateHeader(pheader, headerArray);

                // Null here is mapped to Nok by ParseServerMessage, so callers see a failed
                // request rather than an exception.
                if (!stream.CanWrite)
                    return null;

                // Writes only the marshalled header size, so headerArray must stay at least that
                // large; it is fixed at 8 bytes.
                stream.Write(headerArray, 0, Marshal.SizeOf(pheader));
                stream.Write(msgArray, 0, msgArray.Length);

                return ReceiveServerMessage();
            }
        }

        /// <summary>
        /// Receive message.
        /// </summary>
        /// <param name="msgSize">Passes the message size (bytes)</param>
        /// <returns>returns a byte array, or null on an invalid size, a receive timeout or a closed connection.</returns>
        private byte[] ReceiveNetworkStream(int msgSize)
        {
            var netStream = m_TcpClientSocket.GetStream();

            // Rejects negative lengths and anything above MAXMEMSIZE before a buffer of that size
            // is allocated.
            if (msgSize > MAXMEMSIZE || msgSize < 0)
                return null;

            var buffer = new byte[msgSize];
            int offset = 0;
            int remainingBytes = msgSize;
            // The timeout is reset on every read, so each blocking Read waits up to 45 seconds
            // before the timeout path below is taken.
            m_TcpClientSocket.Client.ReceiveTimeout = 45000; 
            bool fError = false;
            do
            {
                try
                { 
                    var readbytes = netStream.Read(buffer, offset, remainingBytes);
                    // Zero bytes for a wanted part means the peer closed the connection before the
                    // whole message came; the partial message is discarded as on a timeout.
                    if (readbytes == 0 && remainingBytes > 0)
                    {
                        offset = msgSize;
                        fError = true;
                    }
                    remainingBytes -= readbytes;
                    offset += readbytes;
                }
                catch (IOException e) when (e.InnerException is SocketException socketException && socketException.ErrorCode == 10060)
                {                   
                    // Forcing offset to the full size ends the loop on a receive timeout; the
                    // partly filled buffer is then discarded by returning null.
                    offset = msgSize;
                    fError = true;
                }
            } while (offset < msgSize && remainingBytes > 0);

            return fError ? null : buffer;
        }

        /// <summary>
        /// Receive Server Message.
        /// </summary>
        /// <returns>returns a string</returns>

        private string ReceiveServerMessage()
        {
            byte[] buffer;
            if ((buffer = ReceiveNetworkStream(8)) == null)
                return null;
            // The first four header bytes carry the reply length in network byte order; the
            // remaining four are read but not used here.
            int msgLength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(buffer, 0));
            if ((buffer = ReceiveNetworkStream(msgLength)) == null)
                return null;
            var message = Encoding.ASCII.GetString(buffer);
            // Drops the final byte of the body, the terminator counted in the length. A zero
            // length makes this throw, since the substring would end at -1.
            return message.Substring(0, msgLength - 1);
        }

        /// <summary>
        /// Parse the server message.
        /// </summary>
        /// <param name="serverMessage">Passes the server message.</param>
        /// <returns>returns a GhsReturnValue</returns>
        private GhsReturnValue ParseServerMessage(string serverMessage)
        {
            var returnValue = GhsReturnValue.Nok;

            if (string.IsNullOrEmpty(serverMessage))
                return returnValue;

            // Any reply containing the quoted word error is treated as failed, even if it also
            // holds a result.
            if (serverMessage.Contains("\"error\""))
                return returnValue;

            try
            {
                dynamic jsonParsed = JObject.Parse(serverMessage);

                // An object result carries its own GHSReturnValue field; a plain result is read
                // directly as the code.
                if (serverMessage.Contains("\"result\":{"))
                    return (GhsReturnValue)jsonParsed.result.GHSReturnValue;

                if (serverMessage.Contains("\"result\":"))
                    return (GhsReturnValue)jsonParsed.result;

                return GhsReturnValue.Nok;
            }
            catch
            {
                return GhsReturnValue.Nok;
            }
        }

        #region IDisposable members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees unmanaged resources
        /// </summary>
        /// <param name="Disposing">
        /// If true, the method has been called directly or indirectly by a user's code.
        /// Managed and unmanaged resources will be disposed.
        /// if false, the method has been called by the runtime from inside the finalizer and managed resources has allready been collected, only unmanaged resources will be disposed.
        /// </param>
        protected virtual void Dispose(bool Disposing)
        {
            if (m_bDisposed)
                return;

            // Only an explicit Dispose releases anything; the finalizer path does nothing because
            // no unmanaged resources are held.
            if (Disposing)
            {
                // Free managed objects / resources
                if (m_FieldBusConnection != null)
                {
                    m_FieldBusConnection.Dispose();
                    m_FieldBusConnection = null;
                }

                m_TcpClientSocket.Dispose();
                m_TcpClientSocket = null;

                // The disposed flag is set only on the managed path, so a later explicit call
                // still releases the connections.
                m_bDisposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Gets the start of data recording method.
        /// </summary>
        /// <param name="startDataRecording">The start of data recording method.</param>
        /// <returns>The GhsReturnValue of the request.</returns>
        public GhsReturnValue GetStartDataRecording(out GhsStartDataRecording startDataRecording)
        {
            const string jsonrpc = "2.0";
            const string method = "GetStartDataRecordingMethod";
            var clientMessage = new ClientMessage(jsonrpc, method, ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams()
            };

            var serverMessage = CreateSendAndReceiveMsg(clientMessage);

            var returnValue = ParseServerMessage(serverMessage);

            if (returnValue == GhsReturnValue.Ok)
            {
                dynamic jsonParsed = JObject.Parse(serverMessage);
                startDataRecording = jsonParsed.result.StartMethod;

                return jsonParsed.result.GHSReturnValue;
            }

            // On failure OnStartOfAcquisition is returned as a default, not a value read from the
            // device.
            startDataRecording = GhsStartDataRecording.OnStartOfAcquisition;
            return returnValue;
        }
    }
}
