/*
 * Stand-in for Unity's WWW: not Unity, only the members the app's scripts call. It fetches its URL
 * for real, in the background; a coroutine that yields it is resumed once it is done.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> request;
        public readonly string url;

        public WWW(string url)
        {
            this.url = url;
            request = Fetch(url);
        }

        async Task<byte[]> Fetch(string address)
        {
            try
            {
                using var response = await client.GetAsync(address);
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
                return await response.Content.ReadAsByteArrayAsync();
            }
            catch (Exception e)
            {
                error = e.Message;
                return Array.Empty<byte>();
            }
        }

        public bool isDone => request.IsCompleted;
        /// <summary>Null when the request went through.</summary>
        public string error { get; private set; }
        public byte[] bytes => isDone ? request.Result : Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(bytes);
        public Texture2D texture => Texture2D.FromImage(bytes, url);

        /// <summary>URL-encodes text, a space becoming '+'.</summary>
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
