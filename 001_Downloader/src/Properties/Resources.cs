/*
 * Exposes three icons, each read by name from this assembly's embedded resource set through one
 * shared ResourceManager; every read of a property calls GetObject again.
 */
using System.Drawing;
using System.Resources;

namespace Downloader.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceManager = new ResourceManager("Downloader.Properties.Resources", typeof(Resources).Assembly);

        internal static Icon ff
        {
            // A name missing from the resources makes GetObject return null, so the property gives
            // a null Icon.
            get { return (Icon)resourceManager.GetObject("ff"); }
        }

        internal static Icon ff16_24
        {
            get { return (Icon)resourceManager.GetObject("ff16_24"); }
        }

        internal static Icon ff16only
        {
            get { return (Icon)resourceManager.GetObject("ff16only"); }
        }
    }
}
