/*
 * Runs ApiRequestService against a local HttpListener and checks that successful JSON is
 * deserialized and that error statuses become an ApiException carrying the status and details.
 * Each Answer call serves exactly one request, so it is started before the request and awaited
 * after it.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Services;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    public class ApiRequestServiceTests
    {
        /// <summary>Answers each request on 127.0.0.1 with the given status and body.</summary>
        static async Task Answer(HttpListener listener, int status, string body)
        {
            // GetContextAsync waits for the next incoming request, so one call handles one
            // request.
            var context = await listener.GetContextAsync();
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 500 ? "text/html" : "application/json";
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        [Fact]
        public async Task ResponsesAreReadAndErrorsBecomeApiExceptions()
        {
            // Binding a TcpListener to port 0 lets the system choose a free port; the listener is
            // stopped again so HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // useHttps false matches the http prefix the listener serves.
            var api = new ApiRequestService($"127.0.0.1:{port}", 1, true, useHttps: false);

            var answered = Answer(listener, 200, "{\"ExceptionMessage\":\"none\"}");
            Assert.Equal("none", (await api.GetObject<ApiError>("Device/Info")).ExceptionMessage);
            // Awaiting the answer ensures the response is fully written and closed before the next
            // Answer waits for a context.
            await answered;

            // A JSON ApiError keeps its message and field errors.
            answered = Answer(listener, 400, "{\"ExceptionMessage\":\"Invalid\",\"FieldErrors\":{\"Email\":[\"Email is taken\"]}}");
            var error = await Assert.ThrowsAsync<ApiException>(() => api.PostObject<object>("Account/Register", new { Email = "a@b.example" }));
            await answered;
            Assert.Equal(400, error.StatusCode);
            Assert.Equal("Invalid", error.Details.ExceptionMessage);
            Assert.Equal(new[] { "Email is taken" }, error.Details.FieldErrors["Email"]);

            // A body that is no ApiError becomes the message.
            answered = Answer(listener, 500, "<html>down</html>");
            error = await Assert.ThrowsAsync<ApiException>(() => api.GetObject<object>("Product/Details?id=1"));
            await answered;
            Assert.Equal((500, "<html>down</html>"), (error.StatusCode, error.Details.ExceptionMessage));
        }
    }
}
