/*
 * Configures fonts, layout and handlers for initially hidden earthquake, tsunami, landslide,
 * weather and fire link groups.
 */
namespace EarthAlerts
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Links in each section share one LinkClicked handler, which must tell them apart.
		/// </summary>
		private void InitializeComponentPart7()
		{
		    this.lblContent_Global_Earthquake_Option_PastWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.lblContent_Global_Earthquake_Option_PastWeek.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //lblContent_Global_Earthquake_Option_Past24Hours
		    //
		    this.lblContent_Global_Earthquake_Option_Past24Hours.AutoSize = true;
		    this.lblContent_Global_Earthquake_Option_Past24Hours.Font = new System.Drawing.Font("Verdana", 8.0f, System.Drawing.FontStyle.Underline);
		    this.lblContent_Global_Earthquake_Option_Past24Hours.ForeColor = System.Drawing.Color.DimGray;
		    this.lblContent_Global_Earthquake_Option_Past24Hours.Location = new System.Drawing.Point(160, 18);
		    this.lblContent_Global_Earthquake_Option_Past24Hours.Name = "lblContent_Global_Earthquake_Option_Past24Hours";
		    this.lblContent_Global_Earthquake_Option_Past24Hours.Size = new System.Drawing.Size(293, 13);
		    this.lblContent_Global_Earthquake_Option_Past24Hours.TabIndex = 151;
		    this.lblContent_Global_Earthquake_Option_Past24Hours.Text = "Past 24 hours                                                    ";
		    this.lblContent_Global_Earthquake_Option_Past24Hours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.lblContent_Global_Earthquake_Option_Past24Hours.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_MostRecent
		    //
		    this.linkContent_Global_Earthquake_Option_MostRecent.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_MostRecent.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_MostRecent.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_MostRecent.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_MostRecent.LinkArea = new System.Windows.Forms.LinkArea(0, 11);
		    this.linkContent_Global_Earthquake_Option_MostRecent.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_MostRecent.Location = new System.Drawing.Point(6, 30);
		    this.linkContent_Global_Earthquake_Option_MostRecent.Name = "linkContent_Global_Earthquake_Option_MostRecent";
		    this.linkContent_Global_Earthquake_Option_MostRecent.Size = new System.Drawing.Size(80, 20);
		    this.linkContent_Global_Earthquake_Option_MostRecent.TabIndex = 1;
		    this.linkContent_Global_Earthquake_Option_MostRecent.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_MostRecent.Tag = "";
		    this.linkContent_Global_Earthquake_Option_MostRecent.Text = "Most Recent";
		    this.linkContent_Global_Earthquake_Option_MostRecent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_MostRecent.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_MostRecent.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_MostRecent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime
		    //
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Location = new System.Drawing.Point(620, 30);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Name = "linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Size = new System.Drawing.Size(70, 20);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.TabIndex = 5;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Tag = "";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.Text = "Date/Time";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_DateTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude
		    //
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Location = new System.Drawing.Point(536, 30);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Name = "linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Size = new System.Drawing.Size(69, 20);
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.TabIndex = 4;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Tag = "";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.Text = "Magnitude";
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_PastWeek_SortBy_Magnitude.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime
		    //
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Location = new System.Drawing.Point(380, 30);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Name = "linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Size = new System.Drawing.Size(70, 20);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.TabIndex = 3;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Tag = "";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.Text = "Date/Time";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_DateTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude
		    //
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Location = new System.Drawing.Point(286, 30);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Name = "linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Size = new System.Drawing.Size(69, 20);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.TabIndex = 2;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Tag = "";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.Text = "Magnitude";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_SortBy_Magnitude.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus
		    //
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.AutoSize = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Location = new System.Drawing.Point(161, 30);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Name = "linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Size = new System.Drawing.Size(104, 20);
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.TabIndex = 0;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.TabStop = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Tag = "";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.Text = "Magnitude 6.0+";
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.LinkClicked += this.linkContent_Earthquake_Option_Click;
		    this.linkContent_Global_Earthquake_Option_Past24Hours_Alert_Magnitude6Plus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_Global_Tsunami_Details
		    //
		    this.gbContent_Global_Tsunami_Details.BackColor = System.Drawing.Color.Transparent;
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_News);
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime);
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion);
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView);
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_Report);
		    this.gbContent_Global_Tsunami_Details.Controls.Add(this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView);
		    this.gbContent_Global_Tsunami_Details.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
		    this.gbContent_Global_Tsunami_Details.ForeColor = System.Drawing.Color.RoyalBlue;
		    this.gbContent_Global_Tsunami_Details.Location = new System.Drawing.Point(900, 900);
		    this.gbContent_Global_Tsunami_Details.Name = "gbContent_Global_Tsunami_Details";
		    this.gbContent_Global_Tsunami_Details.Size = new System.Drawing.Size(695, 45);
		    this.gbContent_Global_Tsunami_Details.TabIndex = 193;
		    this.gbContent_Global_Tsunami_Details.TabStop = false;
		    this.gbContent_Global_Tsunami_Details.Visible = false;
		    this.gbContent_Global_Tsunami_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_News
		    //
		    this.linkContent_Global_Tsunami_Detail_News.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_News.BackColor = System.Drawing.Color.Transparent;
		    this.linkContent_Global_Tsunami_Detail_News.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_News.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_News.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_News.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_News.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_News.Location = new System.Drawing.Point(645, 9);
		    this.linkContent_Global_Tsunami_Detail_News.Name = "linkContent_Global_Tsunami_Detail_News";
		    this.linkContent_Global_Tsunami_Detail_News.Size = new System.Drawing.Size(42, 20);
		    this.linkContent_Global_Tsunami_Detail_News.TabIndex = 218;
		    this.linkContent_Global_Tsunami_Detail_News.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_News.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_News.Text = "NEWS";
		    this.linkContent_Global_Tsunami_Detail_News.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.linkContent_Global_Tsunami_Detail_News.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_News.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_News.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime
		    //
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Location = new System.Drawing.Point(552, 25);
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Name = "linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime";
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Size = new System.Drawing.Size(132, 20);
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.TabIndex = 129;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.Text = "Tsunami Travel Time";
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_Image4_TsunamiTravelTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_Image3_AffectedRegion
		    //
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Location = new System.Drawing.Point(405, 25);
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Name = "linkContent_Global_Tsunami_Detail_Image3_AffectedRegion";
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Size = new System.Drawing.Size(102, 20);
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.TabIndex = 128;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.Text = "Affected Region";
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_Image3_AffectedRegion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView
		    //
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Location = new System.Drawing.Point(220, 25);
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Name = "linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView";
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Size = new System.Drawing.Size(146, 20);
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.TabIndex = 127;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.Text = "Event Origin (Closeup)";
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_Image2_EventOrigin_CloseView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_Report
		    //
		    this.linkContent_Global_Tsunami_Detail_Report.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_Report.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_Report.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_Report.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_Report.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_Report.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_Report.Location = new System.Drawing.Point(6, 25);
		    this.linkContent_Global_Tsunami_Detail_Report.Name = "linkContent_Global_Tsunami_Detail_Report";
		    this.linkContent_Global_Tsunami_Detail_Report.Size = new System.Drawing.Size(45, 20);
		    this.linkContent_Global_Tsunami_Detail_Report.TabIndex = 126;
		    this.linkContent_Global_Tsunami_Detail_Report.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_Report.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_Report.Text = "Report";
		    this.linkContent_Global_Tsunami_Detail_Report.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Tsunami_Detail_Report.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_Report.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_Report.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView
		    //
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.AutoSize = true;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Location = new System.Drawing.Point(95, 25);
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Name = "linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView";
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Size = new System.Drawing.Size(81, 20);
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.TabIndex = 125;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.TabStop = true;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Tag = "";
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.Text = "Event Origin";
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.UseCompatibleTextRendering = true;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.LinkClicked += this.linkContent_Global_Tsunami_Detail_Click;
		    this.linkContent_Global_Tsunami_Detail_Image1_EventOrigin_WideView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_UnitedStates_Landslide_Details
		    //
		    this.gbContent_UnitedStates_Landslide_Details.BackColor = System.Drawing.Color.Transparent;
		    this.gbContent_UnitedStates_Landslide_Details.Controls.Add(this.linkContent_UnitedStates_Landslide_Detail_News);
		    this.gbContent_UnitedStates_Landslide_Details.Controls.Add(this.linkContent_UnitedStates_Landslide_Detail_Report);
		    this.gbContent_UnitedStates_Landslide_Details.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
		    this.gbContent_UnitedStates_Landslide_Details.ForeColor = System.Drawing.Color.RoyalBlue;
		    this.gbContent_UnitedStates_Landslide_Details.Location = new System.Drawing.Point(900, 900);
		    this.gbContent_UnitedStates_Landslide_Details.Name = "gbContent_UnitedStates_Landslide_Details";
		    this.gbContent_UnitedStates_Landslide_Details.Size = new System.Drawing.Size(695, 40);
		    this.gbContent_UnitedStates_Landslide_Details.TabIndex = 192;
		    this.gbContent_UnitedStates_Landslide_Details.TabStop = false;
		    this.gbContent_UnitedStates_Landslide_Details.Visible = false;
		    this.gbContent_UnitedStates_Landslide_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_Landslide_Detail_News
		    //
		    this.linkContent_UnitedStates_Landslide_Detail_News.AutoSize = true;
		    this.linkContent_UnitedStates_Landslide_Detail_News.BackColor = System.Drawing.Color.Transparent;
		    this.linkContent_UnitedStates_Landslide_Detail_News.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_Landslide_Detail_News.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_Landslide_Detail_News.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_Landslide_Detail_News.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_Landslide_Detail_News.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_Landslide_Detail_News.Location = new System.Drawing.Point(645, 20);
		    this.linkContent_UnitedStates_Landslide_Detail_News.Name = "linkContent_UnitedStates_Landslide_Detail_News";
		    this.linkContent_UnitedStates_Landslide_Detail_News.Size = new System.Drawing.Size(42, 20);
		    this.linkContent_UnitedStates_Landslide_Detail_News.TabIndex = 217;
		    this.linkContent_UnitedStates_Landslide_Detail_News.TabStop = true;
		    this.linkContent_UnitedStates_Landslide_Detail_News.Tag = "";
		    this.linkContent_UnitedStates_Landslide_Detail_News.Text = "NEWS";
		    this.linkContent_UnitedStates_Landslide_Detail_News.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.linkContent_UnitedStates_Landslide_Detail_News.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_Landslide_Detail_News.LinkClicked += this.linkContent_UnitedStates_Landslide_Detail_Click;
		    this.linkContent_UnitedStates_Landslide_Detail_News.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_Landslide_Detail_Report
		    //
		    this.linkContent_UnitedStates_Landslide_Detail_Report.AutoSize = true;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_Landslide_Detail_Report.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_Landslide_Detail_Report.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Location = new System.Drawing.Point(6, 20);
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Name = "linkContent_UnitedStates_Landslide_Detail_Report";
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Size = new System.Drawing.Size(45, 20);
		    this.linkContent_UnitedStates_Landslide_Detail_Report.TabIndex = 0;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.TabStop = true;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Tag = "";
		    this.linkContent_UnitedStates_Landslide_Detail_Report.Text = "Report";
		    this.linkContent_UnitedStates_Landslide_Detail_Report.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.LinkClicked += this.linkContent_UnitedStates_Landslide_Detail_Click;
		    this.linkContent_UnitedStates_Landslide_Detail_Report.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_UnitedStates_SevereWeather_Options
		    //
		    this.gbContent_UnitedStates_SevereWeather_Options.BackColor = System.Drawing.Color.Transparent;
		    this.gbContent_UnitedStates_SevereWeather_Options.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches);
		    this.gbContent_UnitedStates_SevereWeather_Options.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports);
		    this.gbContent_UnitedStates_SevereWeather_Options.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks);
		    this.gbContent_UnitedStates_SevereWeather_Options.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
		    this.gbContent_UnitedStates_SevereWeather_Options.ForeColor = System.Drawing.Color.RoyalBlue;
		    this.gbContent_UnitedStates_SevereWeather_Options.Location = new System.Drawing.Point(900, 900);
		    this.gbContent_UnitedStates_SevereWeather_Options.Name = "gbContent_UnitedStates_SevereWeather_Options";
		    this.gbContent_UnitedStates_SevereWeather_Options.Size = new System.Drawing.Size(695, 40);
		    this.gbContent_UnitedStates_SevereWeather_Options.TabIndex = 191;
		    this.gbContent_UnitedStates_SevereWeather_Options.TabStop = false;
		    this.gbContent_UnitedStates_SevereWeather_Options.Visible = false;
		    this.gbContent_UnitedStates_SevereWeather_Options.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Option_SPC_Watches
		    //
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Location = new System.Drawing.Point(6, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Name = "linkContent_UnitedStates_SevereWeather_Option_SPC_Watches";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Size = new System.Drawing.Size(154, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.TabIndex = 0;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.Text = "Severe Weather Activity";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Option_Click;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Watches.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports
		    //
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Location = new System.Drawing.Point(287, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Name = "linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Size = new System.Drawing.Size(94, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.TabIndex = 1;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.Text = "Storm Reports";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Option_Click;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_StormReports.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks
		    //
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Location = new System.Drawing.Point(524, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Name = "linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Size = new System.Drawing.Size(163, 20);
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.TabIndex = 2;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.Text = "Severe Weather Outlooks";
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Option_Click;
		    this.linkContent_UnitedStates_SevereWeather_Option_SPC_Outlooks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_UnitedStates_SevereWeather_Details
		    //
		    this.gbContent_UnitedStates_SevereWeather_Details.BackColor = System.Drawing.Color.Transparent;
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth);
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_News);
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend);
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar);
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map);
		    this.gbContent_UnitedStates_SevereWeather_Details.Controls.Add(this.linkContent_UnitedStates_SevereWeather_Detail_Report);
		    this.gbContent_UnitedStates_SevereWeather_Details.Font = new System.Drawing.Font("Verdana", 8.25f);
		    this.gbContent_UnitedStates_SevereWeather_Details.Location = new System.Drawing.Point(900, 900);
		    this.gbContent_UnitedStates_SevereWeather_Details.Name = "gbContent_UnitedStates_SevereWeather_Details";
		    this.gbContent_UnitedStates_SevereWeather_Details.Size = new System.Drawing.Size(695, 45);
		    this.gbContent_UnitedStates_SevereWeather_Details.TabIndex = 190;
		    this.gbContent_UnitedStates_SevereWeather_Details.TabStop = false;
		    this.gbContent_UnitedStates_SevereWeather_Details.Visible = false;
		    this.gbContent_UnitedStates_SevereWeather_Details.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.LinkColor = System.Drawing.Color.Blue;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Location = new System.Drawing.Point(440, 25);
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Name = "linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth";
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Size = new System.Drawing.Size(97, 20);
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.TabIndex = 3;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.Text = "Google Earth™";
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
		    this.linkContent_UnitedStates_SevereWeather_Detail_GoogleEarth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_News
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.BackColor = System.Drawing.Color.Transparent;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Location = new System.Drawing.Point(645, 26);
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Name = "linkContent_UnitedStates_SevereWeather_Detail_News";
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Size = new System.Drawing.Size(42, 20);
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.TabIndex = 5;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.Text = "NEWS";
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_News.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_MapLegend
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Location = new System.Drawing.Point(580, 9);
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Name = "linkContent_UnitedStates_SevereWeather_Detail_MapLegend";
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Size = new System.Drawing.Size(108, 18);
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.TabIndex = 4;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.Text = "Show Map Legend";
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_MapLegend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Location = new System.Drawing.Point(300, 25);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Name = "linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Size = new System.Drawing.Size(44, 21);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.TabIndex = 2;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.Text = "Radar";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image2_Radar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_Image1_Map
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Location = new System.Drawing.Point(155, 25);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Name = "linkContent_UnitedStates_SevereWeather_Detail_Image1_Map";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Size = new System.Drawing.Size(32, 21);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.TabIndex = 1;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.Text = "Map";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Image1_Map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_SevereWeather_Detail_Report
		    //
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.AutoSize = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Location = new System.Drawing.Point(6, 25);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Name = "linkContent_UnitedStates_SevereWeather_Detail_Report";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Size = new System.Drawing.Size(45, 20);
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.TabIndex = 0;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.TabStop = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Tag = "";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.Text = "Report";
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.LinkClicked += this.linkContent_UnitedStates_SevereWeather_Detail_Click;
		    this.linkContent_UnitedStates_SevereWeather_Detail_Report.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_UnitedStates_Fire_Options
		    //
		    this.gbContent_UnitedStates_Fire_Options.BackColor = System.Drawing.Color.Transparent;
		    this.gbContent_UnitedStates_Fire_Options.Controls.Add(this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps);
		    this.gbContent_UnitedStates_Fire_Options.Controls.Add(this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks);
		    this.gbContent_UnitedStates_Fire_Options.Controls.Add(this.linkContent_UnitedStates_Fire_Option_FireActivityOverview);
		    this.gbContent_UnitedStates_Fire_Options.Font = new System.Drawing.Font("Verdana", 8.25f);
		    this.gbContent_UnitedStates_Fire_Options.Location = new System.Drawing.Point(900, 900);
		    this.gbContent_UnitedStates_Fire_Options.Name = "gbContent_UnitedStates_Fire_Options";
		    this.gbContent_UnitedStates_Fire_Options.Size = new System.Drawing.Size(695, 40);
		    this.gbContent_UnitedStates_Fire_Options.TabIndex = 189;
		    this.gbContent_UnitedStates_Fire_Options.TabStop = false;
		    this.gbContent_UnitedStates_Fire_Options.Visible = false;
		    this.gbContent_UnitedStates_Fire_Options.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_Fire_Option_ActiveFireMaps
		    //
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.AutoSize = true;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Location = new System.Drawing.Point(280, 20);
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Name = "linkContent_UnitedStates_Fire_Option_ActiveFireMaps";
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Size = new System.Drawing.Size(106, 20);
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.TabIndex = 1;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.TabStop = true;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Tag = "";
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.Text = "Active Fire Maps";
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.LinkClicked += this.linkContent_UnitedStates_Fire_Option_Click;
		    this.linkContent_UnitedStates_Fire_Option_ActiveFireMaps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks
		    //
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.AutoSize = true;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Location = new System.Drawing.Point(546, 20);
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Name = "linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks";
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Size = new System.Drawing.Size(143, 20);
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.TabIndex = 2;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.TabStop = true;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Tag = "";
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.Text = "Fire Weather Outlooks";
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.LinkClicked += this.linkContent_UnitedStates_Fire_Option_Click;
		    this.linkContent_UnitedStates_Fire_Option_FireWeatherOutlooks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //linkContent_UnitedStates_Fire_Option_FireActivityOverview
		    //
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.AutoSize = true;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.DisabledLinkColor = System.Drawing.Color.DarkGray;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Font = new System.Drawing.Font("Verdana", 9.0f);
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.ForeColor = System.Drawing.Color.DimGray;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Location = new System.Drawing.Point(6, 20);
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Name = "linkContent_UnitedStates_Fire_Option_FireActivityOverview";
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Size = new System.Drawing.Size(140, 20);
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.TabIndex = 0;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.TabStop = true;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Tag = "";
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.Text = "Fire Activity Overview";
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.UseCompatibleTextRendering = true;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.LinkClicked += this.linkContent_UnitedStates_Fire_Option_Click;
		    this.linkContent_UnitedStates_Fire_Option_FireActivityOverview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
		    //
		    //gbContent_Location_FireOther_Details
		    //
		    this.gbContent_Location_FireOther_Details.BackColor = System.Drawing.Color.Transparent;
		}
	}
}
