/*
 * Tells a remote host over HTTP which strip a quick ID is using. SetStripUse builds a GET URL from
 * the quick ID and the host and strip held in AppState, returns null on success and a message
 * string on failure, and turns caught exceptions into such a message.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace StripView
{
    class FTSDMClient
    {
        public class FTSDMResponse
        {
            public string Message { get; set; }
        }

        /// <summary>
        /// One HttpClient shared by every instance of the class.
        /// </summary>
        static HttpClient s_webClient = new HttpClient();
        static ILog s_log = LogManager.GetLogger(typeof(FTSDMClient));

        private AppState m_appState;

        public FTSDMClient(AppState state)
        {
            m_appState = state;
        }

        public async Task<string> SetStripUse(string quickID)
        {
            try
            {
                // Host and strip are read from AppState at call time, so changes apply to the next
                // call; the port is fixed at 50712.
                string uri = string.Format("http://{0}:50712/qi/{1}/{2}", m_appState.FTSDMHost, quickID, m_appState.FTSDMStrip);
                s_log.Info("SetStripUse calling URL " + uri);
                HttpResponseMessage response = await s_webClient.GetAsync(uri);
                string reply = await response.Content.ReadAsStringAsync();
                s_log.Info("SetStripUse response = status " + response.StatusCode.ToString());
                // Only status 400 is handled as an error: its JSON body's Message is returned,
                // while any other status returns null.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    FTSDMResponse fsdmResp = JsonConvert.DeserializeObject<FTSDMResponse>(reply);
                    s_log.Warn("SetStripUse response error: " + fsdmResp.Message);
                    return fsdmResp.Message;
                }
                return null;
            }
            catch (Exception e)
            {
                // Network failures, and a 400 body that cannot be read as the expected JSON, end
                // here with the exception text appended to a fixed prefix.
                s_log.Error("SetStripUse response error: " + e.Message, e);
                return "Error setting strip use: " + e.Message;
            }
        }
    }
}
