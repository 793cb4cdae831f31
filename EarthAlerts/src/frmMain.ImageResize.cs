using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        // --- Image Resizing ---
        private void Content_Image_ResizeToFit(int iMaxWidth, int iMaxHeight)
        {
            try
            {
                // Get Dim's.
                int iWidth = m_oImage_Content_Primary.Width; ;
                int iHeight = m_oImage_Content_Primary.Height;

                // Check if current Dim's exceed the allowed Max's.
                if (iWidth > iMaxWidth | iHeight > iMaxHeight)
                {
                    // Image Scale.
                    float iResizeBy = 0.0f;

                    // Resize the image to fit within the Max Width or Max Height.
                    do
                    {
                        // Scale by whichever side is over its limit, width first; if the other
                        // side still exceeds its max after this pass, the loop runs again for it.
                        if (iWidth > iMaxWidth)
                        {
                            iResizeBy = (iMaxWidth / (float)iWidth);
                        }
                        else
                        {
                            iResizeBy = (iMaxHeight / (float)iHeight);
                        }

                        // The cast truncates toward zero, so the result never rounds above the
                        // max. Example: 1000x800 with max 640x480 scales by 0.64 to 640x512, then
                        // by 480/512 to 600x480.
                        iWidth = (int)(iResizeBy * iWidth);
                        iHeight = (int)(iResizeBy * iHeight);
                    }
                    while (!(iWidth <= iMaxWidth && iHeight <= iMaxHeight));

                    // Dim.
                    pbContent_Primary.Size = new Size(iWidth, iHeight);
                    // StretchImage draws the full image into the reduced box computed above;
                    // AutoSize would restore the original dimensions.
                    pbContent_Primary.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // Image is smaller than Max Width and Max Height, resize to fit pb.
                    pbContent_Primary.SizeMode = PictureBoxSizeMode.AutoSize;
                }
            }
            catch (Exception ex)
            {
                // The error dialog is suppressed while in taskbar mode.
                Program.HandleTheError("frmMain - Content_Image_ResizeToFit", ex, !m_bIsTaskbarMode);
            }
        }




        // --- Content Cancel / Reset ---
        private void Content_Image_Download_Cancel()
        {
            try
            {
                // Cancel pending download (if applicable).
                if (m_bgwGetImage.IsBusy)
                {
                    // Drop the download worker.
                    m_bgwGetImage = null;


                    // Hide the cached image placeholders.
                    pbContent_Primary_SavedImage.Visible = false;
                    // Only the saved-image boxes and the indicator are hidden; the worker
                    // reference is nulled without calling CancelAsync.
                    pbContent_Secondary_SavedImage.Visible = false;
                    pbContent_Earthquake_GlobeMap_SavedImage.Visible = false;

                    // Hide the Downloading Progress Bar.
                    bpContent_DownloadingIcon.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
