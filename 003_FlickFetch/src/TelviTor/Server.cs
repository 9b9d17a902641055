/*
 * Holds the application's server base address, which SetAddress can change at runtime, and builds
 * its app/, nfo/ and etc/ folder addresses by plain concatenation. It also returns a fixed
 * paste-page address, and ParsePastebin takes the text between [word] and [/word] markers on that
 * page.
 */
using System;
using System.Text.RegularExpressions;

namespace FlickFetch
{
    internal static class Server
    {

        private static string serverAddress = "https://www.appserver.example/";
        private static readonly string appFolder = "app/";
        private static readonly string nfoFolder = "nfo/";
        private static readonly string etcFolder = "etc/";
        private static readonly string pastebinAddress = "https://pastebin.com/KhTJVE4b";

        public static void SetAddress(string address)
        {
            serverAddress = address;
        }

        public static string GetAddress() {
            return serverAddress;
        }

        public static string GetAddressApp() {
            return serverAddress + appFolder;
        }

        public static string GetAddressNfo()
        {
            return serverAddress + nfoFolder;
        }

        public static string GetAddressEtc()
        {
            return serverAddress + etcFolder;
        }

        public static string GetPastebinAddress()
        {
            return pastebinAddress;
        }

        public static string ParsePastebin(string source, string word) {
            try
            {
                // Singleline lets the lazy match cross lines and stop at the first closing marker.
                // The list markup and &nbsp; are removed, then line endings are turned into \n and
                // back into \r\n, so mixed endings all become CRLF without doubling. No match
                // gives an empty string; a null source throws, is logged and gives null.
                return Regex.Match(source, @"(\[" + word + @"\])(.*?)(\[/" + word + @"\])", RegexOptions.Singleline).Groups[2].Value.Replace("<li class=\"li1\"><div class=\"de1\">", "").Replace("<li class=\"li2\"><div class=\"de2\">", "").Replace("</div></li>", "").Replace("&nbsp;", "").Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n").Trim();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }
        }
    }
}
