/*
 * A borderless form that shows one image and closes when the image is clicked. Callers construct
 * it, then call EnlargeImage, which shrinks the image to fit the screen working area when it comes
 * within 100 pixels of either edge, sizes the form around the picture box, shows it and passes
 * Program.Window_BringToFront offsets that centre the picture in the working area. A legend viewer
 * has no title or icon and clears Program.g_bIsShowingLegend_ImageViewer when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
	public class frmImageViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// True for the legend viewer, which changes the title and icon and what happens on close.
		/// </summary>
		private bool m_bIsLegend;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pbImage;
		internal System.Windows.Forms.ToolTip oToolTip;

		public frmImageViewer(bool bIsLegend)
		{
			InitializeComponent();
			this.m_bIsLegend = bIsLegend;

            if (!m_bIsLegend)
            {
                this.Text = Program.g_oApplicationInfo.FileDescription + " - Image Viewer";
                this.Icon = Program.GetIcon_FromResource("EarthAlerts.app_images.Application_Main.ico");
            }
            else
            {
                this.Text = "";
                this.Icon = null;
            }
		}


		public void EnlargeImage(Image oImage)
		{
			Int32 xWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
			Int32 xHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;

			try
			{
				this.pbImage.Image = oImage;
				// Mono sizes an AutoSize box at its next layout, not when the image is set.
				this.pbImage.PerformLayout();

				Int32 xImageWidth = this.pbImage.Width;
				Int32 xImageHeight = this.pbImage.Height;

				Int32 xExpectedWidth = 0;
				Int32 xExpectedHeight = 0;

				// Example: working area 1280 wide, image 1250 by 800. The width gap of 30 is under
				// 100, so the multiplier drops from 0.95 to about 0.90, giving a width of about
				// 1125 (within 1180) and a height of about 720.
				if (xImageWidth > xWidth | xImageHeight > xHeight | xWidth - xImageWidth < 100 | xHeight - xImageHeight < 100)
				{
					// Image is bigger than the screen area or close to it, need to size it down
					Double xMultiplier = 0.95;
					if (xImageWidth > xWidth | xWidth - xImageWidth < 100)
					{
						do
						{
							xExpectedWidth = (Int32)Math.Floor(xMultiplier * xImageWidth);
							if (xExpectedWidth <= xWidth - 100)
							{
								break;
							}
							xMultiplier = xMultiplier - 0.05;

						} while (true);


						xExpectedHeight = (Int32)Math.Floor(xMultiplier * xImageHeight);
					}

					// This loop starts from the multiplier the width pass left, so both sides keep
					// one ratio and the image keeps its aspect.
					if (xImageHeight > xHeight | xHeight - xImageHeight < 100)
					{
						do
						{
							xExpectedHeight = (Int32)Math.Floor(xMultiplier * xImageHeight);
							if (xExpectedHeight <= xHeight - 100)
							{
								break;
							}

							xMultiplier = xMultiplier - 0.05;
						} while (true);

						xExpectedWidth = (Int32)Math.Floor(xMultiplier * xImageWidth);
					}

					this.pbImage.Size = new Size(xExpectedWidth, xExpectedHeight);
					// StretchImage scales the image into the reduced box, where AutoSize would
					// grow the box back to the image's size.
					this.pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
				}
				else
				{
					this.pbImage.SizeMode = PictureBoxSizeMode.AutoSize;
				}


				// Adds a margin of 10 by 30 pixels around the picture box.
				this.Size = new System.Drawing.Size(this.pbImage.Width + 10, this.pbImage.Height + 30);
				this.Show();
				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.Activate();
				Program.Window_BringToFront(this.Handle
									, (Int32)Math.Floor((xWidth - this.pbImage.Width) / 2.0)
									, (Int32)Math.Floor((xHeight - this.pbImage.Height) / 2.0)
									, this.Width
									, this.Height);

			}


			catch (Exception)
			{
				// Any failure while sizing or showing closes and disposes the form instead of
				// throwing to the caller.
				this.Close();
				this.Dispose();
			}
		}


		private void pbMain_MouseHover(System.Object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
			this.oToolTip.SetToolTip(this.pbImage, "Click to close this window");
		}

		private void pbMain_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}


		private void pbImage_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void frmImageViewer_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.m_bIsLegend)
			{
				Program.g_bIsShowingLegend_ImageViewer = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.oToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
			this.SuspendLayout();
			// 
			// pbImage
			// 
			this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbImage.Location = new System.Drawing.Point(2, 3);
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = new System.Drawing.Size(100, 50);
			this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbImage.TabIndex = 0;
			this.pbImage.TabStop = false;
			this.pbImage.Click += new System.EventHandler(this.pbImage_Click);
			this.pbImage.MouseLeave += new System.EventHandler(this.pbMain_MouseLeave);
			this.pbImage.MouseHover += new System.EventHandler(this.pbMain_MouseHover);
			// 
			// frmImageViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(196, 83);
			this.Controls.Add(this.pbImage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImageViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Earth Alerts - Image Viewer";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmImageViewer_Closing);
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
