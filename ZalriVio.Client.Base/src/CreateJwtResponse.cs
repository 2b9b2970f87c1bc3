using System.Runtime.Serialization;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// JSON reply of the token service; only "token" is read.
	/// </summary>
	[DataContract]
	public class CreateJwtResponse
	{
		[DataMember(Name = "token")]
		public string Token { get; set; }
	}
}
