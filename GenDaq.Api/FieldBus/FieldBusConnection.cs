/*
 * Blocking TCP reader for field bus samples, which connects as soon as it is constructed. Each
 * ReceiveFieldBusData call reads exactly one fixed-size message: an 8-byte timestamp followed by
 * one 4-byte float per formula. It returns null when the message cannot be read in full, which
 * means the connection is no longer usable.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace GenDaq.Api.FieldBus
{
	internal class FieldBusConnection: IDisposable
	{
        private readonly TcpClient m_TcpClientSocket;
		private bool m_bDisposed;
		private const int c_nTimestampBytes = 8;
		private const int MAXMEMSIZE = 10000000;
		
		public FieldBusConnection(string ipAddress, int nPort, TimeSpan recvTimeout, TimeSpan sendTimeout)
		{
			// Both timeouts are converted to whole milliseconds. ReceiveNetworkStream later
			// replaces the receive value.
			m_TcpClientSocket = new TcpClient {Client = {SendTimeout = Convert.ToInt32(sendTimeout.TotalMilliseconds), ReceiveTimeout = Convert.ToInt32(recvTimeout.TotalMilliseconds)}};
			m_TcpClientSocket.Connect(ipAddress, nPort);
		}

        ~FieldBusConnection()
        {
			Dispose(false);
        }

		public FieldBusData? ReceiveFieldBusData(int nFormulaCount)
		{
			// The message size is 8 header bytes plus 4 bytes per formula; for example, 3 formulas
			// give 8 + 12 = 20 bytes.
			var nMsgByteSize = c_nTimestampBytes + (nFormulaCount * 4);

			var rgbBufferResponse = ReceiveNetworkStream(nMsgByteSize);

			if (rgbBufferResponse == null)
				return null;
			
			// The timestamp and the values are decoded in the machine's own byte order. Value i
			// starts at byte 8 + 4i, so value 2 starts at byte 16.
			var dblTimestamp = BitConverter.ToDouble(rgbBufferResponse, 0);
			var rgFormulaValue = new float[nFormulaCount];

			for (var i = 0; i < nFormulaCount; i++) 
			{
				rgFormulaValue[i] = BitConverter.ToSingle(rgbBufferResponse, c_nTimestampBytes + (i * 4));
			}

			return new FieldBusData { timestamp = dblTimestamp, values = rgFormulaValue };
		}

		public static float NetworkToHostOrder(int network)
		{
			var bytes = BitConverter.GetBytes(network);

			if (BitConverter.IsLittleEndian)
				Array.Reverse(bytes);

			return BitConverter.ToSingle(bytes, 0);
		}

		public static double NetworkToHostOrder(long network)
		{
			var bytes = BitConverter.GetBytes(network);

			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			
			return BitConverter.ToDouble(bytes, 0);
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// The socket is released and the flag is set only on the Dispose() path; when the
		/// finalizer calls this method, it does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (m_bDisposed)
				return;

			if (disposing)
			{
				m_TcpClientSocket.Dispose();
				m_bDisposed = true;
			}
		}

		private byte[] ReceiveNetworkStream(int msgSize)
		{
			var networkStream = m_TcpClientSocket.GetStream(); //networkStream is owned by parent TcpClient Object
			byte[] readBytes;

			if (msgSize > MAXMEMSIZE || msgSize < 0) //return an empty buffer to reset the connection if we receive a request for an abnormal amount of data.
			{
				return null;
			}

			readBytes = new byte[msgSize];
			int sizeRead = 0;
			int sizeToReceive = msgSize;
			// The receive timeout is forced to 5000 ms on every read, overriding the constructor's
			// recvTimeout.
			m_TcpClientSocket.Client.ReceiveTimeout = 5000;
			bool bTimedOut = false;

			do
			{
				try
				{
					// Read can return fewer bytes than requested, so the loop advances the offset
					// and keeps reading until the whole message has arrived.
					int read = networkStream.Read(readBytes, sizeRead, sizeToReceive); // readBytes is the databyte array you are receiving. 
					if (read == 0)
					{
						bTimedOut = true; //remote side closed the connection, it is no longer usable.
						break;
					}
					sizeToReceive -= read;
					sizeRead += read;
				}
				catch (IOException e)
				{
					// Setting sizeRead to msgSize ends the loop. A socket timeout (10060) makes
					// the method return null and discard any partial data, while any other IO
					// error is rethrown.
					sizeRead = msgSize; //reset the connection if we timeout during a read, this means connection is no longer usable.
					bTimedOut = true;
					if (e.InnerException is SocketException se && se.ErrorCode == 10060)
					{
						// do not leak an exception on timeout
					}
					else
					{
						throw;
					}
				}
			} while (sizeRead < msgSize && sizeToReceive > 0);

			if (!bTimedOut)
			{
				return readBytes;
			}

			return null;

		}
	}
}
