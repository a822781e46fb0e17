/*
 * Builds an outgoing JSON-RPC request from a method name, a request id and an optional parameter
 * object. ClientPacketHeader is a separate two-int header whose fields are stored in network byte
 * order.
 */
using System.Net;
using System.Runtime.Serialization;
using GenDaq.Api.Enums;

namespace GenDaq.Api.Models
{ 
	[DataContract]
	public class ClientMessage : Message
	{
		[DataMember(Name = "method", Order = 1)]
		public string Method { get; set; }

		[DataMember(Name = "params", Order = 2)]
		public ClientMessageParams MessageParams { get; set; }

		public ClientMessage(string jsonrpc, string method, int id)
		{
			JsonRpc = jsonrpc;
			Method = method;
			Id = id;
		}
    }

	public struct ClientPacketHeader
	{
		private int _length;
		private int _packetType;

		public ClientPacketHeader(int length, int packetType)
		{
			// Both fields are converted to big-endian at construction, so the struct's raw bytes
			// are already in network order and must not be converted again.
			_length = IPAddress.HostToNetworkOrder(length);
			_packetType = IPAddress.HostToNetworkOrder(packetType);
		}
	}
}
