using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Requests a signed token from the token service by posting JSON to api/jwt/create.
	/// </summary>
	public sealed class CreateJwtClient : IDisposable
	{
		private readonly string consumerName;
		private readonly HttpClient httpClient;

		public CreateJwtClient(Uri jwtServiceUrl, string consumerName)
		{
			this.consumerName = consumerName;
            if (jwtServiceUrl == null)
            {
	            throw new ArgumentNullException(nameof(jwtServiceUrl));
            }

            // Plain HttpClient: default proxy, redirects and no default Accept headers, unlike the
            // service clients.
            httpClient = new HttpClient {BaseAddress = jwtServiceUrl};
		}

		[Obsolete("Use CreateJwt(string, TimeSpan) instead.")]
		public Task<string> CreateJwt(string organizationId, int lifetimeInSec)
		{
			return CreateJwt(organizationId, TimeSpan.FromSeconds(lifetimeInSec));
		}

		public Task<string> CreateJwt(string organizationId, TimeSpan lifeTime)
		{
			return CreateJwt(organizationId, Enumerable.Empty<KeyValuePair<string, string>>(), lifeTime);
		}

		public Task<string> CreateJwt(string organizationId, string purpose, TimeSpan lifeTime)
		{
			return CreateJwt(organizationId, new[] {new KeyValuePair<string, string>("purpose", purpose)}, lifeTime);
		}

		public async Task<string> CreateJwt(string organizationId, IEnumerable<KeyValuePair<string, string>> properties, TimeSpan lifeTime)
		{
			// Duplicate property keys throw. A property named "orgId" also throws on the Add
			// below.
			var jwtData = properties.ToDictionary(x => x.Key, y => (object) y.Value);
			jwtData.Add("orgId", organizationId);

			var createJwtRequest = new CreateJwtRequest
			{
				LifetimeInSec = (int) lifeTime.TotalSeconds,
				Data = jwtData
			};

			return await CreateJwt(createJwtRequest);
		}

		public async Task<string> CreateJwt(CreateJwtRequest data)
		{
			using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, new Uri(httpClient.BaseAddress, "api/jwt/create")))
			{
				// A null consumerName makes Headers.Add throw.
				requestMessage.Headers.Add("consumer", consumerName);

				var requestString = JsonConvert.SerializeObject(data);

				requestMessage.Content = new StringContent(requestString, Encoding.UTF8, MediaTypeConstants.Json);

				var responseMessage = await httpClient.SendAsync(requestMessage);

				using (responseMessage)
				{
					// Failures throw HttpRequestException, not BaseProtobufClientException, and no
					// error details are read.
					responseMessage.EnsureSuccessStatusCode();

					var responseContent = await responseMessage.Content.ReadAsStringAsync();

					var response = JsonConvert.DeserializeObject<CreateJwtResponse>(responseContent);

					// A body of "null" deserializes to null, which throws here.
					return response.Token;
				}
			}
		}

		public void Dispose()
		{
			httpClient?.Dispose();
		}
	}

	[DataContract]
	public class CreateJwtRequest
	{
		[DataMember(Name = "lifetimeInSec")]
		public int LifetimeInSec { get; set; }

		[DataMember(Name = "data")]
		public IDictionary<string, object> Data { get; set; }
	}
}
