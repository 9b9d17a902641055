using System.Drawing;
using System.Resources;

namespace FlickFetch.Properties
{
    internal class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource, or each getter throws
        /// MissingManifestResourceException on first use.
        /// </summary>
        private static ResourceManager resourceManager = new ResourceManager("FlickFetch.Properties.Resources", typeof(Resources).Assembly);

        internal static Icon ff
        {
            get { return (Icon)resourceManager.GetObject("ff"); }
        }

        internal static Icon ff16
        {
            get { return (Icon)resourceManager.GetObject("ff16"); }
        }
    }
}
