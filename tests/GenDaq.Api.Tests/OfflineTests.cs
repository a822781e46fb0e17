/*
 * Checks GenDaqApi, GenDaqApiHelper and CircularBuffer with no mainframe: connecting where nothing
 * listens or to a peer that quits mid-reply, loading settings from an absent file, and the ring
 * buffer's counting, overwriting and blocking read. Connect runs on a pool task, so a hang fails
 * an assertion instead of stalling the run.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GenDaq.Api;
using GenDaq.Api.Common;
using Xunit;

namespace GenDaq.Api.Tests
{
    /// <summary>
    /// Tests that need no mainframe.
    /// </summary>
    public class OfflineTests
    {
        [Fact]
        public void ConnectWhereNothingListensThrows()
        {
            // The stand-in mainframe listens on 127.0.0.1 only, so nothing answers on 127.0.0.2.
            using (IGenDaqApi api = new GenDaqApi())
            {
                // ThrowsAny accepts any exception type, so the kind a refused connection raises is
                // not pinned.
                Assert.ThrowsAny<Exception>(() => api.Connect(IPAddress.Parse("127.0.0.2")));
            }
        }

        [Fact]
        public void ConnectToAPeerThatEndsItsReplyEarlyFails()
        {
            // A peer on another loopback address sends half a header, then ends its side.
            IPAddress address = IPAddress.Parse("127.0.0.3");
            var listener = new TcpListener(address, 8006);
            listener.Start();
            try
            {
                // The peer writes four zero bytes, then shuts only its sending side, so Connect
                // meets end of stream while the socket stays open until closed below.
                Task<Socket> peer = Task.Run(() =>
                {
                    Socket socket = listener.AcceptSocket();
                    socket.Send(new byte[4]);
                    socket.Shutdown(SocketShutdown.Send);
                    return socket;
                });
                using (IGenDaqApi api = new GenDaqApi())
                {
                    Task connect = Task.Run(() => api.Connect(address));
                    // If Connect hangs, the ten-second delay wins and Assert.Same fails.
                    Assert.Same(connect, Task.WhenAny(connect, Task.Delay(10000)).Result);
                    // The faulted task wraps the error in an AggregateException; IsType then
                    // demands exactly GhsApiException.
                    Assert.IsType<GhsApiException>(connect.Exception.InnerException);
                }
                peer.Result.Close();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void LoadSettingsFromMissingFileAnswersFalse()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".set");
            Assert.False(GenDaqApiHelper.LoadSettingsFromFile(null, fileName));
        }

        [Fact]
        public void CircularBufferCountsAcrossTheSeamAndOverwritesTheOldest()
        {
            // With capacity 4 at most three items are held: with 3, 4 and 5 queued, writing 6 sets
            // Overrun and drops 3, the oldest.
            var buffer = new CircularBuffer<int>(4);
            for (int i = 1; i <= 3; i++)
                buffer.Write(i);
            Assert.Equal(1, buffer.Read());
            Assert.Equal(2, buffer.Read());
            buffer.Write(4);
            buffer.Write(5);
            // The write index has wrapped behind the read index.
            Assert.Equal(3, buffer.Count);
            Assert.False(buffer.Overrun);

            buffer.Write(6);
            Assert.True(buffer.Overrun);
            Assert.Equal(3, buffer.Count);
            Assert.Equal(new[] { 4, 5, 6 }, new[] { buffer.Read(), buffer.Read(), buffer.Read() });

            // On an empty buffer TryRead answers false with the out value at 0.
            Assert.False(buffer.TryRead(out int item));
            Assert.Equal(0, item);
        }

        [Fact]
        public void CircularBufferReadOnADrainedBufferWaitsForTheNextWrite()
        {
            var buffer = new CircularBuffer<int>(4);
            buffer.Write(1);
            buffer.Write(2);
            Assert.Equal(1, buffer.Read());
            Assert.True(buffer.TryRead(out int item));

            Task<int> read = Task.Run(() => buffer.Read());
            // Read blocks on the drained buffer, so the task is still waiting after 200 ms.
            Assert.False(read.Wait(200));
            buffer.Write(3);
            Assert.True(read.Wait(5000));
            Assert.Equal(3, read.Result);
        }
    }
}
