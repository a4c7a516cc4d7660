/*
 * Checks FTSDMClient.SetStripUse against a local HttpListener that answers a 400 and then a 200.
 * The server task serves exactly two requests in that order and records their paths. A 400 whose
 * JSON body has a Message gives that text, a 200 gives null, and each request goes to
 * /qi/{bout}/{strip}.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace StripView.Tests
{
    public class FTSDMClientTests
    {
        [Fact]
        public async Task SetStripUseReturnsTheMessageOfA400AndNullOf200()
        {
            AppState state = AppState.Load(System.IO.Path.GetTempPath(), 9);
            state.FTSDMHost = "127.0.0.1";
            state.FTSDMStrip = "7";
            var paths = new List<string>();
            var listener = new HttpListener();
            // The client gets only the host and strip from state, so this fixed port has to be the
            // one it connects to.
            listener.Prefixes.Add("http://127.0.0.1:50712/");
            listener.Start();
            try
            {
                Task server = Task.Run(() =>
                {
                    foreach (int status in new[] { 400, 200 })
                    {
                        // GetContext blocks until the next request arrives, so the first
                        // SetStripUse call gets the 400 and the second gets the 200.
                        HttpListenerContext context = listener.GetContext();
                        paths.Add(context.Request.Url.AbsolutePath);
                        byte[] body = Encoding.UTF8.GetBytes(status == 400 ? "{\"Message\": \"Bout 9999 is not known\"}" : "{}");
                        context.Response.StatusCode = status;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                var client = new FTSDMClient(state);

                Assert.Equal("Bout 9999 is not known", await client.SetStripUse("9999"));
                Assert.Null(await client.SetStripUse("1234"));
                // Awaiting the server makes sure both requests have been recorded before paths is
                // read from this thread.
                await server;
                Assert.Equal(new[] { "/qi/9999/7", "/qi/1234/7" }, paths);
            }
            finally
            {
                // Closing in finally stops the listener and frees the prefix even when an
                // assertion fails.
                listener.Close();
            }
        }
    }
}
