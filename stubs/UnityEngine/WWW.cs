// Stand-in for the engine's WWW and WWWForm (UnityEngine): real HTTP GET and form POST, done when
// the request is made. Engine.ServerBase, when set, replaces the scheme and host of every URL, so
// the addresses written in src/ reach the score server stand-in on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            try
            {
                if (Engine.ServerBase != null) url = Engine.ServerBase.TrimEnd('/') + new Uri(url).PathAndQuery;
                using var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                using HttpResponseMessage response = client.Send(request);
                text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public string text { get; } = "";

        /// <summary>Null when the request succeeded.</summary>
        public string error { get; }

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);

        public void Dispose() { }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }
}
