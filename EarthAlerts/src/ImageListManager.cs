using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EarthAlerts
{
    /// <summary>
    ///     Fills image lists from the images embedded in the program.
    /// </summary>
    public static class ImageListManager
    {
        /// <summary>
        ///     Adds the embedded image sResourceName to oImageList, with sResourceName as its key.
        ///     The callers use the image indices, so an image is always added: a blank one of the
        ///     list's size when the resource is missing or cannot be read.
        /// </summary>
        /// <param name="sResourceName">Full resource name, e.g. "EarthAlerts.app_images.Button_Blank.png"</param>
        public static void AddEmbeddedResource(string sResourceName, ImageList oImageList)
        {
            Image oImage = null;

            try
            {
                using (Stream oStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
                {
                    if (oStream != null)
                    {
                        // The image is copied, so that it does not need the stream once it is closed.
                        using (Image oLoaded = Image.FromStream(oStream))
                        {
                            oImage = new Bitmap(oLoaded);
                        }
                    }
                }
            }
            catch (Exception)
            {
                oImage = null;
            }

            if (oImage == null)
                oImage = new Bitmap(oImageList.ImageSize.Width, oImageList.ImageSize.Height);

            oImageList.Images.Add(sResourceName, oImage);
        }
    }
}
