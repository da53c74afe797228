// Part of the stand-in for the Unity engine: WWW downloads, over HttpClient for http(s) URLs and from disk for file:// and plain paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<(byte[], string)> download;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            download = Task.Run(() => Fetch(url, form));
        }

        static async Task<(byte[], string)> Fetch(string url, WWWForm form)
        {
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using (HttpResponseMessage response = form == null
                        ? await client.GetAsync(url)
                        : await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
                    {
                        byte[] body = await response.Content.ReadAsByteArrayAsync();
                        string error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                        return (body, error);
                    }
                }
                string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
                return (await File.ReadAllBytesAsync(path), null);
            }
            catch (Exception e)
            {
                return (new byte[0], e.InnerException != null ? e.InnerException.Message : e.Message);
            }
        }

        public string url { get; private set; }

        public bool isDone { get { return download.IsCompleted; } }

        public float progress { get { return isDone ? 1f : 0f; } }

        public override bool keepWaiting { get { return !isDone; } }

        public string error { get { return isDone ? download.Result.Item2 : null; } }

        public byte[] bytes { get { return isDone ? download.Result.Item1 : new byte[0]; } }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        /// <summary>
        /// The body is empty in this stub, so a running download goes on, unlike Unity, where
        /// Dispose aborts the request.
        /// </summary>
        public void Dispose()
        {
        }

        public static string EscapeURL(string s, Encoding e)
        {
            return HttpUtility.UrlEncode(s, e);
        }
    }
}
