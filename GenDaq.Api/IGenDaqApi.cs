/*
 * Declares how connections are opened to an IP address, optionally with receive and send timeouts,
 * and later handed back to Disconnect.
 */
using System;
using GenDaq.Api.Enums;
using System.Net;

namespace GenDaq.Api
{
    public interface IGenDaqApi : IDisposable
    {
        IGenDaqApiConnection Connect(IPAddress endPoint);
        IGenDaqApiConnection Connect(IPAddress endPoint, TimeSpan recvTimeout, TimeSpan sendTimeout);
        bool Disconnect(IGenDaqApiConnection genDaqApiConnection);
        int ClientApiVersion { get; }
    }
}
