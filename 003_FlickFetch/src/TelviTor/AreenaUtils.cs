using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelviTor
{
    public static class AreenaConstants
    {
        public static string headerUserAgent = "Mozilla/5.0 (Linux; Android 4.0.4; Galaxy Nexus Build/IMM76B) AppleWebKit/535.19 (KHTML, like Gecko) Chrome/18.0.1025.133 Mobile Safari/535.19";
        public static string headerContentTypeHtml = "text/html; charset=UTF-8";
        public static string headerContentTypeJson = "application/json";   
    }

    public static class Utils
    {

        public static void Error(Exception ex)
        {
            Log.AddError(ex.Message, ex.StackTrace);
        }

        /// <summary>
        /// Returns null on any network or read failure after logging it, so callers must handle
        /// null.
        /// </summary>
        public static string GetSourceCode(string address)
        {

            try
            {
                using (CustomWebClientRuutu client = new CustomWebClientRuutu())
                {
                    client.Headers.Add("Content-Type", AreenaConstants.headerContentTypeHtml);
                    client.Headers.Add("User-Agent", AreenaConstants.headerUserAgent);

                    System.IO.Stream data = client.OpenRead(address);
                    System.IO.StreamReader reader = new System.IO.StreamReader(data);
                    string source = reader.ReadToEnd();
                    data.Close();
                    return source;
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Walks a path like "items|0|title"; segments that parse as integers index arrays, others
        /// are property names.
        /// </summary>
        public static JToken GetToken(JToken obj, string str)
        {
            try
            {
                List<string> tmp = str.Split('|').ToList<string>();
                JToken exe = obj;
                for (int i = 0; i < tmp.Count; i++)
                {
                    int num = 0;
                    bool ok = false;
                    try
                    {
                        num = Convert.ToInt32(tmp[i]);
                        ok = true;
                    }
                    catch { ok = false; }
                    if (ok)
                    {
                        // A path that runs off the data throws here and yields null rather than an
                        // exception.
                        exe = exe[num];
                    }
                    else
                    {
                        exe = exe[tmp[i]];
                    }
                }
                return exe;
            }
            catch { return null; }
        }

        public static string GetTokenAsString(JToken obj, string str)
        {
            try
            {
                // A missing token makes ToString throw, which is caught and returned as null.
                return GetToken(obj, str).ToString();
            }
            catch { return null; }
        }
    }
}
