/*
 * Implements the request/reply commands of a client that talks to a data acquisition server over
 * one TCP connection on port 8006. Each command builds a ClientMessage tagged "2.0", gives it the
 * next message id, and sends it through CreateSendAndReceiveMsg. The reply string is checked by
 * ParseServerMessage, and only when that yields Ok is the JSON parsed again to read fields under
 * "result". Connect must run first: it creates the socket that all other commands use and sends
 * the client API version. Disconnect closes that socket and resets the message id counter.
 */
using GenDaq.Api.Enums;
using GenDaq.Api.FieldBus;
using GenDaq.Api.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Sockets;

namespace GenDaq.Api
{
    partial class GenDaqClient : IDisposable, IGenDaqClient
    {
        #region Constants and types definition
        /// <summary>
        /// Sent to the server in the Connect request so it can match its API to this client; the
        /// server answers with its own ServerAPIVersion.
        /// </summary>
        private const int CLIENT_API_VERSION = 8;
        private bool m_bDisposed = false;
        private const int MAXMEMSIZE = 10000000;
        /// <summary>
        /// Fixed TCP port that Connect always dials; only the address varies.
        /// </summary>
        const ushort PortNumber = 8006;
        #endregion

        #region Instance variables
        /// <summary>
        /// Replaced on every Connect and closed by Disconnect; null until the first Connect, so
        /// IsConnected reports false before then.
        /// </summary>
        private TcpClient m_TcpClientSocket = null;
        private string m_ipAddress;
        /// <summary>
        /// Pre-incremented before each request, so the first request after construction or after
        /// Disconnect carries id 1, the next 2, and so on.
        /// </summary>
        private int m_iMessageId;
        private int m_nFieldBusFormulaCount = 0;
        private FieldBusConnection m_FieldBusConnection = null;
        private FieldBusCircularBuffer m_FieldBusBuffer = null;

        #endregion

        #region Public Properties and Functions

        /// <summary>
        /// Socket.Connected only reflects the state at the last send or receive, so a zero-timeout
        /// poll plus a one-byte peek is used to detect a peer that has closed. Any exception during
        /// the check is reported as false rather than thrown.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    if (m_TcpClientSocket?.Client != null && m_TcpClientSocket.Client.Connected)
                    {
                        /* pear to the documentation of Poll:
                         * When passing SelectMode.SelectRead as a parameter to the Poll method it will return 
                         * -either- true if Socket.Listen(Int32) has been called and a connection is pending;
                         * -or- true if data is available for reading; 
                         * -or- true if the connection has been closed, reset, or terminated; 
                         * otherwise, returns false
                        */

                        // Detect if client disconnected
                        if (m_TcpClientSocket.Client.Poll(0, SelectMode.SelectRead))
                        {
                            byte[] buff = new byte[1];
                            // Peek leaves the byte in the receive buffer, so a later reply read
                            // still sees it; a result of 0 bytes after a readable poll means the
                            // peer closed the connection in an orderly way.
                            if (m_TcpClientSocket.Client.Receive(buff, SocketFlags.Peek) == 0)
                            {
                                // Client disconnected
                                return false;
                            }else
                            {
                                /* 
                                 * Although Receive() return bytes, Poll() could return false, 
                                 * becaouse it not necessirally tell us if ne bytes are available for reading 
                                */
                                return true;
                            }
                        }
                        else
                        {
                            // Poll returned false: no pending data and no close detected, so the
                            // connection is taken as alive.
                            return true;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }


        public GhsReturnValue Connect(string ipAddress, out uint version)
        {
            // Uses the client's ReceiveTimeout and SendTimeout properties as the socket timeouts.
            return Connect(ipAddress, out version, ReceiveTimeout, SendTimeout);
        }

        public GhsReturnValue Connect(string ipAddress, out uint version, TimeSpan recvTimeout, TimeSpan sendTimeout)
        {
            lock (m_oLockObject)
            {
                // A fresh TcpClient replaces any earlier one on every Connect; the previous
                // instance is closed first.
                m_TcpClientSocket?.Close();
                // TotalMilliseconds is a double, and Convert.ToInt32 rounds it, so 2.5 seconds
                // becomes 2500; a span beyond int range throws OverflowException. A value of 0
                // means the socket waits without limit.
                m_TcpClientSocket = new TcpClient()
                {
                    Client = {
                                // These timeout values applie for regular Send/Receive operations, but not for FieldBus
                                SendTimeout = Convert.ToInt32(sendTimeout.TotalMilliseconds),
                                ReceiveTimeout = Convert.ToInt32(recvTimeout.TotalMilliseconds)
                                }
                };
            }
            m_ipAddress = ipAddress;
            // Blocking connect, done outside the lock; a failure here throws SocketException out
            // of Connect instead of returning a GhsReturnValue.
            m_TcpClientSocket.Connect(ipAddress, PortNumber);

            // Every request carries the next value of m_iMessageId as its message id, so ids
            // rise by one per call on this connection.
            var sendMessage = new ClientMessage("2.0", "Connect", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    ClientApiVersion = CLIENT_API_VERSION
                }
            };

            // The handshake is the first message on the new socket and carries CLIENT_API_VERSION
            // in its params.
            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            GhsReturnValue result = ParseServerMessage(recvMessageString);

            if (result == GhsReturnValue.Ok)
            {
                // The raw reply is parsed again as dynamic so result.ServerAPIVersion converts to
                // uint and result.GHSReturnValue converts to the enum. The method returns that
                // inner value, which can differ from the Ok that ParseServerMessage gave.
                dynamic receiveMessageJSon = JObject.Parse(recvMessageString);
                version = receiveMessageJSon.result.ServerAPIVersion;
                return receiveMessageJSon.result.GHSReturnValue;
            }
            // On any non-Ok result the out version is 0, so callers must check the return value
            // before trusting it.
            version = 0;
            return result;
        }

