using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ZalriVio.Client.Base
{
	internal static class HttpClientUtils
	{
		/// <summary>
		/// Written on every request and read back from replies.
		/// </summary>
		internal const string CorrelationIdHeaderName = "X-Correlation-ID";

		public static HttpClient CreateHttpClient(System.Uri serviceUrl, IWebProxy proxy, bool useProxy, bool checkCertificateRevocationList)
		{
			var handler = new HttpClientHandler
			{
				AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip,
				Proxy = proxy,
				UseProxy = useProxy,
				AllowAutoRedirect = false,
				CheckCertificateRevocationList = checkCertificateRevocationList
            };

			return new HttpClient(handler, true)
			{
				BaseAddress = serviceUrl
			};
		}

		public static void ConfigureClient(this HttpClient httpClient)
		{
			// Every request closes its connection, so no connection is reused between calls.
			httpClient.DefaultRequestHeaders.ConnectionClose = true;

			// Protobuf and JSON are both accepted, matching the two formats the response parser
			// reads.
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeConstants.Protobuf));
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeConstants.Json));
		}

		public static string GetCorrelationId(this HttpResponseHeaders headers)
		{
			return headers.TryGetValues(CorrelationIdHeaderName, out var headerValues)
				? headerValues.LastOrDefault()
				: null;
		}
	}
}
