/*
 * Fills, highlights and titles a fixed column of 25 activity buttons on the main form, adapting to
 * whichever screen is current. Content_Activity_AddItem puts an activity into the first button
 * whose Text is empty. It picks the border and font size from the colour, the title and the
 * current screen, and keeps the full data in Tag. Content_Activity_SetSelected resets all 25
 * buttons, bolds and fills one chosen by a 1-based index, and records an identifier for it in a
 * per-screen field. Content_Activity_SetTitle parses a data string into a headline and place,
 * writes the title into that screen's group box, and can keep it as the selected title. All three
 * read m_iCurrentPosition_Main and the per-screen position fields, and send exceptions to
 * Program.HandleTheError.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EarthAlerts
{
	public partial class frmMain : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Empty Text is what marks a button as free, so slots fill in order 1 to 25. A button
		/// becomes reusable only once its Text is empty again.
		/// </summary>
		private void Content_Activity_AddItem(System.Drawing.Color oActivityColor, string sActivityTag, string sActivityTitle)
		{
			try
			{
				Button btnContent_Activity = null;
				if (this.btnContent_Activity1.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity1;
				}
				else if (this.btnContent_Activity2.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity2;
				}
				else if (this.btnContent_Activity3.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity3;
				}
				else if (this.btnContent_Activity4.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity4;
				}
				else if (this.btnContent_Activity5.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity5;
				}
				else if (this.btnContent_Activity6.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity6;
				}
				else if (this.btnContent_Activity7.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity7;
				}
				else if (this.btnContent_Activity8.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity8;
				}
				else if (this.btnContent_Activity9.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity9;
				}
				else if (this.btnContent_Activity10.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity10;
				}
				else if (this.btnContent_Activity11.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity11;
				}
				else if (this.btnContent_Activity12.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity12;
				}
				else if (this.btnContent_Activity13.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity13;
				}
				else if (this.btnContent_Activity14.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity14;
				}
				else if (this.btnContent_Activity15.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity15;
				}
				else if (this.btnContent_Activity16.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity16;
				}
				else if (this.btnContent_Activity17.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity17;
				}
				else if (this.btnContent_Activity18.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity18;
				}
				else if (this.btnContent_Activity19.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity19;
				}
				else if (this.btnContent_Activity20.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity20;
				}
				else if (this.btnContent_Activity21.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity21;
				}
				else if (this.btnContent_Activity22.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity22;
				}
				else if (this.btnContent_Activity23.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity23;
				}
				else if (this.btnContent_Activity24.Text.Length == 0)
				{
					btnContent_Activity = this.btnContent_Activity24;
				}
				else
				{
					// Reached only when buttons 1 to 24 all have text. If 25 is taken too, the
					// item is dropped without touching any button or the visible count.
					if (this.btnContent_Activity25.Text.Length != 0)
					{
						return;
					}
					btnContent_Activity = this.btnContent_Activity25;
				}
				// Color's == compares the named-colour state as well as ARGB, so an unnamed colour
				// equal in ARGB to White falls to the last branch. Gray and white get a 1-pixel
				// outline; every other colour gets 2 pixels.
				if (oActivityColor == this.m_oColor_GrayLight)
				{
					// SetSelected tests for this DarkGray border to recognise a gray item. An
					// activity passed in as Color.DarkGray itself also ends up with a DarkGray
					// border through the last branch.
					btnContent_Activity.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
					btnContent_Activity.FlatAppearance.BorderSize = 1;
				}
				else if (oActivityColor == System.Drawing.Color.White)
				{
					btnContent_Activity.FlatAppearance.BorderColor = System.Drawing.Color.Black;
					btnContent_Activity.FlatAppearance.BorderSize = 1;
				}
				else if (oActivityColor == this.m_oColor_BlueLight)
				{
					btnContent_Activity.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
					btnContent_Activity.FlatAppearance.BorderSize = 2;
				}
				else if (oActivityColor == this.m_oColor_GreenLight)
				{
					btnContent_Activity.FlatAppearance.BorderColor = System.Drawing.Color.SeaGreen;
					btnContent_Activity.FlatAppearance.BorderSize = 2;
				}
				else if (oActivityColor == this.m_oColor_YellowLight)
				{
					btnContent_Activity.FlatAppearance.BorderColor = System.Drawing.Color.Goldenrod;
					btnContent_Activity.FlatAppearance.BorderSize = 2;
				}
				else
				{
					btnContent_Activity.FlatAppearance.BorderColor = oActivityColor;
					btnContent_Activity.FlatAppearance.BorderSize = 2;
				}
				// The activity colour is kept only here. SetSelected reads MouseOverBackColor back
				// as the fill for the selected state.
				btnContent_Activity.FlatAppearance.MouseOverBackColor = oActivityColor;
				// Starts at 9 points. The first matching rule wins, so a title containing
				// "Magnitude" or "Landslide Hazard" gets 7.25 on any screen.
				float fFontSize = 9f;
				if (sActivityTitle.Contains("Magnitude") | sActivityTitle.Contains("Landslide Hazard"))
				{
					fFontSize = 7.25f;
				}
				else if ((this.m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.UnitedStates) && (this.m_iCurrentPosition_Screen_UnitedStates == frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather))
				{
					if (sActivityTitle.Contains("SPC "))
					{
						fFontSize = 8f;
					}
					else if (sActivityTitle.Contains("Severe Weather Outlook"))
					{
						fFontSize = 7.75f;
					}
				}
				else if (((this.m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.Global) && (this.m_iCurrentPosition_Screen_Global == frmMain.enumCurrentPosition_Screen_Global.Volcano)) | ((this.m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.UnitedStates) && (this.m_iCurrentPosition_Screen_UnitedStates == frmMain.enumCurrentPosition_Screen_UnitedStates.Volcano)))
				{
					// Padding each dash also changes the displayed text, and it puts spaces into
					// the title. Any title that contained a dash therefore falls to 9 points
					// below. For example, a 12-character name with no space gets 8 points, one of
					// 15 or more gets 6.75, and a 7-character name gets 9.
					if (sActivityTitle.Contains("-"))
					{
						sActivityTitle = sActivityTitle.Replace("-", " - ");
					}
					if (((sActivityTitle.Length >= 15) & !sActivityTitle.Contains(" ")))
					{
						fFontSize = 6.75f;
					}
					else if (((sActivityTitle.Length >= 11) & !sActivityTitle.Contains(" ")))
					{
						fFontSize = 8f;
					}
					else
					{
						fFontSize = 9f;
					}
				}
				else if ((this.m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.Global) && (this.m_iCurrentPosition_Screen_Global == frmMain.enumCurrentPosition_Screen_Global.TropicalCyclone))
				{
					// Only the bare storm name is measured, using the same prefix chain as
					// SetSelected. "Tropical Storm Alberto" becomes "ALBERTO", which has 7
					// characters and stays at 9 points. "POST-TROPICAL " and "SUBTROPICAL " are
					// removed before "TROPICAL " so no "POST-" or "SUB" is left. The upper-casing
					// is used only for the measure; the button keeps the title's own case.
					if (sActivityTitle.ToUpper().Replace("REMNANTS OF ", "").Replace("DEPRESSION ", "").Replace("POST-TROPICAL ", "").Replace("SUBTROPICAL ", "")
						.Replace("TROPICAL ", "").Replace("STORM ", "").Replace("HURRICANE ", "").Replace("TYPHOON ", "").Replace("SUPER ", "")
						.Replace("CYCLONE ", "").Length > 10)
					{
						fFontSize = 8f;
					}
				}
				else if ((this.m_iCurrentPosition_Main == frmMain.enumCurrentPosition_Main.Locations) && (this.m_iCurrentPosition_Screen_Location_UnitedStates == frmMain.enumCurrentPosition_Screen_Location.FireOther))
				{
					// Words are counted by single spaces, so doubled spaces add empty entries.
					// Five or more pieces give 7.5 points, four give 8, and fewer keep 9.
					string[] aWords = sActivityTitle.Split(new char[] { ' ' });
					if ((aWords.Length > 4))
					{
						fFontSize = 7.5f;
					}
					else if ((aWords.Length > 3))
					{
						fFontSize = 8f;
					}
				}
				btnContent_Activity.Font = new System.Drawing.Font("Verdana", fFontSize, System.Drawing.FontStyle.Regular);
				// Tag holds the full activity data. SetSelected later pulls the event id for
				// earthquakes and tsunamis out of it.
				btnContent_Activity.Tag = sActivityTag;
				// A single & in button text is taken as a mnemonic prefix, so it is doubled to
				// show a literal ampersand. This is done after font sizing, so the length tests
				// above saw the undoubled title.
				sActivityTitle = sActivityTitle.Replace("&", "&&");
				btnContent_Activity.Text = sActivityTitle;
				btnContent_Activity.Visible = true;
				// The count rises only when a button was actually filled; the early return above
				// skips it.
				m_iCount_ActivityButtonsCurrentlyVisible++;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - Content_Activity_AddItem", ex, !this.m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// iItemSelected is 1-based, and -1 clears the selection. Any other value outside 1 to 25
		/// leaves the button null, so the Text read below throws into the handler after every
		/// button has already been reset.
		/// </summary>
		private void Content_Activity_SetSelected(int iItemSelected)
		{
			try
			{
				Button btnContent_Activity = null;
				// Every button returns to the unselected look before one is highlighted. This
				// means only one bold button remains at a time.
				for (int iButton = 1; iButton <= 25; iButton++)
				{
					switch (iButton)
					{
						case 1:
							btnContent_Activity = this.btnContent_Activity1;
							break;
						case 2:
							btnContent_Activity = this.btnContent_Activity2;
							break;
						case 3:
							btnContent_Activity = this.btnContent_Activity3;
							break;
						case 4:
							btnContent_Activity = this.btnContent_Activity4;
							break;
						case 5:
							btnContent_Activity = this.btnContent_Activity5;
							break;
						case 6:
							btnContent_Activity = this.btnContent_Activity6;
							break;
						case 7:
							btnContent_Activity = this.btnContent_Activity7;
							break;
						case 8:
							btnContent_Activity = this.btnContent_Activity8;
							break;
						case 9:
							btnContent_Activity = this.btnContent_Activity9;
							break;
						case 10:
							btnContent_Activity = this.btnContent_Activity10;
							break;
						case 11:
							btnContent_Activity = this.btnContent_Activity11;
							break;
						case 12:
							btnContent_Activity = this.btnContent_Activity12;
							break;
						case 13:
							btnContent_Activity = this.btnContent_Activity13;
							break;
						case 14:
							btnContent_Activity = this.btnContent_Activity14;
							break;
						case 15:
							btnContent_Activity = this.btnContent_Activity15;
							break;
						case 16:
							btnContent_Activity = this.btnContent_Activity16;
							break;
						case 17:
							btnContent_Activity = this.btnContent_Activity17;
							break;
						case 18:
							btnContent_Activity = this.btnContent_Activity18;
							break;
						case 19:
							btnContent_Activity = this.btnContent_Activity19;
							break;
						case 20:
							btnContent_Activity = this.btnContent_Activity20;
							break;
						case 21:
							btnContent_Activity = this.btnContent_Activity21;
							break;
						case 22:
							btnContent_Activity = this.btnContent_Activity22;
							break;
						case 23:
							btnContent_Activity = this.btnContent_Activity23;
							break;
						case 24:
							btnContent_Activity = this.btnContent_Activity24;
							break;
						case 25:
							btnContent_Activity = this.btnContent_Activity25;
							break;
					}
					btnContent_Activity.BackColor = System.Drawing.Color.Transparent;
					btnContent_Activity.ForeColor = System.Drawing.Color.Black;
					// Only the style changes. The size that AddItem chose for this title is
					// carried over.
					btnContent_Activity.Font = new System.Drawing.Font("Verdana", btnContent_Activity.Font.Size, System.Drawing.FontStyle.Regular);
				}
				if (iItemSelected == -1)
				{
					return;
				}
				btnContent_Activity = null;
				switch (iItemSelected)
				{
					case 1:
						btnContent_Activity = this.btnContent_Activity1;
						break;
					case 2:
						btnContent_Activity = this.btnContent_Activity2;
						break;
					case 3:
						btnContent_Activity = this.btnContent_Activity3;
						break;
					case 4:
						btnContent_Activity = this.btnContent_Activity4;
						break;
					case 5:
						btnContent_Activity = this.btnContent_Activity5;
						break;
					case 6:
						btnContent_Activity = this.btnContent_Activity6;
						break;
					case 7:
						btnContent_Activity = this.btnContent_Activity7;
						break;
					case 8:
						btnContent_Activity = this.btnContent_Activity8;
						break;
					case 9:
						btnContent_Activity = this.btnContent_Activity9;
						break;
					case 10:
						btnContent_Activity = this.btnContent_Activity10;
						break;
					case 11:
						btnContent_Activity = this.btnContent_Activity11;
						break;
					case 12:
						btnContent_Activity = this.btnContent_Activity12;
						break;
					case 13:
						btnContent_Activity = this.btnContent_Activity13;
						break;
					case 14:
						btnContent_Activity = this.btnContent_Activity14;
						break;
					case 15:
						btnContent_Activity = this.btnContent_Activity15;
						break;
					case 16:
						btnContent_Activity = this.btnContent_Activity16;
						break;
					case 17:
						btnContent_Activity = this.btnContent_Activity17;
						break;
					case 18:
						btnContent_Activity = this.btnContent_Activity18;
						break;
					case 19:
						btnContent_Activity = this.btnContent_Activity19;
						break;
					case 20:
						btnContent_Activity = this.btnContent_Activity20;
						break;
					case 21:
						btnContent_Activity = this.btnContent_Activity21;
						break;
					case 22:
						btnContent_Activity = this.btnContent_Activity22;
						break;
					case 23:
						btnContent_Activity = this.btnContent_Activity23;
						break;
					case 24:
						btnContent_Activity = this.btnContent_Activity24;
						break;
					case 25:
						btnContent_Activity = this.btnContent_Activity25;
						break;
				}
				// A free slot with no text is neither highlighted nor recorded.
				if (btnContent_Activity.Text.Length > 0)
				{
					string sButtonText = btnContent_Activity.Text;
					// The current activity is stored per screen. Earthquake and tsunami entries
					// use a kind prefix plus the event id taken from Tag, with "EVENT ID:" and a
					// tab and a line feed as bounds. The other screens store the button text.
					frmMain.enumCurrentPosition_Main currentPosition_Main = this.m_iCurrentPosition_Main;
					switch (currentPosition_Main)
					{
						case frmMain.enumCurrentPosition_Main.Global:
							switch (this.m_iCurrentPosition_Screen_Global)
							{
								case frmMain.enumCurrentPosition_Screen_Global.Earthquake:
									this.m_sCurrentPosition_Global_Earthquake_Activity = "Earthquake|" + Program.SubString_ExtractPiece(btnContent_Activity.Tag.ToString(), "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
									break;
								case frmMain.enumCurrentPosition_Screen_Global.Tsunami:
									this.m_sCurrentPosition_Global_Tsunami_Activity = "Tsunami|" + Program.SubString_ExtractPiece(btnContent_Activity.Tag.ToString(), "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
									break;
								case frmMain.enumCurrentPosition_Screen_Global.Volcano:
									// The button text already has AddItem's " - " dash padding and
									// doubled ampersands, so the stored value matches the display
									// rather than the original title.
									this.m_sCurrentPosition_Global_Volcano_Activity = sButtonText;
									break;
								case frmMain.enumCurrentPosition_Screen_Global.TropicalCyclone:
									// Only the bare name is stored. For example, "Post-Tropical
									// Cyclone Ian" becomes "POST-TROPICAL CYCLONE IAN", loses
									// "POST-TROPICAL " and then "CYCLONE ", and is trimmed to
									// "IAN".
									sButtonText = sButtonText.ToUpper();
									sButtonText = sButtonText.Replace("REMNANTS OF ", "");
									sButtonText = sButtonText.Replace("DEPRESSION ", "");
									sButtonText = sButtonText.Replace("POST-TROPICAL ", "");
									sButtonText = sButtonText.Replace("SUBTROPICAL ", "");
									sButtonText = sButtonText.Replace("TROPICAL ", "");
									sButtonText = sButtonText.Replace("STORM ", "");
									sButtonText = sButtonText.Replace("HURRICANE ", "");
									sButtonText = sButtonText.Replace("TYPHOON ", "");
									sButtonText = sButtonText.Replace("SUPER ", "");
									sButtonText = sButtonText.Replace("CYCLONE ", "");
									this.m_sCurrentPosition_Global_Tropical_Cyclone_Activity = sButtonText.Trim();
									break;
							}
							break;
						case frmMain.enumCurrentPosition_Main.UnitedStates:
							switch (this.m_iCurrentPosition_Screen_UnitedStates)
							{
								case frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather:
									this.m_sCurrentPosition_UnitedStates_SevereWeather_Activity = sButtonText;
									break;
								case frmMain.enumCurrentPosition_Screen_UnitedStates.Volcano:
									this.m_sCurrentPosition_UnitedStates_Volcano_Activity = sButtonText;
									break;
								case frmMain.enumCurrentPosition_Screen_UnitedStates.Fire:
									this.m_sCurrentPosition_UnitedStates_Fire_Activity = sButtonText;
									break;
								case frmMain.enumCurrentPosition_Screen_UnitedStates.Landslide:
									this.m_sCurrentPosition_UnitedStates_Landslide_Activity = sButtonText;
									break;
							}
							break;
						// Under Locations, only an earthquake is recorded for the global group.
						// The United States group records weather, earthquake and fire. Other
						// screens are highlighted but record nothing.
						case frmMain.enumCurrentPosition_Main.Locations:
							switch (this.m_iCurrentPosition_Location_Group)
							{
								case Program.enumAlertGrouping.Locations_Global:
									if (this.m_iCurrentPosition_Screen_Location_Global == frmMain.enumCurrentPosition_Screen_Location.Earthquake)
									{
										this.m_sCurrentPosition_Location_Global_Earthquake_Activity = "Earthquake|" + Program.SubString_ExtractPiece(btnContent_Activity.Tag.ToString(), "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
									}
									break;
								case Program.enumAlertGrouping.Locations_UnitedStates:
									switch (this.m_iCurrentPosition_Screen_Location_UnitedStates)
									{
										case frmMain.enumCurrentPosition_Screen_Location.Weather:
											this.m_sCurrentPosition_Location_UnitedStates_Weather_Activity = sButtonText;
											break;
										case frmMain.enumCurrentPosition_Screen_Location.Earthquake:
											this.m_sCurrentPosition_Location_UnitedStates_Earthquake_Activity = "Earthquake|" + Program.SubString_ExtractPiece(btnContent_Activity.Tag.ToString(), "EVENT ID:" + Program.g_TAB, Program.g_LF, true);
											break;
										case frmMain.enumCurrentPosition_Screen_Location.FireOther:
											this.m_sCurrentPosition_Location_UnitedStates_FireOther_Activity = sButtonText;
											break;
									}
									break;
							}
							break;
					}
					// A gray item is recognised by the DarkGray border that AddItem set. It is
					// filled with the light gray; every other item is filled with its stored
					// activity colour.
					if (btnContent_Activity.FlatAppearance.BorderColor == System.Drawing.Color.DarkGray)
					{
						btnContent_Activity.BackColor = this.m_oColor_GrayLight;
					}
					else
					{
						btnContent_Activity.BackColor = btnContent_Activity.FlatAppearance.MouseOverBackColor;
					}
					// GetBrightness returns HSL lightness from 0 to 1. For example, a fill of RGB
					// (0,0,139) gives (139+0)/510 ≈ 0.27, so the text turns white. DodgerBlue
					// (30,144,255) gives 285/510 ≈ 0.56, so the text stays black.
					btnContent_Activity.ForeColor = ((double)btnContent_Activity.BackColor.GetBrightness() < 0.5) ? System.Drawing.Color.White : System.Drawing.Color.Black;
					btnContent_Activity.Font = new System.Drawing.Font("Verdana", btnContent_Activity.Font.Size, System.Drawing.FontStyle.Bold);
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - Content_Activity_SetSelected", ex, !this.m_bIsTaskbarMode);
			}
		}

		/// <summary>
		/// Builds the detail panel title for the current screen. sHeadline is the headline, sPlace is
		/// the place, and sTitle is the final title, indented by five spaces. Empty data returns
		/// before any control is touched.
		/// </summary>
		private void Content_Activity_SetTitle(string sData, bool bSetAsSelectedTitle)
		{
			// This test sits outside the try block, so a null sData throws to the caller rather
			// than reaching HandleTheError.
			if (sData.Length == 0)
			{
				return;
			}
			try
			{
				string sText = "";
				string sTitle = "";
				string sHeadline = "";
				string sPlace = "";
				// The work runs in two passes over the same screen dispatch. The first pass
				// extracts sHeadline and sPlace. After the default title is built, the second pass
				// writes the title into the screen's group box, may store it, and sets the icon.
				frmMain.enumCurrentPosition_Main currentPosition_Main = this.m_iCurrentPosition_Main;
				string sMarker;
				// These negated tests act as a switch. Anything other than Global or UnitedStates
				// is handled here for Locations, while UnitedStates goes to the else at 568 and
				// Global to the else at 619.
				if (currentPosition_Main != frmMain.enumCurrentPosition_Main.Global)
				{
					if (currentPosition_Main != frmMain.enumCurrentPosition_Main.UnitedStates)
					{
						if (currentPosition_Main == frmMain.enumCurrentPosition_Main.Locations)
						{
							Program.enumAlertGrouping currentPosition_Location_Group = this.m_iCurrentPosition_Location_Group;
							if (currentPosition_Location_Group != Program.enumAlertGrouping.Locations_Global)
							{
								if (currentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates)
								{
									switch (this.m_iCurrentPosition_Screen_Location_UnitedStates)
									{
										case frmMain.enumCurrentPosition_Screen_Location.Weather:
											sHeadline = Program.SubString_ExtractPiece(sData, Program.g_LF, Program.g_LF + Program.g_LF, true);
											break;
										case frmMain.enumCurrentPosition_Screen_Location.Earthquake:
											{
												// The headline is the bare magnitude value. The
												// place comes from the line starting with "Magnitude
												// ", which the second pass later combines as "Place
												// - Magnitude value".
												sHeadline = Program.SubString_ExtractPiece(sData, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
												string sPart = Program.SubString_ExtractPiece(sData, "Magnitude ", Program.g_LF, true);
												// For example, "4.2 - 10 km NE of Town" has " - " at
												// index 3, so iPos is 6 and the text kept is "10 km
												// NE of Town". The " of " check then turns that into "Near
												// Town".
												int iPos = sPart.IndexOf(" - ") + 3;
												sPart = Program.SubString_Right(sPart, sPart.Length - iPos);
												if (sPart.Contains(" of "))
												{
													sPart = "Near " + Program.SubString_ExtractPiece(sPart, " of ", "", true);
												}
												sPlace = sPart;
												break;
											}
										case frmMain.enumCurrentPosition_Screen_Location.FireOther:
											{
												// Headline and place sit between the "~~~" and "+++"
												// markers. The headline is split on colons and
												// rebuilt as "Name: VALUE". For example, "Fire
												// Weather Watch: high" becomes "Fire Weather Watch:
												// HIGH". Any pieces after a second colon are
												// dropped. A headline with no colon makes aParts[1]
												// throw, so no title is set.
												sText = Program.SubString_ExtractPiece(sData, "~~~", "", false);
												sHeadline = Program.SubString_ExtractPiece(sText, "~~~", "+++", true);
												string[] aParts = sHeadline.Split(new char[] { ':' });
												sHeadline = aParts[0].Trim() + ": " + aParts[1].Trim().ToUpper();
												sPlace = Program.SubString_ExtractPiece(sText, "+++", "", true);
												break;
											}
									}
								}
							}
							else if (this.m_iCurrentPosition_Screen_Location_Global == frmMain.enumCurrentPosition_Screen_Location.Earthquake)
							{
								sHeadline = Program.SubString_ExtractPiece(sData, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
								string sPart = Program.SubString_ExtractPiece(sData, "Magnitude ", Program.g_LF, true);
								// If " - " is missing, IndexOf returns -1 and iPos is 2, so the
								// first two characters are cut instead.
								int iPos = sPart.IndexOf(" - ") + 3;
								sPart = Program.SubString_Right(sPart, sPart.Length - iPos);
								if (sPart.Contains(" of "))
								{
									sPart = "Near " + Program.SubString_ExtractPiece(sPart, " of ", "", true);
								}
								sPlace = sPart;
							}
						}
					}
					else
					{
						switch (this.m_iCurrentPosition_Screen_UnitedStates)
						{
							case frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather:
								sText = Program.SubString_ExtractPiece(sData, "~~~", "", false);
								sHeadline = Program.SubString_ExtractPiece(sText, "~~~", "+++", true);
								sPlace = Program.SubString_ExtractPiece(sText, "+++", "", true);
								// Only SPC headlines are kept. Otherwise the title ends up empty,
								// because sTitle is built only when sHeadline has text.
								if (!sHeadline.StartsWith("SPC "))
								{
									sHeadline = "";
								}
								break;
							case frmMain.enumCurrentPosition_Screen_UnitedStates.Volcano:
								sHeadline = Program.SubString_ExtractPiece(sData, Program.g_LF, Program.g_LF + Program.g_LF, true).ToUpper();
								sPlace = Program.SubString_ExtractPiece(sData, "LOCATION:" + Program.g_TAB, Program.g_LF, true);
								break;
							case frmMain.enumCurrentPosition_Screen_UnitedStates.Landslide:
								{
									// The source name between two tabs and " for " is lowered
									// first, because ToTitleCase leaves all-caps words unchanged.
									// For example, "USGS AND NWS" becomes "usgs and nws", then
									// "Usgs And Nws", then "USGS and Nws".
									sHeadline = "Landslide Hazard";
									sText = Program.SubString_ExtractPiece(sData, Program.g_TAB + Program.g_TAB, " for ", true);
									if ((sText.Length > 0))
									{
										sText = sText.ToLower();
										sText = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sText).Replace("Usgs ", "USGS ").Replace(" And ", " and ");
										sHeadline = sHeadline + " (" + sText + ")";
									}
									// The place is looked for after " in " and then, failing that,
									// after " for ", up to a blank line. A single pass of
									// double-space replacement turns three spaces into two, not
									// one.
									sMarker = " in ";
									sText = Program.SubString_ExtractPiece(sData, sMarker, Program.g_LF + Program.g_LF, true);
									if (sText.Length == 0)
									{
										sMarker = " for ";
										sText = Program.SubString_ExtractPiece(sData, sMarker, Program.g_LF + Program.g_LF, true);
									}
									if (sText.Length > 0)
									{
										sText = sText.Replace(Program.g_LF, " ");
										sText = sText.Replace("  ", " ");
										if (sText.Contains(" and the "))
										{
											// Text from " and the " onward is cut off, and the
											// first letter is upper-cased.
											sText = Program.SubString_Left(sText, sText.IndexOf(" and the "));
										}
										sPlace = Program.SubString_Left(sText, 1).ToUpper() + Program.SubString_Right(sText, sText.Length - 1);
									}
									break;
								}
						}
					}
				}
				else
				{
					switch (this.m_iCurrentPosition_Screen_Global)
					{
						case frmMain.enumCurrentPosition_Screen_Global.Earthquake:
							sHeadline = Program.SubString_ExtractPiece(sData, "MAGNITUDE:" + Program.g_TAB, Program.g_LF, true);
							sPlace = Program.SubString_ExtractPiece(sData, "REGION:" + Program.g_TAB, Program.g_LF, true);
							break;
						case frmMain.enumCurrentPosition_Screen_Global.Tsunami:
							{
								// The headline gets the issue time from the ISSUED line after its
								// first ", ", cut just after AM or PM. For example, "1005 AM HST"
								// has " AM " at index 4, so 7 characters, "1005 AM", are kept. The
								// parentheses are added even when that part is empty, so this
								// headline is never empty.
								sHeadline = Program.SubString_ExtractPiece(sData, Program.g_TAB + Program.g_TAB, " for the ", true);
								string sPart = Program.SubString_ExtractPiece(sData, "ISSUED:", Program.g_LF, true);
								sPart = Program.SubString_ExtractPiece(sPart, ", ", "", true);
								if (sPart.Contains(" AM "))
								{
									sPart = Program.SubString_Left(sPart, sPart.IndexOf(" AM ") + 3);
								}
								else if (sPart.Contains(" PM "))
								{
									sPart = Program.SubString_Left(sPart, sPart.IndexOf(" PM ") + 3);
								}
								sHeadline = sHeadline + " (" + sPart + ")";
								sPlace = Program.SubString_ExtractPiece(sData, " for the ", Program.g_LF + Program.g_LF, true);
								// Tabs and line feeds are removed without adding spaces, so
								// wrapped lines join directly.
								sPlace = sPlace.Replace(Program.g_TAB, "");
								sPlace = sPlace.Replace(Program.g_LF, "");
								break;
							}
						case frmMain.enumCurrentPosition_Screen_Global.Volcano:
							// Unlike the United States volcano screen, line feeds inside the
							// headline are removed here before upper-casing.
							sHeadline = Program.SubString_ExtractPiece(sData, Program.g_LF, Program.g_LF + Program.g_LF, true).Replace(Program.g_LF, "").ToUpper();
							sPlace = Program.SubString_ExtractPiece(sData, "LOCATION:" + Program.g_TAB, Program.g_LF, true);
							break;
						case frmMain.enumCurrentPosition_Screen_Global.TropicalCyclone:
							sText = Program.SubString_ExtractPiece(sData, "~~~", "", false);
							sHeadline = Program.SubString_ExtractPiece(sText, "~~~", "+++", true);
							sPlace = Program.SubString_ExtractPiece(sText, "+++", "", true);
							break;
					}
				}
				// When no headline was found, sTitle stays empty, and the second pass writes an
				// empty title to the group box.
				if (sHeadline.Length > 0)
				{
					if (sPlace.Length == 0)
					{
						sTitle = new string(' ', 5) + sHeadline;
					}
					else
					{
						sTitle = new string(' ', 5) + sPlace + " - " + sHeadline;
					}
				}
				// The second pass repeats the same position dispatch as the first.
				currentPosition_Main = this.m_iCurrentPosition_Main;
				if (currentPosition_Main != frmMain.enumCurrentPosition_Main.Global)
				{
					if (currentPosition_Main != frmMain.enumCurrentPosition_Main.UnitedStates)
					{
						if (currentPosition_Main == frmMain.enumCurrentPosition_Main.Locations)
						{
							Program.enumAlertGrouping currentPosition_Location_Group = this.m_iCurrentPosition_Location_Group;
							if (currentPosition_Location_Group != Program.enumAlertGrouping.Locations_Global)
							{
								if (currentPosition_Location_Group == Program.enumAlertGrouping.Locations_UnitedStates)
								{
									switch (this.m_iCurrentPosition_Screen_Location_UnitedStates)
									{
										case frmMain.enumCurrentPosition_Screen_Location.Weather:
											// Weather ignores the place and always rebuilds the
											// title. An empty headline leaves just five spaces.
											// The icon changes only when there is a headline, so
											// the previous image otherwise remains.
											sTitle = new string(' ', 5) + sHeadline;
											if (bSetAsSelectedTitle)
											{
												this.m_sLocation_UnitedStates_Weather_SelectedTitle = sTitle;
											}
											this.gbContent_Location_Weather_Details.Text = sTitle;
											if (sHeadline.Length > 0)
											{
												this.pbContent_Icon.Image = Program.Get_Image_FromResource(UPDATER.Get_AlertIcon_Filename(sHeadline, false));
											}
											break;
										case frmMain.enumCurrentPosition_Screen_Location.Earthquake:
											// "Place - Magnitude value" is used only when both
											// parts exist; otherwise the default title from the
											// first pass stands.
											if ((sHeadline.Length > 0 & sPlace.Length > 0))
											{
												sTitle = new string(' ', 5) + sPlace + " - Magnitude " + sHeadline;
											}
											if (bSetAsSelectedTitle)
											{
												this.m_sLocation_UnitedStates_Earthquake_SelectedTitle = sTitle;
											}
											this.gbContent_Location_Earthquake_Options.Text = sTitle;
											break;
										case frmMain.enumCurrentPosition_Screen_Location.FireOther:
											// The ampersands are doubled the same way AddItem does
											// for buttons, and the stored selected title holds the
											// doubled form. Only this screen and the United States
											// volcano screen do this.
											sTitle = sTitle.Replace("&", "&&");
											if (bSetAsSelectedTitle)
											{
												this.m_sLocation_UnitedStates_FireOther_SelectedTitle = sTitle;
											}
											this.gbContent_Location_FireOther_Details.Text = sTitle;
											if (sHeadline.Length > 0)
											{
												this.pbContent_Icon.Image = Program.Get_Image_FromResource(UPDATER.Get_AlertIcon_Filename(sHeadline, false));
											}
											break;
									}
								}
							}
							else
							{
								switch (this.m_iCurrentPosition_Screen_Location_Global)
								{
									case frmMain.enumCurrentPosition_Screen_Location.Earthquake:
										if ((sHeadline.Length > 0 & sPlace.Length > 0))
										{
											sTitle = new string(' ', 5) + sPlace + " - Magnitude " + sHeadline;
										}
										if (bSetAsSelectedTitle)
										{
											this.m_sLocation_Global_Earthquake_SelectedTitle = sTitle;
										}
										this.gbContent_Location_Earthquake_Options.Text = sTitle;
										break;
								}
							}
						}
					}
					else
					{
						switch (this.m_iCurrentPosition_Screen_UnitedStates)
						{
							case frmMain.enumCurrentPosition_Screen_UnitedStates.SevereWeather:
								{
									if (bSetAsSelectedTitle)
									{
										this.m_sUnitedStates_SevereWeather_SelectedTitle = sTitle;
									}
									this.gbContent_UnitedStates_SevereWeather_Options.Text = sTitle;
									// The icon name is taken from the headline cut before "
									// Watch". For example, "SPC Tornado Watch 5" becomes "SPC
									// Tornado". The title was already built from the full
									// headline.
									if (sHeadline.Contains("SPC "))
									{
										if (sHeadline.Contains(" Watch"))
										{
											sHeadline = Program.SubString_Left(sHeadline, sHeadline.IndexOf(" Watch"));
										}
										this.pbContent_Icon.Image = Program.Get_Image_FromResource(UPDATER.Get_AlertIcon_Filename(sHeadline, false));
									}
									break;
								}
							case frmMain.enumCurrentPosition_Screen_UnitedStates.Volcano:
								if (sHeadline.Length > 0)
								{
									// This repeats the default form. It is built even when sPlace
									// is empty, which leaves a leading " - ".
									sTitle = new string(' ', 5) + sPlace + " - " + sHeadline;
								}
								sTitle = sTitle.Replace("&", "&&");
								if (bSetAsSelectedTitle)
								{
									this.m_sUnitedStates_Volcano_SelectedTitle = sTitle;
								}
								this.gbContent_UnitedStates_Volcano_Details.Text = sTitle;
								break;
							case frmMain.enumCurrentPosition_Screen_UnitedStates.Landslide:
								if (bSetAsSelectedTitle)
								{
									this.m_sUnitedStates_Landslide_SelectedTitle = sTitle;
								}
								this.gbContent_UnitedStates_Landslide_Details.Text = sTitle;
								break;
						}
					}
				}
				else
				{
					switch (this.m_iCurrentPosition_Screen_Global)
					{
						case frmMain.enumCurrentPosition_Screen_Global.Earthquake:
							if ((sHeadline.Length > 0 & sPlace.Length > 0))
							{
								sTitle = new string(' ', 5) + sPlace + " - Magnitude " + sHeadline;
							}
							if (bSetAsSelectedTitle)
							{
								this.m_sGlobal_Earthquake_SelectedTitle = sTitle;
							}
							this.gbContent_Global_Earthquake_Options.Text = sTitle;
							break;
						case frmMain.enumCurrentPosition_Screen_Global.Tsunami:
							if (bSetAsSelectedTitle)
							{
								this.m_sGlobal_Tsunami_SelectedTitle = sTitle;
							}
							this.gbContent_Global_Tsunami_Details.Text = sTitle;
							break;
						case frmMain.enumCurrentPosition_Screen_Global.Volcano:
							if (bSetAsSelectedTitle)
							{
								this.m_sGlobal_Volcano_SelectedTitle = sTitle;
							}
							this.gbContent_Global_Volcano_Details.Text = sTitle;
							break;
						case frmMain.enumCurrentPosition_Screen_Global.TropicalCyclone:
							if (bSetAsSelectedTitle)
							{
								this.m_sGlobal_Tropical_Cyclone_SelectedTitle = sTitle;
							}
							this.gbContent_Global_Tropical_Cyclone_Details.Text = sTitle;
							// The outlook group box shows the same title only while it is visible,
							// and its font and colour are set again on every call.
							if (this.gbContent_Global_Tropical_Outlook_Options.Visible)
							{
								this.gbContent_Global_Tropical_Outlook_Options.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
								this.gbContent_Global_Tropical_Outlook_Options.ForeColor = System.Drawing.Color.RoyalBlue;
								this.gbContent_Global_Tropical_Outlook_Options.Text = sTitle;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				Program.HandleTheError("frmMain - Content_Activity_SetTitle", ex, !this.m_bIsTaskbarMode);
			}
		}
	}
}
