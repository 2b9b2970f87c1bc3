using System;
using System.Net;
using System.Net.Http.Headers;

namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Thrown for failed statuses and transport errors; StatusCode is null when no response
	/// arrived.
	/// </summary>
	public class BaseProtobufClientException : Exception
	{
		public HttpStatusCode? StatusCode { get; }
		public string CorrelationId { get; }
		public ErrorDetails ErrorDetails { get; }
		public HttpResponseHeaders ResponseHeaders { get; }

		public BaseProtobufClientException()
		{
		}

		public BaseProtobufClientException(string message) : base(message)
		{
		}

		public BaseProtobufClientException(string message, Exception e) : base(message, e)
		{
		}

		public BaseProtobufClientException(string correlationId, string message, Exception e) : base(message, e)
		{
			CorrelationId = correlationId;
		}

		public BaseProtobufClientException(HttpStatusCode statusCode, string correlationId)
		{
			StatusCode = statusCode;
			CorrelationId = correlationId;
		}

		public BaseProtobufClientException(HttpStatusCode statusCode, string correlationId, string message) : base(message)
		{
			StatusCode = statusCode;
			CorrelationId = correlationId;
		}

		public BaseProtobufClientException(HttpStatusCode statusCode, string correlationId, string message, Exception e) : base(message, e)
		{
			StatusCode = statusCode;
			CorrelationId = correlationId;
		}

		public BaseProtobufClientException(HttpStatusCode statusCode, string correlationId, string message, ErrorDetails errorDetails) :
			this(statusCode, correlationId, message)
		{
			ErrorDetails = errorDetails;
		}

		/// <summary>
		/// Internal so that only this library attaches the raw response headers.
		/// </summary>
		internal BaseProtobufClientException(HttpStatusCode statusCode, string correlationId, string message, ErrorDetails errorDetails, HttpResponseHeaders responseHeaders) :
			this(statusCode, correlationId, message, errorDetails)
		{
			ResponseHeaders = responseHeaders;
		}

		/// <summary>
		/// Copy constructor; InnerException and the stack trace are not carried over.
		/// </summary>
		public BaseProtobufClientException(BaseProtobufClientException e) : this(e.Message)
		{
			StatusCode = e.StatusCode;
			CorrelationId = e.CorrelationId;
			ErrorDetails = e.ErrorDetails;
			ResponseHeaders = e.ResponseHeaders;
		}
	}
}
