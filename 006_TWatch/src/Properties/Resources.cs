/*
 * Gives typed access to named images in the embedded resources. The resource manager is created on
 * the first read of any image and kept in a static field. Each property then asks it for its
 * object by name and casts the result to Bitmap.
 */
namespace T_Watch.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The button images the designers name, read from the embedded
    /// T_Watch.Properties.Resources.resources (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded .resources name, namespace included;
                    // otherwise every image read throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("T_Watch.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject gives null for a name the resource file lacks, and the cast passes that null
        /// on to the caller.
        /// </summary>
        internal static Bitmap down => (Bitmap)ResourceManager.GetObject("down");
        internal static Bitmap explain => (Bitmap)ResourceManager.GetObject("explain");
        internal static Bitmap ico_bb_sx => (Bitmap)ResourceManager.GetObject("ico_bb_sx");
        internal static Bitmap jiahao => (Bitmap)ResourceManager.GetObject("jiahao");
        internal static Bitmap jianhao => (Bitmap)ResourceManager.GetObject("jianhao");
        internal static Bitmap screenshot1 => (Bitmap)ResourceManager.GetObject("screenshot1");
        internal static Bitmap shot => (Bitmap)ResourceManager.GetObject("shot");
        internal static Bitmap up => (Bitmap)ResourceManager.GetObject("up");
        internal static Bitmap 刷新_1_ => (Bitmap)ResourceManager.GetObject("刷新_1_");
    }
}
