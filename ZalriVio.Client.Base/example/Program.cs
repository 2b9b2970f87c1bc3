using System.Runtime.Serialization;
using ZalriVio.Client.Base;

namespace ClientExample
{
	/// <summary>
	/// Example caller: takes a token from the token service, then calls one API method of the
	/// service at the URL given on the command line.
	/// Usage: ClientExample &lt;service url&gt; &lt;organization id&gt;
	/// </summary>
	public static class Program
	{
		public static async Task Main(string[] args)
		{
			var serviceUrl = new Uri(args[0]);
			var organizationId = Guid.Parse(args[1]);

			using var jwtClient = new CreateJwtClient(serviceUrl, "client-example");
			using var client = new DeviceClient(serviceUrl)
			{
				Jwt = await jwtClient.CreateJwt(organizationId.ToString("D"), TimeSpan.FromMinutes(5)),
				OrganizationId = organizationId,
				CallerId = "client-example",
			};

			var response = await client.GetDeviceAsync(new DeviceRequest { DeviceName = Environment.MachineName });
			Console.WriteLine($"{response.StatusCode}: {response.Data?.Description}");
		}
	}

	/// <summary>
	/// A client of one service method, api/device/get, which takes and returns protobuf.
	/// </summary>
	public class DeviceClient : BaseProtobufClient
	{
		public DeviceClient(Uri serviceUrl) : base(serviceUrl, useProxy: false)
		{
		}

		public Task<ServiceResponse<DeviceReply>> GetDeviceAsync(DeviceRequest request) =>
			SendApiCallAsync<DeviceRequest, DeviceReply>(request, "api/device/get");
	}

	[DataContract]
	public class DeviceRequest
	{
		[DataMember(Order = 1)]
		public string DeviceName { get; set; }
	}

	[DataContract]
	public class DeviceReply
	{
		[DataMember(Order = 1)]
		public string Description { get; set; }
	}
}
