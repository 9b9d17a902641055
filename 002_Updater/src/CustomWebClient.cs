/*
 * Makes a WebClient whose HTTP requests time out after five seconds.
 */
using System;
using System.Net;

namespace Updater
{
    internal class CustomWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            var req = base.GetWebRequest(address) as HttpWebRequest;
            // Timeout is in milliseconds, so 5000 means five seconds.
            req.Timeout = 5000;
            return req;
        }
    }
}
