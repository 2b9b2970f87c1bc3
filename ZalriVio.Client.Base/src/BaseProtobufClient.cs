using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Newtonsoft.Json;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Base for service clients: sends protobuf bodies or query strings, reads protobuf or JSON
	/// replies, and adds auth, organization, caller and correlation headers to every call.
	/// </summary>
	public class BaseProtobufClient : IDisposable
	{
		private const string AcceptEncodingHeaderName = "Accept-Encoding";
		private const string ContentEncodingHeaderName = "Content-Encoding";
		private const string OrganizationIdHeaderName = "X-Organization-Id";
		private const string CallerIdHeaderName = "X-Caller-Id";
		private const string CallerUserNameHeader = "X-Caller-UserName";

		private const string GZipEncoding = "gzip";
		private readonly HttpClient httpClient;

		/// <summary>
		/// The base address is checked non-null in the HttpClient constructor, so every method path
		/// resolves against it.
		/// </summary>
		public Uri ServiceUri => httpClient.BaseAddress;
		public string Jwt { get; set; }
		public bool CompressRequests { get; set; }
		public bool CompressResponses { get; set; }

		public TimeSpan Timeout
		{
			get => httpClient.Timeout;
			set => httpClient.Timeout = value;
		}

		public Guid? OrganizationId { get; set; }
		public string CallerId { get; set; }
		public string CallerUserName { get; set; }

		public BaseProtobufClient(string serviceUrl, IWebProxy proxy = null) :
			this(new Uri(serviceUrl), proxy)
		{
		}

		public BaseProtobufClient(Uri serviceUrl, IWebProxy proxy = null) :
			this(HttpClientUtils.CreateHttpClient(serviceUrl, proxy, useProxy: true,
				checkCertificateRevocationList: true))
		{
		}

		public BaseProtobufClient(Uri serviceUrl, bool useProxy) :
			this(HttpClientUtils.CreateHttpClient(serviceUrl, proxy: null, useProxy,
				checkCertificateRevocationList: true))
		{
		}

		/// <summary>
		/// The client is owned from here on: Dispose disposes it. ConfigureClient adds to its
		/// default headers, so a shared instance is changed too.
		/// </summary>
		public BaseProtobufClient(HttpClient httpClient)
		{
			this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));

			if (httpClient.BaseAddress == null)
			{
				throw new ArgumentException("Property `BaseAddress` cannot be null.", nameof(httpClient));
			}

			HttpClientUtils.ConfigureClient(this.httpClient);
		}

		/// <summary>
		/// For derived clients only: no proxy and no certificate revocation check.
		/// </summary>
		protected BaseProtobufClient(Uri serviceUrl) :
			this(HttpClientUtils.CreateHttpClient(serviceUrl, proxy: null, useProxy: false,
				checkCertificateRevocationList: false))
		{
		}

		protected async Task<ServiceResponse<TResp>> SendApiCallAsync<TReq, TResp>(TReq request, string apiMethod, HttpMethod method = null, Guid? correlationId = null, CancellationToken cancellationToken = default)
			where TResp : class
		{
			return await SendApiCallAsync<TReq, TResp>(request, apiMethod, method, correlationId, headers: null, cancellationToken).ConfigureAwait(false);
		}

		protected async Task<ServiceResponse<TResp>> SendApiCallAsync<TReq, TResp>(TReq request, string apiMethod, HttpMethod method, Guid? correlationId, IReadOnlyDictionary<string, string> headers, CancellationToken cancellationToken)
				where TResp : class
		{
			var resp = await GetHttpResponseMessage(request, apiMethod, method, correlationId, headers, cancellationToken).ConfigureAwait(false);

			using (resp)
			{
				return await ProcessResponse<TResp>(resp).ConfigureAwait(false);
			}
		}

		protected async Task<ServiceResponse> SendApiCallAsync<TReq>(TReq request, string apiMethod, HttpMethod method = null, Guid? correlationId = null, CancellationToken cancellationToken = default)
		{
			return await SendApiCallAsync<TReq>(request, apiMethod, method, correlationId, headers: null, cancellationToken).ConfigureAwait(false);
		}

		protected async Task<ServiceResponse> SendApiCallAsync<TReq>(TReq request, string apiMethod, HttpMethod method, Guid? correlationId, IReadOnlyDictionary<string, string> headers, CancellationToken cancellationToken)
		{
			var resp = await GetHttpResponseMessage(request, apiMethod, method, correlationId, headers, cancellationToken).ConfigureAwait(false);

			using (resp)
			{
				return await ProcessResponse(resp).ConfigureAwait(false);
			}
		}

		protected async Task<ServiceResponse<TResp>> SendApiCallAsync<TResp>(string apiMethod, Guid? correlationId = null, CancellationToken cancellationToken = default)
			where TResp : class
		{
			return await SendApiCallAsync<TResp>(apiMethod, correlationId, headers: null, cancellationToken).ConfigureAwait(false);
		}

		protected async Task<ServiceResponse<TResp>> SendApiCallAsync<TResp>(string apiMethod, Guid? correlationId, IReadOnlyDictionary<string, string> headers, CancellationToken cancellationToken)
				where TResp : class
		{
			// GET with no request object, so only the base method URI is used.
			var resp = await GetHttpResponseMessage<object>(request: null, apiMethod, HttpMethod.Get, correlationId, headers, cancellationToken).ConfigureAwait(false);

			using (resp)
			{
				return await ProcessResponse<TResp>(resp).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Failed statuses either throw or pass through when a handler marks them handled; in that
		/// case, and for any non-200 success, Data stays null.
		/// </summary>
		private async Task<ServiceResponse<TResp>> ProcessResponse<TResp>(HttpResponseMessage response)
				where TResp : class
		{
			await EnsureResponseIsSuccessful(response).ConfigureAwait(false);

			TResp data = null;

			// Only 200 is read; 204 and other 2xx codes return with no body parsed.
			if (response.StatusCode == HttpStatusCode.OK)
			{
				using (var contentStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
				{
					var contentType = response.Content.Headers?.ContentType?.MediaType;
					if (string.Equals(contentType, MediaTypeConstants.Protobuf, StringComparison.OrdinalIgnoreCase))
					{
						data = Serializer.Deserialize<TResp>(contentStream);
					}
					else if (string.Equals(contentType, MediaTypeConstants.Json, StringComparison.OrdinalIgnoreCase))
					{
						using (var streamReader = new StreamReader(contentStream))
						{
							using (var jsonTextReader = new JsonTextReader(streamReader))
							{
								var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
								data =  jsonSerializer.Deserialize<TResp>(jsonTextReader);
							}
						}
					}
					else
					{
						// A 200 reply with no content type also lands here, because a null media
						// type matches neither branch.
						throw new NotSupportedException("Response content type is not supported: '" + contentType + "'");
					}
				}
			}

			return new ServiceResponse<TResp>(response, data);
		}

		private async Task<ServiceResponse> ProcessResponse(HttpResponseMessage response)
		{
			await EnsureResponseIsSuccessful(response).ConfigureAwait(false);

			return new ServiceResponse(response);
		}

		private async Task EnsureResponseIsSuccessful(HttpResponseMessage response)
		{
			// A handled failure returns normally, so callers get a ServiceResponse with an error
			// status instead of an exception.
			if (!response.IsSuccessStatusCode && !HandleFailedResponse(response))
			{
				throw await CreateBaseProtobufClientException(response).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Handlers run in subscription order on the same event args, so the last one to set
		/// IsHandled decides.
		/// </summary>
		private bool HandleFailedResponse(HttpResponseMessage response)
		{
			if (OnFailedResponse == null)
			{
				return false;
			}

			var eventArgs = new FailedResponseEventArgs(response);
			OnFailedResponse.Invoke(this, eventArgs);

			return eventArgs.IsHandled;
		}

		private static async Task<BaseProtobufClientException> CreateBaseProtobufClientException(HttpResponseMessage response)
		{
			var correlationId = response.Headers.GetCorrelationId();
			var errorDetails = await ReadErrorDetails(response).ConfigureAwait(false);

			// Title falls back to a fixed text when the body was not readable error details.
			return new BaseProtobufClientException(
				response.StatusCode, 
				correlationId,
				errorDetails?.Title ?? "Response handling error", 
				errorDetails,
				response.Headers);
		}

		/// <summary>
		/// Any read or parse failure yields null, so a broken error body never hides the status
		/// code in the thrown exception.
		/// </summary>
		private static async Task<ErrorDetails> ReadErrorDetails(HttpResponseMessage response)
		{
			try
			{
				using (var serializedContent = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
				{
					return ProtoBuf.Serializer.Deserialize<ErrorDetails>(serializedContent);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		public event EventHandler<FailedResponseEventArgs> OnFailedResponse;

		private async Task<HttpResponseMessage> GetHttpResponseMessage<TReq>(TReq request, string apiMethod, HttpMethod method, Guid? correlationId, IReadOnlyDictionary<string, string> headers, CancellationToken cancellationToken)
		{
			// Null and Guid.Empty both count as absent, so each call always sends a non-empty
			// correlation id.
			correlationId = (correlationId == null || correlationId == Guid.Empty)
				? Guid.NewGuid()
				: correlationId;

			// The caller's dictionary is copied, and the correlation id written after it overrides
			// any caller value for that key.
			var requestHeaders = headers?.ToDictionary(k => k.Key, v => v.Value) ?? new Dictionary<string, string>();
			requestHeaders[HttpClientUtils.CorrelationIdHeaderName] = correlationId.Value.ToString("D");

			// Only GET builds a query string; a null method or any other verb is sent as POST with
			// a protobuf body.
			var httpRequestMessage = method == HttpMethod.Get 
				? CreateGetHttpMessage(request, apiMethod, requestHeaders) 
				: CreatePostHttpMessage(request, apiMethod, requestHeaders);

			// Disposing the request after SendAsync returns is fine because the response is
			// buffered separately from the request content.
			using (httpRequestMessage)
			{
				try
				{
					return await httpClient.SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
				}
				catch (OperationCanceledException e)
				{
					// Timeouts surface here too, since HttpClient reports them as cancellation.
					throw new BaseProtobufClientException(correlationId.ToString(), e.Message, e);
				}
				catch (HttpRequestException e)
				{
					throw new BaseProtobufClientException(correlationId.ToString(), "HTTP request error", e);
				}
			}
		}

		private HttpRequestMessage CreateGetHttpMessage<TReq>(TReq request, string apiMethod, IReadOnlyDictionary<string, string> headers)
		{
			var uri = GetApiMethodUri(apiMethod);

			if (request != null)
			{
				// Public properties of the request become query parameters; null properties are
				// left out.
				uri = uri.OriginalString.SetQueryParams(request, Flurl.NullValueHandling.Remove).ToUri();
			}

			return CreateHttpRequestMessage(HttpMethod.Get, uri, headers);
		}

		private HttpRequestMessage CreatePostHttpMessage<TReq>(TReq request, string apiMethod, IReadOnlyDictionary<string, string> headers)
		{
			using (var stream = new MemoryStream())
			{
				Serializer.Serialize(stream, request);

				var data = stream.ToArray();

				// Compression is applied to the bytes before the Content-Encoding header is set,
				// and both use the same flag so the two stay consistent.
				if (CompressRequests)
				{
					data = CompressData(data);
				}

				var content = new ByteArrayContent(data);

				content.Headers.ContentType = 
					new MediaTypeHeaderValue(MediaTypeConstants.Protobuf);

				if (CompressRequests)
				{
					content.Headers.Add(
						ContentEncodingHeaderName, 
						GZipEncoding);
				}

				var req = CreateHttpRequestMessage(HttpMethod.Post, GetApiMethodUri(apiMethod), headers);

				req.Content = content;

				return req;
			}
		}

		private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, Uri requestUri, IReadOnlyDictionary<string, string> headers)
		{
			var req = new HttpRequestMessage(method, requestUri);

			// The Bearer header is skipped when Jwt is null or empty, so the call goes out
			// unauthenticated.
			if (!string.IsNullOrEmpty(Jwt))
			{
				req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Jwt);
			}

			if (CompressResponses)
			{
				AddHeader(req, AcceptEncodingHeaderName,  GZipEncoding);
			}

			// Null or empty values are skipped by AddHeader, so unset properties send no header.
			AddHeader(req, OrganizationIdHeaderName, OrganizationId?.ToString("D"));
			AddHeader(req, CallerIdHeaderName, CallerId);
			AddHeader(req,  CallerUserNameHeader, CallerUserName);
			// Caller headers come last and are added, not replaced; a name already set above gets
			// a second value or throws.
			AddHeaders(req, headers);

			return req;
		}

		private static void AddHeader(HttpRequestMessage request, string name, string value)
		{
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value))
			{
				return;
			}

			// Headers.Add validates the name, so content headers such as Content-Type throw here.
			request.Headers.Add(name, value);
		}

		private static void AddHeaders(HttpRequestMessage request, IReadOnlyDictionary<string, string> headers)
		{
			foreach (var header in headers)
			{
				AddHeader(request, header.Key, header.Value);
			}
		}

		private static byte[] CompressData(byte[] data)
		{
			using (var outputStream = new MemoryStream())
			{
				using (var gzipStream = new GZipStream(outputStream, CompressionMode.Compress))
				{
					gzipStream.Write(data, 0, data.Length);
					// Closing flushes the gzip footer; reading the buffer before that gives a
					// truncated stream. MemoryStream.ToArray still works after close.
					gzipStream.Close();

					return outputStream.ToArray();
				}
			}
		}

		private Uri GetApiMethodUri(string apiMethod)
		{
			// Relative resolution: without a trailing slash on the base path its last segment is
			// replaced by apiMethod.
			return new Uri(ServiceUri, apiMethod);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				httpClient?.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
