/*
 * Loads an image resource for the current UI culture; a null manager or key gives null, and a
 * resource that is not an Image makes the cast throw.
 */
using System.Resources;
using System.Drawing;
using System.Threading;

namespace TorsaZo.Utils.Helpers
{
    public class ImagesHelper
    {
        public static Image GetImage(ResourceManager resourceManager, string key)
        {
            if (resourceManager == null || key == null)
            {
                return null;
            }
            else
                return (Image)resourceManager.GetObject(key, Thread.CurrentThread.CurrentUICulture);
        }
    }
}
