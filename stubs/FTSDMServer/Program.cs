// Stand-in for the competition server that assigns bouts to strips (the strip-use server that
// StripView's FTSDMClient calls). It answers GET /qi/{quickID}/{strip} on port 50712:
// 200 when it assigns a known bout that is free (or already on that strip), 400 with a JSON
// Message for an unknown bout or one already on another strip.
// Usage: mono FTSDMServer.exe boutID [boutID ...]
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace FTSDMServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            const string prefix = "http://127.0.0.1:50712/";
            var strips = new Dictionary<string, string>();
            foreach (string bout in args)
                strips[bout] = null;

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on {0} for bouts {1}", prefix, string.Join(", ", strips.Keys));

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status;
                string message = Handle(strips, context.Request.Url.AbsolutePath, out status);
                Console.WriteLine("{0} {1} -> {2} {3}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, status, message);
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Message = message }));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Handle(Dictionary<string, string> strips, string path, out int status)
        {
            string[] parts = path.Trim('/').Split('/');
            if (parts.Length != 3 || parts[0] != "qi")
            {
                status = 404;
                return "Not found";
            }
            string bout = Uri.UnescapeDataString(parts[1]);
            string strip = Uri.UnescapeDataString(parts[2]);
            string current;
            status = 400;
            if (!strips.TryGetValue(bout, out current))
                return string.Format("Bout {0} is not known", bout);
            if (current != null && current != strip)
                return string.Format("Bout {0} is already on strip {1}", bout, current);
            strips[bout] = strip;
            status = 200;
            return string.Format("Bout {0} assigned to strip {1}", bout, strip);
        }
    }
}
