using System;
using System.Net.Http;

namespace ZalriVio.Client.Base
{
	public class FailedResponseEventArgs : EventArgs
	{
		public HttpResponseMessage Response { get; }
		/// <summary>
		/// Set to true to stop the client from throwing for this response.
		/// </summary>
		public bool IsHandled { get; set; }

		public FailedResponseEventArgs(HttpResponseMessage response)
		{
			Response = response;
		}
	}
}
