using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Order values are the protobuf field numbers; changing them breaks decoding of service
	/// errors.
	/// </summary>
	[DataContract]
	[Serializable]
	public class ErrorDetails
	{
		[DataMember(Order = 1)]
		public string Title { get; set; }

		[DataMember(Order = 2)]
		public ICollection<string> Errors { get; set; }

		[DataMember(Order = 3)]
		public int? ErrorCode { get; set; }
	}
}