        public GhsReturnValue Disconnect()
        {
            var sendMessage = new ClientMessage("2.0", "Disconnect",  ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);

            // With the counter back at 0, the next Connect sends id 1 again.
            m_iMessageId = 0; // Reset the message ID, because some servers may have different logic
            // The socket is closed before the reply is interpreted, so it is closed whether the
            // server reports success or an error.
            m_TcpClientSocket.Close();
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue GetCurrentAccess(out GhsAccess access)
        {
            var sendMessage = new ClientMessage("2.0", "GetCurrentAccess", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);

            GhsReturnValue result = ParseServerMessage(recvMessageString);
            if (result == GhsReturnValue.Ok)
            {
                dynamic receiveMessageJSon = JObject.Parse(recvMessageString);
                // The access level comes from result.Access via dynamic conversion to GhsAccess.
                access = receiveMessageJSon.result.Access;
                return receiveMessageJSon.result.GHSReturnValue;
            }
            // ReadOnly is the value reported when the request fails.
            access = GhsAccess.ReadOnly;
            return result;
        }

        public GhsReturnValue StartPreview()
        {
            var sendMessage = new ClientMessage("2.0", "StartPreview", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue StopPreview()
        {
            var sendMessage = new ClientMessage("2.0", "StopPreview", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        /// <summary>
        /// Start recording with unsynchonized modules check
        /// </summary>
        /// <returns></returns>
        public GhsReturnValue StartRecording()
        {
            // IgnoreSync 0 asks the server to check that modules are synchronized before
            // recording; StartPaused 0 starts recording at once.
            var sendMessage = new ClientMessage("2.0", "StartRecording", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    IgnoreSync = 0,
                    StartPaused = 0
                }
            };

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        /// <summary>
        /// Start recording ignoring unsynchronized modules.
        /// </summary>
        /// <returns></returns>
        public GhsReturnValue StartRecordingWithoutSyncCheck()
        {
            // Same request as StartRecording except IgnoreSync is 1, so the server skips the
            // module synchronization check.
            var sendMessage = new ClientMessage("2.0", "StartRecording", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    IgnoreSync = 1,
                    StartPaused = 0
                }
            };

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }



        /// <summary>
        /// Start recording in 'paused' state
        /// </summary>
        /// <returns></returns>
        public GhsReturnValue StartRecordingInPause(bool ignoreSync)
        {
            // The server expects integer flags, so true maps to 1 and false to 0.
            int ignoreSyncVal = ignoreSync ? 1 : 0;
            var sendMessage = new ClientMessage("2.0", "StartRecording", ++m_iMessageId)
            {
                MessageParams = new ClientMessageParams
                {
                    IgnoreSync = ignoreSyncVal,
                    StartPaused = 1
                }
            };

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue PauseRecording()
        {
            var sendMessage = new ClientMessage("2.0", "PauseRecording", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue ResumeRecording()
        {
            var sendMessage = new ClientMessage("2.0", "ResumeRecording", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue StopRecording()
        {
            var sendMessage = new ClientMessage("2.0", "StopRecording", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue Trigger()
        {
            var sendMessage = new ClientMessage("2.0", "Trigger", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            return ParseServerMessage(recvMessageString);
        }

        public GhsReturnValue GetAcquisitionState(out GhsAcquisitionState state)
        {
            var sendMessage = new ClientMessage("2.0", "GetAcquisitionState", ++m_iMessageId);

            string recvMessageString = CreateSendAndReceiveMsg(sendMessage);
            GhsReturnValue result = ParseServerMessage(recvMessageString);
            if (result == GhsReturnValue.Ok)
            {
                dynamic receiveMessageJSon = JObject.Parse(recvMessageString);
                // The state is read from result.GHSAcquisitionState and converted to the enum.
                state = receiveMessageJSon.result.GHSAcquisitionState;
                return receiveMessageJSon.result.GHSReturnValue;
            }

            // Reserved is the value reported when the request fails, so callers must check the
            // return value before using the state.
            state = GhsAcquisitionState.Reserved;
            return result;
        }
        #endregion
    }
}
