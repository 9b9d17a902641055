using System;
using System.Net;

namespace FlickFetch
{
    /// <summary>
    /// The page reader of the service layer (RuutuUtils and AreenaUtils GetSourceCode): a WebClient
    /// that gives up on a server that does not answer.
    /// </summary>
    public class CustomWebClientRuutu : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            var req = base.GetWebRequest(address) as HttpWebRequest;
            // Ten seconds, in milliseconds, before a service request is abandoned.
            req.Timeout = 10000;
            return req;
        }
    }
}
