using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using Xunit;
using ZalriVio.Client.Base;

namespace AgentTests
{
    /// <summary>
    /// Order gives the protobuf field numbers: Name is 1, Note is 2.
    /// </summary>
    [DataContract]
    public class Probe
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public string Note { get; set; }
    }

    /// <summary>
    /// A service client as a caller derives one, against a loopback HTTP server.
    /// </summary>
    public class ProbeClient : BaseProtobufClient
    {
        public ProbeClient(Uri serviceUrl) : base(serviceUrl, useProxy: false)
        {
        }

        public Task<ServiceResponse<Probe>> Post(Probe request) => SendApiCallAsync<Probe, Probe>(request, "api/probe");

        public Task<ServiceResponse<Probe>> Get(Probe request) => SendApiCallAsync<Probe, Probe>(request, "api/probe", HttpMethod.Get);
    }

    public sealed class ZalriVioClientTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Uri _url;
        /// <summary>
        /// What the loopback server answers to the next request. Tests set it before the call. The
        /// default is 200 with an empty protobuf body.
        /// </summary>
        private (int Status, string ContentType, byte[] Body, string CorrelationId) _reply = (200, "application/x-protobuf", [], null);
        /// <summary>
        /// Holds the last request only. Each test awaits one call before reading it.
        /// </summary>
        private HttpListenerRequest _request;
        private byte[] _requestBody = [];

        public ZalriVioClientTests()
        {
            // A fresh port per test instance, so each test has its own listener.
            _url = new Uri($"http://127.0.0.1:{ExtensionClient.FreePort()}/");
            _listener.Prefixes.Add(_url.ToString());
            _listener.Start();
            // The discarded task serves until Dispose closes the listener.
            _ = Serve();
        }

        public void Dispose() => _listener.Close();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    // Any failure to get a context ends serving, including the one Close causes in
                    // Dispose.
                    return;
                }

                using var body = new MemoryStream();
                // The whole body is read before replying, so _requestBody is complete when the
                // client's await returns.
                await context.Request.InputStream.CopyToAsync(body);
                // Set before the response is sent, so it is in place when the call under test
                // completes.
                _request = context.Request;
                _requestBody = body.ToArray();
                context.Response.StatusCode = _reply.Status;
                context.Response.ContentType = _reply.ContentType;
                if (_reply.CorrelationId != null)
                {
                    context.Response.Headers["X-Correlation-ID"] = _reply.CorrelationId;
                }

                // The body is written after status and headers, which cannot change once writing
                // starts.
                await context.Response.OutputStream.WriteAsync(_reply.Body);
                context.Response.Close();
            }
        }

        private static byte[] Protobuf<T>(T value)
        {
            using var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, value);
            return stream.ToArray();
        }

        [Fact]
        public async Task Post_SendsProtobufWithHeaders_AndReadsProtobufAndJsonReplies()
        {
            Guid organization = Guid.NewGuid();
            using var client = new ProbeClient(_url) { Jwt = "token-1", OrganizationId = organization, CallerId = "caller-1", CompressRequests = true };
            _reply = (200, "application/x-protobuf", Protobuf(new Probe { Name = "from protobuf" }), null);

            ServiceResponse<Probe> response = await client.Post(new Probe { Name = "question" });

            Assert.Equal("from protobuf", response.Data.Name);
            Assert.Equal("POST", _request.HttpMethod);
            Assert.Equal("/api/probe", _request.Url!.AbsolutePath);
            Assert.Equal("application/x-protobuf", _request.ContentType);
            // With CompressRequests on, the body is gzipped. It is decompressed below before being
            // parsed as protobuf.
            Assert.Equal("gzip", _request.Headers["Content-Encoding"]);
            Assert.Equal("Bearer token-1", _request.Headers["Authorization"]);
            Assert.Equal(organization.ToString("D"), _request.Headers["X-Organization-Id"]);
            Assert.Equal("caller-1", _request.Headers["X-Caller-Id"]);
            // The test sets no correlation id, so the client makes up a GUID.
            Assert.True(Guid.TryParse(_request.Headers["X-Correlation-ID"], out _));
            using (var gzip = new GZipStream(new MemoryStream(_requestBody), CompressionMode.Decompress))
            {
                Assert.Equal("question", ProtoBuf.Serializer.Deserialize<Probe>(gzip).Name);
            }

            // With compression off, the raw body is protobuf, and a JSON reply is still read
            // because of its content type.
            client.CompressRequests = false;
            _reply = (200, "application/json", Encoding.UTF8.GetBytes("""{"Name":"from json"}"""), null);
            Assert.Equal("from json", (await client.Post(new Probe { Name = "plain" })).Data.Name);
            Assert.Equal("plain", ProtoBuf.Serializer.Deserialize<Probe>(new MemoryStream(_requestBody)).Name);
        }

        [Fact]
        public async Task Get_SendsPropertiesAsQueryParameters_LeavingNullsOut()
        {
            using var client = new ProbeClient(_url);
            _reply = (200, "application/x-protobuf", Protobuf(new Probe { Name = "answer" }), null);

            ServiceResponse<Probe> response = await client.Get(new Probe { Name = "a b" });

            Assert.Equal("answer", response.Data.Name);
            Assert.Equal("GET", _request.HttpMethod);
            Assert.Equal("a b", _request.QueryString["Name"]);
            // The null Note is left out of the query string entirely.
            Assert.DoesNotContain("Note", _request.QueryString.AllKeys);
        }

        [Fact]
        public async Task FailedStatus_ThrowsWithDetails_UnlessAHandlerTakesIt()
        {
            using var client = new ProbeClient(_url);
            // A protobuf ErrorDetails body plus a correlation header feed the exception's details.
            _reply = (409, "application/x-protobuf", Protobuf(new ErrorDetails { Title = "conflict", ErrorCode = 7 }), "c0ffee00-0000-0000-0000-000000000001");

            var failure = await Assert.ThrowsAsync<BaseProtobufClientException>(() => client.Post(new Probe()));
            Assert.Equal(HttpStatusCode.Conflict, failure.StatusCode);
            Assert.Equal("c0ffee00-0000-0000-0000-000000000001", failure.CorrelationId);
            Assert.Equal("conflict", failure.ErrorDetails.Title);
            Assert.Equal(7, failure.ErrorDetails.ErrorCode);

            // Once a handler sets IsHandled, the failure returns a response with the status and
            // null Data instead of throwing.
            client.OnFailedResponse += (sender, args) => args.IsHandled = true;
            ServiceResponse<Probe> handled = await client.Post(new Probe());
            Assert.Equal(HttpStatusCode.Conflict, handled.StatusCode);
            Assert.Null(handled.Data);
        }

        [Fact]
        public async Task OkWithAnotherContentType_IsNotSupported()
        {
            using var client = new ProbeClient(_url);
            _reply = (200, "text/plain", Encoding.UTF8.GetBytes("hello"), null);
            // A 200 reply that is neither protobuf nor JSON throws NotSupportedException.
            await Assert.ThrowsAsync<NotSupportedException>(() => client.Post(new Probe()));
        }

        [Fact]
        public async Task CreateJwt_PostsItsDataAsJson_AndAnswersTheToken()
        {
            using var client = new CreateJwtClient(_url, "consumer-1");
            _reply = (200, "application/json", Encoding.UTF8.GetBytes("""{"token":"jwt-1"}"""), null);

            Assert.Equal("jwt-1", await client.CreateJwt("org-1", "upload", TimeSpan.FromMinutes(2)));
            Assert.Equal("/api/jwt/create", _request.Url!.AbsolutePath);
            Assert.Equal("consumer-1", _request.Headers["consumer"]);
            // Two minutes becomes lifetimeInSec 120, and purpose precedes orgId in data.
            Assert.Equal("""{"lifetimeInSec":120,"data":{"purpose":"upload","orgId":"org-1"}}""", Encoding.UTF8.GetString(_requestBody));

            _reply = (500, "application/json", [], null);
            // A 500 from this client throws HttpRequestException, not BaseProtobufClientException.
            // This overload takes no purpose.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.CreateJwt("org-1", TimeSpan.FromMinutes(2)));
        }
    }
}
