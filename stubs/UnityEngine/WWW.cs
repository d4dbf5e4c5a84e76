// Stand-in for UnityEngine.WWW: file:// URLs read the file, http(s):// goes through HttpClient; isDone is polled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task<(byte[] bytes, string error)> m_task;
        Texture2D m_texture;
        AudioClip m_audioClip;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
                m_task = Fetch(url, postData, headers);
            else
                m_task = Task.FromResult(ReadFile(url));
        }

        static (byte[], string) ReadFile(string url)
        {
            string path = LocalPath(url);
            if (path == null) return (new byte[0], "unsupported URL");
            try { return (File.ReadAllBytes(path), null); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return (new byte[0], "Couldn't open file " + path); }
        }

        // "file:///C:/a", "file:///home/a" and "file:////home/a" (a persistent path glued after "file:///") all name a local file.
        static string LocalPath(string url)
        {
            if (url == null) return null;
            if (!url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return url.Contains("://") ? null : url;
            string p = Uri.UnescapeDataString(url.Substring(7)).TrimStart('/');
            if (p.Length >= 2 && p[1] == ':') return p;
            return Path.DirectorySeparatorChar == '\\' ? p : "/" + p;
        }

        static async Task<(byte[], string)> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                using HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                    foreach (var h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using HttpResponseMessage resp = await s_http.SendAsync(req).ConfigureAwait(false);
                byte[] body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                return (body, resp.IsSuccessStatusCode ? null : (int)resp.StatusCode + " " + resp.ReasonPhrase);
            }
            catch (Exception e) { return (new byte[0], e.Message); }
        }

        public string url { get; private set; }
        public bool isDone { get { return m_task.IsCompleted; } }
        /// <summary>
        /// Jumps from 0 to 1 when the task completes, unlike Unity, which reports fractional
        /// progress during a download.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public int bytesDownloaded { get { return isDone ? m_task.Result.bytes.Length : 0; } }
        public string error { get { return isDone ? m_task.Result.error : null; } }
        public byte[] bytes { get { return isDone ? m_task.Result.bytes : new byte[0]; } }
        public string text { get { return isDone ? TextAsset.Text(m_task.Result.bytes) : ""; } }
        public Texture2D texture
        {
            get
            {
                // A blank texture named after the URL. The downloaded bytes are never decoded into
                // it, unlike Unity, whose texture holds the downloaded image.
                return m_texture ??= new Texture2D { name = Path.GetFileNameWithoutExtension(url ?? "") };
            }
        }
        public AudioClip audioClip { get { return m_audioClip ??= new AudioClip { name = Path.GetFileNameWithoutExtension(url ?? "") }; } }
        public AudioClip GetAudioClip(bool threeD) { return audioClip; }
        /// <summary>
        /// Always null in this stub, unlike Unity, which gives the downloaded asset bundle.
        /// </summary>
        public AssetBundle assetBundle { get { return null; } }

        /// <summary>
        /// Does nothing here, unlike Unity, where Dispose aborts an unfinished download.
        /// </summary>
        public void Dispose() { }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}
