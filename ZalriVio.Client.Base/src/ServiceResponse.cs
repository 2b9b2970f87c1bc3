using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Status and headers of a finished call; the body is not kept.
	/// </summary>
	public class ServiceResponse
	{
		public HttpStatusCode StatusCode { get; }

		public HttpResponseHeaders Headers { get; }

		public HttpContentHeaders ContentHeaders { get; }

		/// <summary>
		/// Null when the reply has no correlation header.
		/// </summary>
		public string CorrelationId => Headers.GetCorrelationId();

		public ServiceResponse(HttpResponseMessage httpResponseMessage)
		{
			StatusCode = httpResponseMessage.StatusCode;
			Headers = httpResponseMessage.Headers;
			// Header objects are kept after the response is disposed, so read them, not the
			// content.
			ContentHeaders = httpResponseMessage.Content?.Headers;
		}
	}

	public class ServiceResponse<TData> : ServiceResponse
	{
		public TData Data { get; }

		public ServiceResponse(HttpResponseMessage httpResponseMessage) : base(httpResponseMessage)
		{
		}

		public ServiceResponse(HttpResponseMessage httpResponseMessage, TData data) : this(httpResponseMessage)
		{
			Data = data;
		}
	}
}
