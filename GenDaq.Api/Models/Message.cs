/*
 * Base JSON-RPC envelope that holds the protocol version string and the request id.
 */
using System.Runtime.Serialization;

namespace GenDaq.Api.Models
{		
	[DataContract]
	public class Message
	{
		[DataMember(Name = "jsonrpc", Order = 0)]
		public string JsonRpc { get; set; }

		[DataMember(Name = "id", Order = 4)]
		public int Id { get; set; }
	}
}
