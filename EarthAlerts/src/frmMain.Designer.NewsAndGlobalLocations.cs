
/*
 * Lays out activity buttons, news, image and location panels; activity buttons share handlers.
 */
namespace EarthAlerts
{
    public partial class frmMain
    {
        private void InitializeComponentPart3()
        {
			// 
			// btnContent_Activity12
			// 
			this.btnContent_Activity12.Name			= "btnContent_Activity12";
			this.btnContent_Activity12.Size			= new System.Drawing.Size(115, 65);
			this.btnContent_Activity12.TabIndex		= 11;
			this.btnContent_Activity12.Text			= "Tsunami Information Statement";
			this.btnContent_Activity12.UseVisualStyleBackColor = true;
			this.btnContent_Activity12.Click		+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity12.MouseEnter	+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity12.MouseLeave	+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity12.MouseHover	+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity6
			// 
			this.btnContent_Activity6.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity6.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity6.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity6.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity6.Location			= new System.Drawing.Point(6, 95);
			this.btnContent_Activity6.Name				= "btnContent_Activity6";
			this.btnContent_Activity6.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity6.TabIndex			= 5;
			this.btnContent_Activity6.Text				= "Tsunami Information Statement";
			this.btnContent_Activity6.UseVisualStyleBackColor = true;
			this.btnContent_Activity6.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity6.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity6.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity6.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity15
			// 
			this.btnContent_Activity15.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity15.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity15.FlatStyle		= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity15.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity15.Location			= new System.Drawing.Point(574, 175);
			this.btnContent_Activity15.Name				= "btnContent_Activity15";
			this.btnContent_Activity15.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity15.TabIndex			= 14;
			this.btnContent_Activity15.Text				= "Tsunami Information Statement";
			this.btnContent_Activity15.UseVisualStyleBackColor = true;
			this.btnContent_Activity15.Click			+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity15.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity15.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity15.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity5
			// 
			this.btnContent_Activity5.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity5.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity5.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity5.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity5.Location			= new System.Drawing.Point(574, 15);
			this.btnContent_Activity5.Name				= "btnContent_Activity5";
			this.btnContent_Activity5.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity5.TabIndex			= 4;
			this.btnContent_Activity5.Text				= "Tsunami Information Statement";
			this.btnContent_Activity5.UseVisualStyleBackColor = true;
			this.btnContent_Activity5.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity5.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity5.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity5.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity14
			// 
			this.btnContent_Activity14.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity14.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity14.FlatStyle		= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity14.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity14.Location			= new System.Drawing.Point(432, 175);
			this.btnContent_Activity14.Name				= "btnContent_Activity14";
			this.btnContent_Activity14.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity14.TabIndex			= 13;
			this.btnContent_Activity14.Text				= "Tsunami Information Statement";
			this.btnContent_Activity14.UseVisualStyleBackColor = true;
			this.btnContent_Activity14.Click			+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity14.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity14.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity14.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity8
			// 
			this.btnContent_Activity8.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity8.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity8.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity8.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity8.Location			= new System.Drawing.Point(290, 95);
			this.btnContent_Activity8.Name				= "btnContent_Activity8";
			this.btnContent_Activity8.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity8.TabIndex			= 7;
			this.btnContent_Activity8.Text				= "Tsunami Information Statement";
			this.btnContent_Activity8.UseVisualStyleBackColor = true;
			this.btnContent_Activity8.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity8.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity8.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity8.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity13
			// 
			this.btnContent_Activity13.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity13.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity13.FlatStyle		= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity13.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity13.Location			= new System.Drawing.Point(290, 175);
			this.btnContent_Activity13.Name				= "btnContent_Activity13";
			this.btnContent_Activity13.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity13.TabIndex			= 12; 
			this.btnContent_Activity13.Text				= "Tsunami Information Statement";
			this.btnContent_Activity13.UseVisualStyleBackColor = true;
			this.btnContent_Activity13.Click			+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity13.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity13.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity13.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity4
			// 
			this.btnContent_Activity4.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity4.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity4.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity4.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity4.Location			= new System.Drawing.Point(432, 15);
			this.btnContent_Activity4.Name				= "btnContent_Activity4";
			this.btnContent_Activity4.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity4.TabIndex			= 3;
			this.btnContent_Activity4.Text				= "Tsunami Information Statement";
			this.btnContent_Activity4.UseVisualStyleBackColor = true;
			this.btnContent_Activity4.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity4.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity4.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity4.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity11
			// 
			this.btnContent_Activity11.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity11.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity11.FlatStyle		= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity11.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity11.Location			= new System.Drawing.Point(6, 175);
			this.btnContent_Activity11.Name				= "btnContent_Activity11";
			this.btnContent_Activity11.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity11.TabIndex			= 10;
			this.btnContent_Activity11.Text				= "Tsunami Information Statement";
			this.btnContent_Activity11.UseVisualStyleBackColor = true;
			this.btnContent_Activity11.Click			+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity11.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity11.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity11.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity9
			// 
			this.btnContent_Activity9.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity9.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity9.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity9.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity9.Location			= new System.Drawing.Point(432, 95);
			this.btnContent_Activity9.Name				= "btnContent_Activity9";
			this.btnContent_Activity9.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity9.TabIndex			= 8;
			this.btnContent_Activity9.Text				= "Tsunami Information Statement";
			this.btnContent_Activity9.UseVisualStyleBackColor = true;
			this.btnContent_Activity9.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity9.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity9.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity9.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity7
			// 
			this.btnContent_Activity7.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity7.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity7.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity7.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity7.Location			= new System.Drawing.Point(148, 95);
			this.btnContent_Activity7.Name				= "btnContent_Activity7";
			this.btnContent_Activity7.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity7.TabIndex			= 6;
			this.btnContent_Activity7.Text				= "Tsunami Information Statement";
			this.btnContent_Activity7.UseVisualStyleBackColor = true;
			this.btnContent_Activity7.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity7.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity7.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity7.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity3
			// 
			this.btnContent_Activity3.BackColor			= System.Drawing.Color.FromArgb((byte)(192), (byte)(255), (byte)(192));
			this.btnContent_Activity3.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity3.FlatAppearance.BorderColor = System.Drawing.Color.SeaGreen;
			this.btnContent_Activity3.FlatAppearance.BorderSize = 3;
			this.btnContent_Activity3.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity3.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity3.Location			= new System.Drawing.Point(290, 15);
			this.btnContent_Activity3.Name				= "btnContent_Activity3";
			this.btnContent_Activity3.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity3.TabIndex			= 2;
			this.btnContent_Activity3.Text				= "Tsunami Information Statement";
			this.btnContent_Activity3.UseVisualStyleBackColor = false;
			this.btnContent_Activity3.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity3.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity3.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity3.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity10
			// 
			this.btnContent_Activity10.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity10.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			this.btnContent_Activity10.FlatStyle		= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity10.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity10.Location			= new System.Drawing.Point(574, 95);
			this.btnContent_Activity10.Name				= "btnContent_Activity10";
			this.btnContent_Activity10.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity10.TabIndex			= 9;
			this.btnContent_Activity10.Text				= "Tsunami Information Statement";
			this.btnContent_Activity10.UseVisualStyleBackColor = true;
			this.btnContent_Activity10.Click			+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity10.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity10.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity10.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// btnContent_Activity2
			// 
			this.btnContent_Activity2.BackColor			= System.Drawing.Color.LightCyan;
			this.btnContent_Activity2.Cursor			= System.Windows.Forms.Cursors.Hand;
			this.btnContent_Activity2.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
			this.btnContent_Activity2.FlatAppearance.BorderSize = 3;
			this.btnContent_Activity2.FlatStyle			= System.Windows.Forms.FlatStyle.Flat;
			this.btnContent_Activity2.Font				= new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnContent_Activity2.Location			= new System.Drawing.Point(148, 15);
			this.btnContent_Activity2.Name				= "btnContent_Activity2";
			this.btnContent_Activity2.Size				= new System.Drawing.Size(115, 65);
			this.btnContent_Activity2.TabIndex			= 1;
			this.btnContent_Activity2.Text				= "Tsunami Information Statement";
			this.btnContent_Activity2.UseVisualStyleBackColor = false;
			this.btnContent_Activity2.Click				+= new System.EventHandler(this.btnContent_Activity_Click);
			this.btnContent_Activity2.MouseEnter		+= new System.EventHandler(this.btnContent_Activity_MouseEnter);
			this.btnContent_Activity2.MouseLeave		+= new System.EventHandler(this.btnContent_Activity_MouseLeave);
			this.btnContent_Activity2.MouseHover		+= new System.EventHandler(this.gbContent_Activity_MouseHover);
			// 
			// pbContent_Icon
			// 
			this.pbContent_Icon.BackColor = System.Drawing.Color.Transparent;
			this.pbContent_Icon.Location = new System.Drawing.Point(1, 0);
			this.pbContent_Icon.Name = "pbContent_Icon";
			this.pbContent_Icon.Size = new System.Drawing.Size(24, 24);
			this.pbContent_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbContent_Icon.TabIndex = 216;
			this.pbContent_Icon.TabStop = false;
			this.pbContent_Icon.Click += new System.EventHandler(this.pbContent_Click);
			this.pbContent_Icon.MouseEnter += new System.EventHandler(this.pbContent_MouseEnter);
			this.pbContent_Icon.MouseLeave += new System.EventHandler(this.pbContent_MouseLeave);
			// 
			// pnlContent_News
			// 
			this.pnlContent_News.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlContent_News.Controls.Add(this.btnContent_News_Keywords_Clear);
			this.pnlContent_News.Controls.Add(this.wbContent_News);
			this.pnlContent_News.Controls.Add(this.linkContent_News_Type_Science);
			this.pnlContent_News.Controls.Add(this.txtContent_News_Keywords);
			this.pnlContent_News.Controls.Add(this.linkContent_News_Type_Current);
			this.pnlContent_News.Controls.Add(this.lblContent_News_Keywords);
			this.pnlContent_News.Location = new System.Drawing.Point(900, 900);
			this.pnlContent_News.Name = "pnlContent_News";
			this.pnlContent_News.Size = new System.Drawing.Size(696, 480);
			this.pnlContent_News.TabIndex = 214;
			this.pnlContent_News.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
			// 
			// btnContent_News_Keywords_Clear
			// 
			this.btnContent_News_Keywords_Clear.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.btnContent_News_Keywords_Clear.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnContent_News_Keywords_Clear.ForeColor = System.Drawing.Color.White;
			this.btnContent_News_Keywords_Clear.Location = new System.Drawing.Point(610, 8);
			this.btnContent_News_Keywords_Clear.Name = "btnContent_News_Keywords_Clear";
			this.btnContent_News_Keywords_Clear.Size = new System.Drawing.Size(75, 23);
			this.btnContent_News_Keywords_Clear.TabIndex = 37;
			this.btnContent_News_Keywords_Clear.Text = "Clear";
			this.btnContent_News_Keywords_Clear.UseVisualStyleBackColor = false;
			this.btnContent_News_Keywords_Clear.Click += new System.EventHandler(this.btnContent_News_Reset_Click);
			// 
			// wbContent_News
			// 
			this.wbContent_News.Location = new System.Drawing.Point(5, 39);
			this.wbContent_News.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbContent_News.Name = "wbContent_News";
			this.wbContent_News.Size = new System.Drawing.Size(680, 431);
			this.wbContent_News.TabIndex = 7;
			this.wbContent_News.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.wbContent_News_Navigating);
			// 
			// linkContent_News_Type_Science
			// 
			this.linkContent_News_Type_Science.AutoSize = true;
			this.linkContent_News_Type_Science.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkContent_News_Type_Science.Font = new System.Drawing.Font("Verdana", 9F);
			this.linkContent_News_Type_Science.ForeColor = System.Drawing.Color.DimGray;
			this.linkContent_News_Type_Science.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
			this.linkContent_News_Type_Science.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkContent_News_Type_Science.Location = new System.Drawing.Point(110, 11);
			this.linkContent_News_Type_Science.Name = "linkContent_News_Type_Science";
			this.linkContent_News_Type_Science.Size = new System.Drawing.Size(87, 20);
			this.linkContent_News_Type_Science.TabIndex = 35;
			this.linkContent_News_Type_Science.TabStop = true;
			this.linkContent_News_Type_Science.Tag = "";
			this.linkContent_News_Type_Science.Text = "Science Daily";
			this.linkContent_News_Type_Science.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkContent_News_Type_Science.UseCompatibleTextRendering = true;
			this.linkContent_News_Type_Science.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_News_Type_Click);
			// 
			// txtContent_News_Keywords
			// 
			this.txtContent_News_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtContent_News_Keywords.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.txtContent_News_Keywords.ForeColor = System.Drawing.Color.Blue;
			this.txtContent_News_Keywords.Location = new System.Drawing.Point(305, 9);
			this.txtContent_News_Keywords.Name = "txtContent_News_Keywords";
			this.txtContent_News_Keywords.Size = new System.Drawing.Size(299, 21);
			this.txtContent_News_Keywords.TabIndex = 30;
			this.txtContent_News_Keywords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContent_News_Keywords_KeyPress);
			this.txtContent_News_Keywords.Leave += new System.EventHandler(this.txtContent_News_Keywords_Leave);
			// 
			// linkContent_News_Type_Current
			// 
			this.linkContent_News_Type_Current.AutoSize = true;
			this.linkContent_News_Type_Current.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkContent_News_Type_Current.Font = new System.Drawing.Font("Verdana", 9F);
			this.linkContent_News_Type_Current.ForeColor = System.Drawing.Color.DimGray;
			this.linkContent_News_Type_Current.LinkArea = new System.Windows.Forms.LinkArea(0, 100);
			this.linkContent_News_Type_Current.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkContent_News_Type_Current.LinkColor = System.Drawing.Color.Firebrick;
			this.linkContent_News_Type_Current.Location = new System.Drawing.Point(6, 11);
			this.linkContent_News_Type_Current.Name = "linkContent_News_Type_Current";
			this.linkContent_News_Type_Current.Size = new System.Drawing.Size(85, 20);
			this.linkContent_News_Type_Current.TabIndex = 34;
			this.linkContent_News_Type_Current.TabStop = true;
			this.linkContent_News_Type_Current.Tag = "";
			this.linkContent_News_Type_Current.Text = "Google News";
			this.linkContent_News_Type_Current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkContent_News_Type_Current.UseCompatibleTextRendering = true;
			this.linkContent_News_Type_Current.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_News_Type_Click);
			// 
			// lblContent_News_Keywords
			// 
			this.lblContent_News_Keywords.AutoSize = true;
			this.lblContent_News_Keywords.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblContent_News_Keywords.Location = new System.Drawing.Point(225, 13);
			this.lblContent_News_Keywords.Name = "lblContent_News_Keywords";
			this.lblContent_News_Keywords.Size = new System.Drawing.Size(74, 14);
			this.lblContent_News_Keywords.TabIndex = 31;
			this.lblContent_News_Keywords.Text = "Keywords:";
			this.lblContent_News_Keywords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlContent_ImageOfTheDay_Top
            // 
            this.pnlContent_ImageOfTheDay_Top.Controls.Add(this.lblContent_ImageOfTheDay_Title);
            this.pnlContent_ImageOfTheDay_Top.Location = new System.Drawing.Point(900, 900);
            this.pnlContent_ImageOfTheDay_Top.Name = "pnlContent_ImageOfTheDay_Top";
            this.pnlContent_ImageOfTheDay_Top.Size = new System.Drawing.Size(695, 75);
            this.pnlContent_ImageOfTheDay_Top.TabIndex = 219;
            this.pnlContent_ImageOfTheDay_Top.Visible = false;
            // 
            // lblContent_ImageOfTheDay_Title
            // 
            this.lblContent_ImageOfTheDay_Title.BackColor = System.Drawing.Color.LightYellow;
            this.lblContent_ImageOfTheDay_Title.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblContent_ImageOfTheDay_Title.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_ImageOfTheDay_Title.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblContent_ImageOfTheDay_Title.Location = new System.Drawing.Point(5, 15);
            this.lblContent_ImageOfTheDay_Title.Name = "lblContent_ImageOfTheDay_Title";
            this.lblContent_ImageOfTheDay_Title.Size = new System.Drawing.Size(690, 65);
            this.lblContent_ImageOfTheDay_Title.TabIndex = 42;
            this.lblContent_ImageOfTheDay_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlContent_ImageOfTheDay_Bottom
            // 
            this.pnlContent_ImageOfTheDay_Bottom.Controls.Add(this.lblContent_ImageOfTheDay_Description);
            this.pnlContent_ImageOfTheDay_Bottom.Location = new System.Drawing.Point(900, 900);
            this.pnlContent_ImageOfTheDay_Bottom.Name = "pnlContent_ImageOfTheDay_Bottom";
            this.pnlContent_ImageOfTheDay_Bottom.Size = new System.Drawing.Size(695, 200);
            this.pnlContent_ImageOfTheDay_Bottom.TabIndex = 219;
            this.pnlContent_ImageOfTheDay_Bottom.Visible = false;
            // 
            // lblContent_ImageOfTheDay_Description
            // 
            this.lblContent_ImageOfTheDay_Description.BackColor = System.Drawing.Color.Transparent;
            this.lblContent_ImageOfTheDay_Description.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContent_ImageOfTheDay_Description.ForeColor = System.Drawing.Color.Black;
            this.lblContent_ImageOfTheDay_Description.Location = new System.Drawing.Point(5, 7);
            this.lblContent_ImageOfTheDay_Description.Name = "lblContent_ImageOfTheDay_Description";
            this.lblContent_ImageOfTheDay_Description.Size = new System.Drawing.Size(690, 195);
            this.lblContent_ImageOfTheDay_Description.TabIndex = 43;
            // 
            // linkContent_Locations_GoogleEarth
            // 
            this.linkContent_Locations_GoogleEarth.BackColor = System.Drawing.Color.Transparent;
            this.linkContent_Locations_GoogleEarth.DisabledLinkColor = System.Drawing.Color.DarkGray;
            this.linkContent_Locations_GoogleEarth.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.linkContent_Locations_GoogleEarth.ForeColor = System.Drawing.Color.DimGray;
            this.linkContent_Locations_GoogleEarth.LinkArea = new System.Windows.Forms.LinkArea(0, 500);
            this.linkContent_Locations_GoogleEarth.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkContent_Locations_GoogleEarth.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.linkContent_Locations_GoogleEarth.Location = new System.Drawing.Point(352, -4);
            this.linkContent_Locations_GoogleEarth.Name = "linkContent_Locations_GoogleEarth";
            this.linkContent_Locations_GoogleEarth.Size = new System.Drawing.Size(350, 24);
            this.linkContent_Locations_GoogleEarth.TabIndex = 211;
            this.linkContent_Locations_GoogleEarth.TabStop = true;
            this.linkContent_Locations_GoogleEarth.Tag = "";
            this.linkContent_Locations_GoogleEarth.Text = "Go to <LocationName>";
            this.linkContent_Locations_GoogleEarth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkContent_Locations_GoogleEarth.UseCompatibleTextRendering = true;
            this.linkContent_Locations_GoogleEarth.Visible = false;
            this.linkContent_Locations_GoogleEarth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContent_Locations_GoogleEarth_Click);
            this.linkContent_Locations_GoogleEarth.MouseHover += new System.EventHandler(this.linkContent_Detail_GoogleEarth_MouseHover);
            // 
            // pnlSettings_Locations_Global
			// 
			this.pnlSettings_Locations_Global.BackColor = System.Drawing.Color.Transparent;
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_LocationID_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_LocationID_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_SearchTips);
			this.pnlSettings_Locations_Global.Controls.Add(this.linkSettings_Locations_Global_RemoveLocation);
			this.pnlSettings_Locations_Global.Controls.Add(this.linkSettings_Locations_Global_AddLocation);
			this.pnlSettings_Locations_Global.Controls.Add(this.linkSettings_Locations_Global_NewLocation);
			this.pnlSettings_Locations_Global.Controls.Add(this.linkSettings_Locations_Global_RestoreDefaultLocationName);
			this.pnlSettings_Locations_Global.Controls.Add(this.linkSettings_Locations_Global_Search);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_CountryName_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_CountryName_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_PlaceName_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_PlaceName_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.txtSettings_Locations_Global_LocationName_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Elevation_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Elevation_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.txtSettings_Locations_Global_LocationName_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_TimeZone_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_TimeZone_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Info);
			this.pnlSettings_Locations_Global.Controls.Add(this.txtSettings_Locations_Global_Search);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Longitude_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Longitude_Header);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Latitude_Value);
			this.pnlSettings_Locations_Global.Controls.Add(this.lblSettings_Locations_Global_Latitude_Header);
			this.pnlSettings_Locations_Global.Location = new System.Drawing.Point(900, 900);
			this.pnlSettings_Locations_Global.Name = "pnlSettings_Locations_Global";
			this.pnlSettings_Locations_Global.Size = new System.Drawing.Size(695, 627);
			this.pnlSettings_Locations_Global.TabIndex = 210;
			this.pnlSettings_Locations_Global.Visible = false;
			// 
			// lblSettings_Locations_Global_LocationID_Value
			// 
			this.lblSettings_Locations_Global_LocationID_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_LocationID_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_LocationID_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_LocationID_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_LocationID_Value.Location = new System.Drawing.Point(12, 523);
			this.lblSettings_Locations_Global_LocationID_Value.Name = "lblSettings_Locations_Global_LocationID_Value";
			this.lblSettings_Locations_Global_LocationID_Value.Size = new System.Drawing.Size(196, 24);
			this.lblSettings_Locations_Global_LocationID_Value.TabIndex = 167;
			this.lblSettings_Locations_Global_LocationID_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_LocationID_Header
			// 
			this.lblSettings_Locations_Global_LocationID_Header.AutoSize = true;
			this.lblSettings_Locations_Global_LocationID_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_LocationID_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_LocationID_Header.Location = new System.Drawing.Point(9, 505);
			this.lblSettings_Locations_Global_LocationID_Header.Name = "lblSettings_Locations_Global_LocationID_Header";
			this.lblSettings_Locations_Global_LocationID_Header.Size = new System.Drawing.Size(90, 16);
			this.lblSettings_Locations_Global_LocationID_Header.TabIndex = 166;
			this.lblSettings_Locations_Global_LocationID_Header.Text = "Location ID";
			// 
			// lblSettings_Locations_Global_SearchTips
			// 
			this.lblSettings_Locations_Global_SearchTips.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblSettings_Locations_Global_SearchTips.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_SearchTips.Location = new System.Drawing.Point(12, 260);
			this.lblSettings_Locations_Global_SearchTips.Name = "lblSettings_Locations_Global_SearchTips";
			this.lblSettings_Locations_Global_SearchTips.Size = new System.Drawing.Size(677, 60);
			this.lblSettings_Locations_Global_SearchTips.TabIndex = 165;
			// 
			// linkSettings_Locations_Global_RemoveLocation
			// 
			this.linkSettings_Locations_Global_RemoveLocation.AutoSize = true;
			this.linkSettings_Locations_Global_RemoveLocation.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings_Locations_Global_RemoveLocation.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkSettings_Locations_Global_RemoveLocation.Font = new System.Drawing.Font("Verdana", 11F);
			this.linkSettings_Locations_Global_RemoveLocation.ForeColor = System.Drawing.Color.DimGray;
			this.linkSettings_Locations_Global_RemoveLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSettings_Locations_Global_RemoveLocation.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
			this.linkSettings_Locations_Global_RemoveLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSettings_Locations_Global_RemoveLocation.Location = new System.Drawing.Point(548, 587);
			this.linkSettings_Locations_Global_RemoveLocation.Name = "linkSettings_Locations_Global_RemoveLocation";
			this.linkSettings_Locations_Global_RemoveLocation.Size = new System.Drawing.Size(135, 23);
			this.linkSettings_Locations_Global_RemoveLocation.TabIndex = 164;
			this.linkSettings_Locations_Global_RemoveLocation.TabStop = true;
			this.linkSettings_Locations_Global_RemoveLocation.Tag = "";
			this.linkSettings_Locations_Global_RemoveLocation.Text = "Remove Location";
			this.linkSettings_Locations_Global_RemoveLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkSettings_Locations_Global_RemoveLocation.UseCompatibleTextRendering = true;
			this.linkSettings_Locations_Global_RemoveLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSettings_Locations_Global_Click);
			// 
			// linkSettings_Locations_Global_AddLocation
			// 
			this.linkSettings_Locations_Global_AddLocation.AutoSize = true;
			this.linkSettings_Locations_Global_AddLocation.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings_Locations_Global_AddLocation.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkSettings_Locations_Global_AddLocation.Font = new System.Drawing.Font("Verdana", 11F);
			this.linkSettings_Locations_Global_AddLocation.ForeColor = System.Drawing.Color.DimGray;
			this.linkSettings_Locations_Global_AddLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSettings_Locations_Global_AddLocation.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
			this.linkSettings_Locations_Global_AddLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSettings_Locations_Global_AddLocation.Location = new System.Drawing.Point(280, 587);
			this.linkSettings_Locations_Global_AddLocation.Name = "linkSettings_Locations_Global_AddLocation";
			this.linkSettings_Locations_Global_AddLocation.Size = new System.Drawing.Size(103, 23);
			this.linkSettings_Locations_Global_AddLocation.TabIndex = 163;
			this.linkSettings_Locations_Global_AddLocation.TabStop = true;
			this.linkSettings_Locations_Global_AddLocation.Tag = "";
			this.linkSettings_Locations_Global_AddLocation.Text = "Add Location";
			this.linkSettings_Locations_Global_AddLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkSettings_Locations_Global_AddLocation.UseCompatibleTextRendering = true;
			this.linkSettings_Locations_Global_AddLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkSettings_Locations_Global_Click);
			// 
			// linkSettings_Locations_Global_NewLocation
			// 
			this.linkSettings_Locations_Global_NewLocation.AutoSize = true;
			this.linkSettings_Locations_Global_NewLocation.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings_Locations_Global_NewLocation.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkSettings_Locations_Global_NewLocation.Font = new System.Drawing.Font("Verdana", 11F);
			this.linkSettings_Locations_Global_NewLocation.ForeColor = System.Drawing.Color.DimGray;
			this.linkSettings_Locations_Global_NewLocation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSettings_Locations_Global_NewLocation.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
			this.linkSettings_Locations_Global_NewLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSettings_Locations_Global_NewLocation.Location = new System.Drawing.Point(9, 587);
			this.linkSettings_Locations_Global_NewLocation.Name = "linkSettings_Locations_Global_NewLocation";
			this.linkSettings_Locations_Global_NewLocation.Size = new System.Drawing.Size(107, 23);
			this.linkSettings_Locations_Global_NewLocation.TabIndex = 162;
			this.linkSettings_Locations_Global_NewLocation.TabStop = true;
			this.linkSettings_Locations_Global_NewLocation.Tag = "";
			this.linkSettings_Locations_Global_NewLocation.Text = "New Location";
			this.linkSettings_Locations_Global_NewLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkSettings_Locations_Global_NewLocation.UseCompatibleTextRendering = true;
			this.linkSettings_Locations_Global_NewLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkSettings_Locations_Global_Click);
			// 
			// linkSettings_Locations_Global_RestoreDefaultLocationName
			// 
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.AutoSize = true;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Font = new System.Drawing.Font("Verdana", 11F);
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.ForeColor = System.Drawing.Color.DimGray;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Location = new System.Drawing.Point(510, 358);
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Name = "linkSettings_Locations_Global_RestoreDefaultLocationName";
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Size = new System.Drawing.Size(172, 23);
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.TabIndex = 161;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.TabStop = true;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Tag = "";
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.Text = "Restore Default Name";
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.UseCompatibleTextRendering = true;
			this.linkSettings_Locations_Global_RestoreDefaultLocationName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkSettings_Locations_Global_Click);
			// 
			// linkSettings_Locations_Global_Search
			// 
			this.linkSettings_Locations_Global_Search.AutoSize = true;
			this.linkSettings_Locations_Global_Search.BackColor = System.Drawing.Color.Transparent;
			this.linkSettings_Locations_Global_Search.DisabledLinkColor = System.Drawing.Color.DarkGray;
			this.linkSettings_Locations_Global_Search.Font = new System.Drawing.Font("Verdana", 11F);
			this.linkSettings_Locations_Global_Search.ForeColor = System.Drawing.Color.DimGray;
			this.linkSettings_Locations_Global_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSettings_Locations_Global_Search.LinkArea = new System.Windows.Forms.LinkArea(0, 200);
			this.linkSettings_Locations_Global_Search.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSettings_Locations_Global_Search.Location = new System.Drawing.Point(510, 229);
			this.linkSettings_Locations_Global_Search.Name = "linkSettings_Locations_Global_Search";
			this.linkSettings_Locations_Global_Search.Size = new System.Drawing.Size(58, 23);
			this.linkSettings_Locations_Global_Search.TabIndex = 160;
			this.linkSettings_Locations_Global_Search.TabStop = true;
			this.linkSettings_Locations_Global_Search.Tag = "";
			this.linkSettings_Locations_Global_Search.Text = "Search";
			this.linkSettings_Locations_Global_Search.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkSettings_Locations_Global_Search.UseCompatibleTextRendering = true;
			this.linkSettings_Locations_Global_Search.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkSettings_Locations_Global_Click);
			// 
			// lblSettings_Locations_Global_CountryName_Value
			// 
			this.lblSettings_Locations_Global_CountryName_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_CountryName_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_CountryName_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_CountryName_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_CountryName_Value.Location = new System.Drawing.Point(371, 415);
			this.lblSettings_Locations_Global_CountryName_Value.Name = "lblSettings_Locations_Global_CountryName_Value";
			this.lblSettings_Locations_Global_CountryName_Value.Size = new System.Drawing.Size(312, 24);
			this.lblSettings_Locations_Global_CountryName_Value.TabIndex = 81;
			this.lblSettings_Locations_Global_CountryName_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_CountryName_Header
			// 
			this.lblSettings_Locations_Global_CountryName_Header.AutoSize = true;
			this.lblSettings_Locations_Global_CountryName_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_CountryName_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_CountryName_Header.Location = new System.Drawing.Point(368, 396);
			this.lblSettings_Locations_Global_CountryName_Header.Name = "lblSettings_Locations_Global_CountryName_Header";
			this.lblSettings_Locations_Global_CountryName_Header.Size = new System.Drawing.Size(66, 16);
			this.lblSettings_Locations_Global_CountryName_Header.TabIndex = 80;
			this.lblSettings_Locations_Global_CountryName_Header.Text = "Country";
			// 
			// lblSettings_Locations_Global_PlaceName_Value
			// 
			this.lblSettings_Locations_Global_PlaceName_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_PlaceName_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_PlaceName_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_PlaceName_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_PlaceName_Value.Location = new System.Drawing.Point(12, 415);
			this.lblSettings_Locations_Global_PlaceName_Value.Name = "lblSettings_Locations_Global_PlaceName_Value";
			this.lblSettings_Locations_Global_PlaceName_Value.Size = new System.Drawing.Size(338, 24);
			this.lblSettings_Locations_Global_PlaceName_Value.TabIndex = 79;
			this.lblSettings_Locations_Global_PlaceName_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_PlaceName_Header
			// 
			this.lblSettings_Locations_Global_PlaceName_Header.AutoSize = true;
			this.lblSettings_Locations_Global_PlaceName_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_PlaceName_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_PlaceName_Header.Location = new System.Drawing.Point(9, 396);
			this.lblSettings_Locations_Global_PlaceName_Header.Name = "lblSettings_Locations_Global_PlaceName_Header";
			this.lblSettings_Locations_Global_PlaceName_Header.Size = new System.Drawing.Size(141, 16);
			this.lblSettings_Locations_Global_PlaceName_Header.TabIndex = 78;
			this.lblSettings_Locations_Global_PlaceName_Header.Text = "Place (City/Town)";
			// 
			// txtSettings_Locations_Global_LocationName_Value
			// 
			this.txtSettings_Locations_Global_LocationName_Value.Enabled = false;
			this.txtSettings_Locations_Global_LocationName_Value.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.txtSettings_Locations_Global_LocationName_Value.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.txtSettings_Locations_Global_LocationName_Value.Location = new System.Drawing.Point(12, 355);
			this.txtSettings_Locations_Global_LocationName_Value.Name = "txtSettings_Locations_Global_LocationName_Value";
			this.txtSettings_Locations_Global_LocationName_Value.Size = new System.Drawing.Size(487, 24);
			this.txtSettings_Locations_Global_LocationName_Value.TabIndex = 2;
			this.txtSettings_Locations_Global_LocationName_Value.Leave += new System.EventHandler(this.txtSettings_Locations_Global_LocationName_Leave);
			// 
			// lblSettings_Locations_Global_Elevation_Value
			// 
			this.lblSettings_Locations_Global_Elevation_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_Elevation_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_Elevation_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_Elevation_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_Elevation_Value.Location = new System.Drawing.Point(533, 470);
			this.lblSettings_Locations_Global_Elevation_Value.Name = "lblSettings_Locations_Global_Elevation_Value";
			this.lblSettings_Locations_Global_Elevation_Value.Size = new System.Drawing.Size(98, 24);
			this.lblSettings_Locations_Global_Elevation_Value.TabIndex = 76;
			this.lblSettings_Locations_Global_Elevation_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_Elevation_Header
			// 
			this.lblSettings_Locations_Global_Elevation_Header.AutoSize = true;
			this.lblSettings_Locations_Global_Elevation_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_Elevation_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_Elevation_Header.Location = new System.Drawing.Point(531, 452);
			this.lblSettings_Locations_Global_Elevation_Header.Name = "lblSettings_Locations_Global_Elevation_Header";
			this.lblSettings_Locations_Global_Elevation_Header.Size = new System.Drawing.Size(76, 16);
			this.lblSettings_Locations_Global_Elevation_Header.TabIndex = 75;
			this.lblSettings_Locations_Global_Elevation_Header.Text = "Elevation";
			// 
			// txtSettings_Locations_Global_LocationName_Header
			// 
			this.txtSettings_Locations_Global_LocationName_Header.AutoSize = true;
			this.txtSettings_Locations_Global_LocationName_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.txtSettings_Locations_Global_LocationName_Header.ForeColor = System.Drawing.Color.Black;
			this.txtSettings_Locations_Global_LocationName_Header.Location = new System.Drawing.Point(9, 337);
			this.txtSettings_Locations_Global_LocationName_Header.Name = "txtSettings_Locations_Global_LocationName_Header";
			this.txtSettings_Locations_Global_LocationName_Header.Size = new System.Drawing.Size(127, 16);
			this.txtSettings_Locations_Global_LocationName_Header.TabIndex = 73;
			this.txtSettings_Locations_Global_LocationName_Header.Text = "LOCATION NAME";
			// 
			// lblSettings_Locations_Global_TimeZone_Value
			// 
			this.lblSettings_Locations_Global_TimeZone_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_TimeZone_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_TimeZone_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_TimeZone_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_TimeZone_Value.Location = new System.Drawing.Point(12, 470);
			this.lblSettings_Locations_Global_TimeZone_Value.Name = "lblSettings_Locations_Global_TimeZone_Value";
			this.lblSettings_Locations_Global_TimeZone_Value.Size = new System.Drawing.Size(256, 24);
			this.lblSettings_Locations_Global_TimeZone_Value.TabIndex = 70;
			this.lblSettings_Locations_Global_TimeZone_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_TimeZone_Header
			// 
			this.lblSettings_Locations_Global_TimeZone_Header.AutoSize = true;
			this.lblSettings_Locations_Global_TimeZone_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_TimeZone_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_TimeZone_Header.Location = new System.Drawing.Point(9, 452);
			this.lblSettings_Locations_Global_TimeZone_Header.Name = "lblSettings_Locations_Global_TimeZone_Header";
			this.lblSettings_Locations_Global_TimeZone_Header.Size = new System.Drawing.Size(83, 16);
			this.lblSettings_Locations_Global_TimeZone_Header.TabIndex = 69;
			this.lblSettings_Locations_Global_TimeZone_Header.Text = "Time Zone";
			// 
			// lblSettings_Locations_Global_Info
			// 
			this.lblSettings_Locations_Global_Info.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_Info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_Info.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblSettings_Locations_Global_Info.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblSettings_Locations_Global_Info.Location = new System.Drawing.Point(5, 15);
			this.lblSettings_Locations_Global_Info.Name = "lblSettings_Locations_Global_Info";
			this.lblSettings_Locations_Global_Info.Size = new System.Drawing.Size(682, 197);
			this.lblSettings_Locations_Global_Info.TabIndex = 64;
			this.lblSettings_Locations_Global_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSettings_Locations_Global_Search
			// 
			this.txtSettings_Locations_Global_Search.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSettings_Locations_Global_Search.Enabled = false;
			this.txtSettings_Locations_Global_Search.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtSettings_Locations_Global_Search.Location = new System.Drawing.Point(12, 226);
			this.txtSettings_Locations_Global_Search.Name = "txtSettings_Locations_Global_Search";
			this.txtSettings_Locations_Global_Search.Size = new System.Drawing.Size(487, 24);
			this.txtSettings_Locations_Global_Search.TabIndex = 0;
			this.txtSettings_Locations_Global_Search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSettings_LocationSearch_KeyPress);
			// 
			// lblSettings_Locations_Global_Longitude_Value
			// 
			this.lblSettings_Locations_Global_Longitude_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_Longitude_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_Longitude_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_Longitude_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_Longitude_Value.Location = new System.Drawing.Point(414, 470);
			this.lblSettings_Locations_Global_Longitude_Value.Name = "lblSettings_Locations_Global_Longitude_Value";
			this.lblSettings_Locations_Global_Longitude_Value.Size = new System.Drawing.Size(98, 24);
			this.lblSettings_Locations_Global_Longitude_Value.TabIndex = 58;
			this.lblSettings_Locations_Global_Longitude_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_Longitude_Header
			// 
			this.lblSettings_Locations_Global_Longitude_Header.AutoSize = true;
			this.lblSettings_Locations_Global_Longitude_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_Longitude_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_Longitude_Header.Location = new System.Drawing.Point(412, 452);
			this.lblSettings_Locations_Global_Longitude_Header.Name = "lblSettings_Locations_Global_Longitude_Header";
			this.lblSettings_Locations_Global_Longitude_Header.Size = new System.Drawing.Size(80, 16);
			this.lblSettings_Locations_Global_Longitude_Header.TabIndex = 57;
			this.lblSettings_Locations_Global_Longitude_Header.Text = "Longitude";
			// 
			// lblSettings_Locations_Global_Latitude_Value
			// 
			this.lblSettings_Locations_Global_Latitude_Value.BackColor = System.Drawing.Color.LightYellow;
			this.lblSettings_Locations_Global_Latitude_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSettings_Locations_Global_Latitude_Value.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSettings_Locations_Global_Latitude_Value.ForeColor = System.Drawing.Color.Firebrick;
			this.lblSettings_Locations_Global_Latitude_Value.Location = new System.Drawing.Point(294, 470);
			this.lblSettings_Locations_Global_Latitude_Value.Name = "lblSettings_Locations_Global_Latitude_Value";
			this.lblSettings_Locations_Global_Latitude_Value.Size = new System.Drawing.Size(98, 24);
			this.lblSettings_Locations_Global_Latitude_Value.TabIndex = 56;
			this.lblSettings_Locations_Global_Latitude_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSettings_Locations_Global_Latitude_Header
			// 
			this.lblSettings_Locations_Global_Latitude_Header.AutoSize = true;
			this.lblSettings_Locations_Global_Latitude_Header.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblSettings_Locations_Global_Latitude_Header.ForeColor = System.Drawing.Color.Black;
			this.lblSettings_Locations_Global_Latitude_Header.Location = new System.Drawing.Point(291, 452);
			this.lblSettings_Locations_Global_Latitude_Header.Name = "lblSettings_Locations_Global_Latitude_Header";
			this.lblSettings_Locations_Global_Latitude_Header.Size = new System.Drawing.Size(68, 16);
			this.lblSettings_Locations_Global_Latitude_Header.TabIndex = 55;
			this.lblSettings_Locations_Global_Latitude_Header.Text = "Latitude";
			// 
			// pbContent_Secondary
			// 
			this.pbContent_Secondary.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbContent_Secondary.Location = new System.Drawing.Point(900, 900);
			this.pbContent_Secondary.Name = "pbContent_Secondary";
			this.pbContent_Secondary.Size = new System.Drawing.Size(100, 100);
			this.pbContent_Secondary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbContent_Secondary.TabIndex = 209;
			this.pbContent_Secondary.TabStop = false;
			this.pbContent_Secondary.Visible = false;
			this.pbContent_Secondary.MouseEnter += new System.EventHandler(this.pbContent_MouseEnter);
			// 
			// gbContent_UnitedStates_Fire_Details_ActiveFireMaps
			// 
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.BackColor = System.Drawing.Color.Transparent;
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Alaska);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_CONUS);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.lblContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GeoMAC);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_MapLegend);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandCover);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_LandStatus);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_FireWeatherWatchesWarnings);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_ForecastedFireDanger);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Controls.Add(this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_Topography);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Location = new System.Drawing.Point(900, 900);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Name = "gbContent_UnitedStates_Fire_Details_ActiveFireMaps";
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Size = new System.Drawing.Size(695, 130);
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.TabIndex = 208;
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.TabStop = false;
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.Visible = false;
			this.gbContent_UnitedStates_Fire_Details_ActiveFireMaps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
			// 
			// linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii
			// 
			this.linkContent_UnitedStates_Fire_Detail_ActiveFireMap_GoogleEarth_Hawaii.AutoSize = true;
        }
    }
}
