/*
 * Turns two DWML forecast XML strings into a DigitalForecastData value made of typed, per-period
 * arrays, and turns cloud, precipitation-probability and wind numbers into short English phrases.
 * ParseXML loads both strings and finds each parameter element. It pairs each element with the
 * time-layout whose layout-key matches the element's time-layout attribute, sizes an array from
 * that layout's start-valid-time count, and passes the pair to a Fill method that copies values
 * and start times by index. Weekday names come from layouts chosen by a key suffix, and weather
 * conditions come from the second document while everything else comes from the first. Layout
 * lookup failures go to Program.HandleTheError and leave that section's array null, while other
 * parse errors reach the caller.
 */
using System;
using System.Xml;

namespace EarthAlerts
{
	/// <summary>
	/// Has no fields; each method works only on its arguments, apart from GetDescription_Winds
	/// reading the user's measurement-unit setting.
	/// </summary>
	public sealed class DigitalForecast
	{
	#region "routines - Public"
	      /// <summary>
	      /// Both strings must be well-formed XML or LoadXml throws, and the first must contain
	      /// /dwml/head/product/creation-date or reading its InnerText throws. Each returned array
	      /// is null when its element or layout was not found, so callers must null-check every
	      /// field.
	      /// </summary>
	      public DigitalForecastData ParseXML(string sXmlData_NDFDgen, string sXMLData_NDFDgenByDay)
	      {
	          DigitalForecastData _result = default(DigitalForecastData);
	          
	          XmlDocument oXmlDoc = new XmlDocument();
	          oXmlDoc.LoadXml(sXmlData_NDFDgen);
	          
	          XmlDocument oXmlDoc2 = new XmlDocument();
	          // Only the weather element is read from this second document; every other parameter
	          // comes from the first.
	          oXmlDoc2.LoadXml(sXMLData_NDFDgenByDay);
	          
	          // create variable that has all the nodes for each weather object's data
	          WeatherData oWeatherData = default(WeatherData);
	          oWeatherData.wtDayName_Days = default(WeatherTable);
	          oWeatherData.wtDayName_Nights = default(WeatherTable);
	          oWeatherData.wtTempHigh = default(WeatherTable);
	          oWeatherData.wtTempLow = default(WeatherTable);
	          oWeatherData.wtTempPoint = default(WeatherTable);
	          oWeatherData.wtPrecipLiquid = default(WeatherTable);
	          oWeatherData.wtPrecipSnow = default(WeatherTable);
	          oWeatherData.wtPrecipProbability = default(WeatherTable);
	          oWeatherData.wtWindSpeed = default(WeatherTable);
	          oWeatherData.wtWindDirection = default(WeatherTable);
	          oWeatherData.wtCloudCover = default(WeatherTable);
	          oWeatherData.wtWeatherConditions = default(WeatherTable);
	          
	          // GET SOME GENERAL SEARCHES DONE HERE, BEFORE GETTING INTO ANY DETAILS FOR TABLES
	          _result.RetrievedDateTime = ParseDateTime(oXmlDoc.SelectSingleNode("/dwml/head/product/creation-date").InnerText);
	          
	          
	          // NOW THAT GENERAL STUFF IS ABSTRACTED, GET INTO DATA FORECASTS BY TYPE
	          
	          // retrieve info
	          oWeatherData.wtDayName_Days.nodeData = GetAssociatedTimeLayoutNode_ForWeekdayNameData(oXmlDoc, "-1");
	          // Day names use the first time-layout whose key contains "-1", and night names the
	          // first whose key contains "-2". For these two tables nodeData holds the layout node
	          // itself and nodeTimeLayout stays null.
	          oWeatherData.wtDayName_Nights.nodeData = GetAssociatedTimeLayoutNode_ForWeekdayNameData(oXmlDoc, "-2");
	          // A missing element leaves nodeData null, and the lookup on the next line then
	          // throws inside its try, is reported and returns null, which skips that section
	          // below.
	          oWeatherData.wtTempHigh.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/temperature[@type='maximum']");
	          oWeatherData.wtTempHigh.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtTempHigh.nodeData);
	          oWeatherData.wtTempLow.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/temperature[@type='minimum']");
	          oWeatherData.wtTempLow.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtTempLow.nodeData);
	          oWeatherData.wtTempPoint.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/temperature[@type='hourly']");
	          oWeatherData.wtTempPoint.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtTempPoint.nodeData);
	          oWeatherData.wtPrecipLiquid.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/precipitation[@type='liquid']");
	          oWeatherData.wtPrecipLiquid.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtPrecipLiquid.nodeData);
	          oWeatherData.wtPrecipSnow.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/precipitation[@type='snow']");
	          oWeatherData.wtPrecipSnow.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtPrecipSnow.nodeData);
	          oWeatherData.wtPrecipProbability.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/probability-of-precipitation[@type='12 hour']");
	          oWeatherData.wtPrecipProbability.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtPrecipProbability.nodeData);
	          oWeatherData.wtWindSpeed.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/wind-speed[@type='sustained']");
	          oWeatherData.wtWindSpeed.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtWindSpeed.nodeData);
	          oWeatherData.wtWindDirection.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/direction[@type='wind']");
	          oWeatherData.wtWindDirection.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtWindDirection.nodeData);
	          oWeatherData.wtCloudCover.nodeData = oXmlDoc.SelectSingleNode("/dwml/data/parameters/cloud-amount[@type='total']");
	          oWeatherData.wtCloudCover.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc, oWeatherData.wtCloudCover.nodeData);
	          // The layout is looked up in oXmlDoc2 because the lookup only searches the document
	          // it is given.
	          oWeatherData.wtWeatherConditions.nodeData = oXmlDoc2.SelectSingleNode("/dwml/data/parameters/weather");
	          oWeatherData.wtWeatherConditions.nodeTimeLayout = GetAssociatedTimeLayoutNode(oXmlDoc2, oWeatherData.wtWeatherConditions.nodeData);
	          
	          // parse info
	          if (oWeatherData.wtDayName_Days.nodeData != null)
	          {
	              // The name arrays are sized from the layout node's own start-valid-time entries;
	              // for example, a layout with 7 entries gives 7 names.
	              int _count = oWeatherData.wtDayName_Days.nodeData.SelectNodes("start-valid-time").Count;
	              _result.DayName_Days = new DigitalForecast.WeekdayNameData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.DayName_Days[i] = default(WeekdayNameData);
	              }
	              // Fills the array in place; false means no night suffix is added.
	              FillWeekdayNameData(oWeatherData.wtDayName_Days, ref _result.DayName_Days, false);
	          }
	          
	          if (oWeatherData.wtDayName_Nights.nodeData != null)
	          {
	              int _count = oWeatherData.wtDayName_Nights.nodeData.SelectNodes("start-valid-time").Count;
	              _result.DayName_Nights = new DigitalForecast.WeekdayNameData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.DayName_Nights[i] = default(WeekdayNameData);
	              }
	              FillWeekdayNameData(oWeatherData.wtDayName_Nights, ref _result.DayName_Nights, true);
	          }
	          
	          // From here on, each array is sized from its linked layout's start-valid-time count,
	          // and the Fill method reads value i for time i. The parameter element must therefore
	          // hold at least that many entries, or the missing node comes back null and reading
	          // its InnerText throws.
	          if (oWeatherData.wtTempHigh.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtTempHigh.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.TempHigh = new DigitalForecast.TemperatureData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.TempHigh[i] = default(TemperatureData);
	              }
	              FillTemperatureData(oWeatherData.wtTempHigh, ref _result.TempHigh);
	          }
	          
	          if (oWeatherData.wtTempLow.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtTempLow.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.TempLow = new DigitalForecast.TemperatureData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.TempLow[i] = default(TemperatureData);
	              }
	              FillTemperatureData(oWeatherData.wtTempLow, ref _result.TempLow);
	          }
	          
	          if (oWeatherData.wtTempPoint.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtTempPoint.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.TempPoint = new DigitalForecast.TemperatureData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.TempPoint[i] = default(TemperatureData);
	              }
	              FillTemperatureData(oWeatherData.wtTempPoint, ref _result.TempPoint);
	          }
	          
	          if (oWeatherData.wtPrecipLiquid.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtPrecipLiquid.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.PrecipLiquid = new DigitalForecast.PrecipitationData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.PrecipLiquid[i] = default(PrecipitationData);
	              }
	              FillPrecipitationData(oWeatherData.wtPrecipLiquid, ref _result.PrecipLiquid);
	          }
	          
	          if (oWeatherData.wtPrecipSnow.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtPrecipSnow.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.PrecipSnow = new DigitalForecast.PrecipitationData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.PrecipSnow[i] = default(PrecipitationData);
	              }
	              FillPrecipitationData(oWeatherData.wtPrecipSnow, ref _result.PrecipSnow);
	          }
	          
	          if (oWeatherData.wtPrecipProbability.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtPrecipProbability.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.PrecipProbability = new DigitalForecast.PrecipitationProbabilityData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.PrecipProbability[i] = default(PrecipitationProbabilityData);
	              }
	              FillPrecipProbability(oWeatherData.wtPrecipProbability, ref _result.PrecipProbability);
	          }
	          
	          if (oWeatherData.wtCloudCover.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtCloudCover.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.CloudCover = new DigitalForecast.CloudData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.CloudCover[i] = default(CloudData);
	              }
	              FillCloudData(oWeatherData.wtCloudCover, ref _result.CloudCover);
	          }
	          
	          // Wind is gated only on the speed layout. Direction values are read by the same
	          // index and timed by the speed layout, so whenever speed is present the direction
	          // element must exist and be at least as long.
	          if (oWeatherData.wtWindSpeed.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtWindSpeed.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.Wind = new DigitalForecast.WindData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.Wind[i] = default(WindData);
	              }
	              FillWindData(oWeatherData.wtWindSpeed, oWeatherData.wtWindDirection, ref _result.Wind);
	          }
	          
	          if (oWeatherData.wtWeatherConditions.nodeTimeLayout != null)
	          {
	              int _count = oWeatherData.wtWeatherConditions.nodeTimeLayout.SelectNodes("start-valid-time").Count;
	              _result.WeatherConditions = new DigitalForecast.WeatherConditionsData[_count];
	              for (var i = 0; i <= _count - 1; i++)
	              {
	                  _result.WeatherConditions[i] = default(WeatherConditionsData);
	              }
	              FillWeatherConditionsData(oWeatherData.wtWeatherConditions, ref _result.WeatherConditions);
	          }
	          
	          return _result;
	      }
	      /// <summary>
	      /// Picks a phrase by the first upper bound the percentage fits under. For example, 25
	      /// passes 10 and stops at 30, giving Mostly sunny by day or Mostly clear at night.
	      /// Negative values land in the first band.
	      /// </summary>
	      public string GetDescription_CloudCoverage(bool bIsDay, int iCoveragePercent)
	      {
	          if (iCoveragePercent <= 10)
	          {
	              return bIsDay ? "Sunny" : "Clear";
	          }
	          else if (iCoveragePercent <= 30)
	          {
	              return bIsDay ? "Mostly sunny" : "Mostly clear";
	          }
	          else if (iCoveragePercent <= 60)
	          {
	              return "Partly cloudy";
	          }
	          else if (iCoveragePercent <= 90)
	          {
	              return "Mostly cloudy";
	          }
	          else if (iCoveragePercent <= 100)
	          {
	              return "Overcast";
	          }
	          
	          // Only values above 100 reach this point, and they get no description.
	          return null;
	      }
	      /// <summary>
	      /// Rounds a probability to the nearest ten using its decimal digits and returns text such
	      /// as 50 percent, or null below 10.
	      /// </summary>
	      public string GetDescription_PrecipProbabilityPercent(int iProbabilityPercent)
	      {
	          if (iProbabilityPercent < 10)
	          {
	              return null;
	          }
	          else if (iProbabilityPercent == 100)
	          {
	              return "100 percent";
	          }
	          
	          // For two-digit values the last digit decides the rounding and the first digit gives
	          // the tens. For example, 45 gives 4+1 tens, so 50 percent; 44 gives 40 percent; 95
	          // gives 100 percent.
	          bool bRound = false;
	          string sProbabilityPercent = iProbabilityPercent.ToString();
	          if (int.Parse(Program.SubString_Right(sProbabilityPercent, 1)) >= 5)
	          {
	              bRound = true;
	          }
	          
	          int _result = 0;
	          if (bRound)
	          {
	              _result = (int.Parse(Program.SubString_Left(sProbabilityPercent, 1)) + 1) * 10;
	          }
	          else
	          {
	              _result = int.Parse(Program.SubString_Left(sProbabilityPercent, 1)) * 10;
	          }
	          
	          return _result.ToString() + " percent";
	      }
	      /// <summary>
	      /// Builds a phrase such as "Winds from the south-southwest up to 17 mph" from a speed in
	      /// knots and a compass bearing. Returns null when the speed is 0.
	      /// </summary>
	      public string GetDescription_Winds(int iSpeedKnots, int iDirectionDegrees)
	      {
	          string sMetric = "";
	          string sDirection = "";
	          
	          // build the windspeed bit
	          if (iSpeedKnots == 0)
	          {
	              // An empty label marks zero speed, and the switch below turns it into a null
	              // result.
	              sMetric = "";
	          }
	          else if (iSpeedKnots <= 9)
	          {
	              // The bands are inclusive upper bounds in knots: up to 9 (negatives included),
	              // 10-21, 22-33, 34-47, 48-55, and anything above 55.
	              sMetric = "Light winds";
	          }
	          else if (iSpeedKnots <= 21)
	          {
	              sMetric = "Winds";
	          }
	          else if (iSpeedKnots <= 33)
	          {
	              sMetric = "Strong winds";
	          }
	          else if (iSpeedKnots <= 47)
	          {
	              sMetric = "Gale force winds";
	          }
	          else if (iSpeedKnots <= 55)
	          {
	              sMetric = "Storm force winds";
	          }
	          else
	          {
	              sMetric = "Hurricane force winds";
	          }
	          // Sixteen sectors of about 22.5 degrees each. A shared boundary goes to the earlier
	          // branch, so 11 is north and 34 is north-northeast. Negative bearings count as
	          // north, and bearings above 360 match nothing, so the phrase then has no "from the"
	          // part.
	          if ((iDirectionDegrees <= 11) || ((iDirectionDegrees >= 349) && (iDirectionDegrees <= 360)))
	          {
	              sDirection = "north";
	          }
	          else if ((iDirectionDegrees >= 11) && (iDirectionDegrees <= 34))
	          {
	              sDirection = "north-northeast";
	          }
	          else if ((iDirectionDegrees >= 34) && (iDirectionDegrees <= 56))
	          {
	              sDirection = "northeast";
	          }
	          else if ((iDirectionDegrees >= 56) && (iDirectionDegrees <= 79))
	          {
	              sDirection = "east-northeast";
	          }
	          else if ((iDirectionDegrees >= 79) && (iDirectionDegrees <= 101))
	          {
	              sDirection = "east";
	          }
	          else if ((iDirectionDegrees >= 101) && (iDirectionDegrees <= 124))
	          {
	              sDirection = "east-southeast";
	          }
	          else if ((iDirectionDegrees >= 124) && (iDirectionDegrees <= 146))
	          {
	              sDirection = "southeast";
	          }
	          else if ((iDirectionDegrees >= 146) && (iDirectionDegrees <= 169))
	          {
	              sDirection = "south-southeast";
	          }
	          else if ((iDirectionDegrees >= 169) && (iDirectionDegrees <= 191))
	          {
	              sDirection = "south";
	          }
	          else if ((iDirectionDegrees >= 191) && (iDirectionDegrees <= 214))
	          {
	              sDirection = "south-southwest";
	          }
	          else if ((iDirectionDegrees >= 214) && (iDirectionDegrees <= 236))
	          {
	              sDirection = "southwest";
	          }
	          else if ((iDirectionDegrees >= 236) && (iDirectionDegrees <= 259))
	          {
	              sDirection = "west-southwest";
	          }
	          else if ((iDirectionDegrees >= 259) && (iDirectionDegrees <= 281))
	          {
	              sDirection = "west";
	          }
	          else if ((iDirectionDegrees >= 281) && (iDirectionDegrees <= 304))
	          {
	              sDirection = "west-northwest";
	          }
	          else if ((iDirectionDegrees >= 304) && (iDirectionDegrees <= 326))
	          {
	              sDirection = "northwest";
	          }
	          else if ((iDirectionDegrees >= 326) && (iDirectionDegrees <= 349))
	          {
	              sDirection = "north-northwest";
	          }
	          
	          switch (sMetric)
	          {
	              case "":
	              case "Calm":
	                  // Returns before any unit text is added, so zero speed gives no phrase at
	                  // all.
	                  return null;
	          }
	          
	          // add on the english/metric and format it
	          string _result;
	          _result = sMetric + ((sDirection != "") ? " from the " + sDirection : "");
	          // Only Metric_Only switches the output to km/h; any other setting uses mph.
	          int iMeasurementUnits = USER.Application_Reports_MeasurementUnits;
	          switch (iMeasurementUnits)
	          {
	              case USER.enumMeasurementUnits.Metric_Only:
	                  // Knots times 1.852 gives km/h, rounded by Math.Round's default
	                  // round-half-to-even rule. For example, 15 knots is 27.78, so 28. Below 8
	                  // km/h no figure is appended.
	                  int _kph = (int)(Math.Round((double)(iSpeedKnots * 1.852)));
	                  _result += (_kph >= 8) ? " up to " + _kph.ToString() + " km/h" : "";
	                  break;
	              default:
	                  // Knots times 1.15077945 gives mph. For example, 15 knots is 17.26, so 17; 4
	                  // knots is 4.6, which rounds to 5, just enough for a figure to be appended.
	                  int _mph = (int)(Math.Round((double)(iSpeedKnots * 1.15077945)));
	                  _result += (_mph >= 5) ? " up to " + _mph.ToString() + " mph" : "";
	                  break;
	          }
	          
	          return _result;
	      }
	#endregion
	      
	#region "routines - Private"
	      /// <summary>
	      /// Working set for ParseXML: one data/layout pair per forecast parameter, all found
	      /// before any result array is built.
	      /// </summary>
	      public struct WeatherData
	      {
	          public WeatherTable wtDayName_Days;
	          public WeatherTable wtDayName_Nights;
	          public WeatherTable wtTempHigh;
	          public WeatherTable wtTempLow;
	          public WeatherTable wtTempPoint;
	          public WeatherTable wtPrecipLiquid;
	          public WeatherTable wtPrecipSnow;
	          public WeatherTable wtPrecipProbability;
	          public WeatherTable wtWindSpeed;
	          public WeatherTable wtWindDirection;
	          public WeatherTable wtCloudCover;
	          public WeatherTable wtWeatherConditions;
	      };
	      
	      /// <summary>
	      /// Links a parameter element to the time-layout that supplies its start times; both
	      /// fields point into the loaded documents.
	      /// </summary>
	      public struct WeatherTable
	      {
	          public XmlNode nodeData;
	          public XmlNode nodeTimeLayout;
	      };
	      
	      /// <summary>
	      /// Returns the first time-layout in document order whose layout-key text contains the
	      /// suffix anywhere, not only at the end. Returns null when nothing matches, or when a
	      /// layout has no layout-key child, because that throws inside the try and is reported.
	      /// </summary>
	      private XmlNode GetAssociatedTimeLayoutNode_ForWeekdayNameData(XmlDocument oXmlDoc, string sLayoutKeySuffix)
	      {
	          // matches LayoutKey suffix "-1" to Days, "-2" to Nights
	          
	          try
	          {
	              XmlNodeList oNodes = oXmlDoc.SelectNodes("/dwml/data/time-layout");
	              
	              foreach (XmlNode oNode in oNodes)
	              {
	                  if ((oNode.SelectSingleNode("layout-key").InnerText.IndexOf(sLayoutKeySuffix) >= 0))
	                  {
	                      return oNode;
	                  }
	              }
	              
	              return null;
	          }
	          catch (Exception ex)
	          {
	              Program.HandleTheError("NWSDigitialForecast - GetAssociatedTimeLayoutNode_ForWeekdayNameData", ex, false);
	          }
	          
	          return null;
	      }
	      
	      /// <summary>
	      /// Returns the first time-layout whose layout-key exactly equals the element's
	      /// time-layout attribute, or null if none does.
	      /// </summary>
	      private XmlNode GetAssociatedTimeLayoutNode(XmlDocument oXmlDoc, XmlNode oForecastDataNode)
	      {
	          // because several TimeLayout nodes can share the same exact time span, we use the named attribute to link them
	          // eg. <temperature type="minimum" units="Fahrenheit" time-layout="k-p24h-n27-1">
	          
	          try
	          {
	              XmlNodeList oNodes = oXmlDoc.SelectNodes("/dwml/data/time-layout");
	              // Throws inside the try when the element is null or lacks a time-layout
	              // attribute, so either case is reported and yields null.
	              string sTimeLayout = oForecastDataNode.Attributes["time-layout"].Value;
	              
	              foreach (XmlNode oNode in oNodes)
	              {
	                  if (sTimeLayout == oNode.SelectSingleNode("layout-key").InnerText)
	                  {
	                      return oNode;
	                  }
	              }
	              
	              return null;
	          }
	          catch (Exception ex)
	          {
	              Program.HandleTheError("NWSDigitialForecast - GetAssociatedTimeLayoutNode", ex, false);
	          }
	          
	          return null;
	      }
	      /// <summary>
	      /// Reads start times directly from the layout node and turns each into a weekday name.
	      /// oName must not be longer than the start-valid-time list.
	      /// </summary>
	      private void FillWeekdayNameData(WeatherTable oXml, ref WeekdayNameData[] oName, bool bNight)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          for (var i = 0; i <= (oName.Length - 1); i++)
	          {
	              oName[i].TimeValue = ParseDateTime(oDataItems[i].InnerText);
	              // "dddd" gives the full weekday name in the current culture; night entries get a
	              // suffix, for example Monday night.
	              oName[i].Description = oName[i].TimeValue.ToString("dddd") + ((bNight) ? " night" : "");
	          }
	      }
	      
	      /// <summary>
	      /// Stores each value as a whole Fahrenheit number with its start time. Text that
	      /// Program.IsNumeric rejects becomes 0, which cannot be told apart from a real reading of
	      /// 0.
	      /// </summary>
	      private void FillTemperatureData(WeatherTable oXml, ref TemperatureData[] oTemperature)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("value");
	          var oTimeItems = oXml.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oTemperature.Length - 1); i++)
	          {
	              sVal = oDataItems[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oTemperature[i].Fahrenheit = int.Parse(sVal);
	              }
	              else
	              {
	                  oTemperature[i].Fahrenheit = 0;
	              }
	              
	              oTemperature[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      
	      /// <summary>
	      /// Uses the same index-by-index pairing as the temperature fill, but parses values as
	      /// double inches; rejected text becomes 0.
	      /// </summary>
	      private void FillPrecipitationData(WeatherTable oXml, ref PrecipitationData[] oPrecipitation)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("value");
	          var oTimeItems = oXml.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oPrecipitation.Length - 1); i++)
	          {
	              sVal = oDataItems[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oPrecipitation[i].Inches = double.Parse(sVal);
	              }
	              else
	              {
	                  oPrecipitation[i].Inches = 0;
	              }
	              
	              oPrecipitation[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      
	      /// <summary>
	      /// Uses the same pairing with whole-number percentages; rejected text becomes 0.
	      /// </summary>
	      private void FillPrecipProbability(WeatherTable oXml, ref PrecipitationProbabilityData[] oPrecipProbability)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("value");
	          var oTimeItems = oXml.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oPrecipProbability.Length - 1); i++)
	          {
	              sVal = oDataItems[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oPrecipProbability[i].Percent = int.Parse(sVal);
	              }
	              else
	              {
	                  oPrecipProbability[i].Percent = 0;
	              }
	              
	              oPrecipProbability[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      
	      /// <summary>
	      /// Uses the same pairing for cloud-cover percentages; rejected text becomes 0.
	      /// </summary>
	      private void FillCloudData(WeatherTable oXml, ref CloudData[] oCloud)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("value");
	          var oTimeItems = oXml.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oCloud.Length - 1); i++)
	          {
	              sVal = oDataItems[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oCloud[i].Percent = int.Parse(sVal);
	              }
	              else
	              {
	                  oCloud[i].Percent = 0;
	              }
	              
	              oCloud[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      
	      /// <summary>
	      /// Fills speed and direction for each period from two separate elements matched by
	      /// position; either value becomes 0 when its text is rejected.
	      /// </summary>
	      private void FillWindData(WeatherTable oXml_Speed, WeatherTable oXml_Direction, ref WindData[] oWind)
	      {
	          XmlNodeList oDataItems_Speed = oXml_Speed.nodeData.SelectNodes("value");
	          XmlNodeList oDataItems_Direction = oXml_Direction.nodeData.SelectNodes("value");
	          // Times come only from the speed layout; the direction element's own layout is never
	          // consulted.
	          var oTimeItems = oXml_Speed.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oWind.Length - 1); i++)
	          {
	              sVal = oDataItems_Speed[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oWind[i].Knots = int.Parse(sVal);
	              }
	              else
	              {
	                  oWind[i].Knots = 0;
	              }
	              
	              sVal = oDataItems_Direction[i].InnerText;
	              if (Program.IsNumeric(sVal) == true)
	              {
	                  oWind[i].Direction = int.Parse(sVal);
	              }
	              else
	              {
	                  oWind[i].Direction = 0;
	              }
	              
	              oWind[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      
	      /// <summary>
	      /// Turns each weather-conditions entry into readable text paired with its period's start
	      /// time.
	      /// </summary>
	      private void FillWeatherConditionsData(WeatherTable oXml, ref WeatherConditionsData[] oWeatherConditions)
	      {
	          XmlNodeList oDataItems = oXml.nodeData.SelectNodes("weather-conditions");
	          var oTimeItems = oXml.nodeTimeLayout.SelectNodes("start-valid-time");
	          
	          // loop through data items found
	          string sVal = "";
	          for (var i = 0; i <= (oWeatherConditions.Length - 1); i++)
	          {
	              // Takes the text from the element's OuterXml using double quotes as both
	              // delimiters, so the description comes from quoted attribute text rather than
	              // from child content.
	              sVal = Program.SubString_ExtractPiece(oDataItems[i].OuterXml, "\"", "\"", true);
	              // Empty text or TRUE is skipped, which leaves that period's Description null
	              // while its time is still set.
	              if (sVal != "" & sVal.ToUpper() != "TRUE")
	              {
	                  // Keeps the first character and lowercases the rest, so the Chance
	                  // replacement below can only match at the start. For example, CHANCE RAIN
	                  // SHOWERS becomes Chance rain showers and then Chance of rain showers.
	                  sVal = Program.SubString_Left(sVal, 1) + Program.SubString_Right(sVal, sVal.Length - 1).ToLower();
	                  sVal = sVal.Replace("Chance", "Chance of");
	                  sVal = sVal.Replace("Blustery", "Gusty winds");
	                  sVal = sVal.Replace("Areas fog", "Areas of fog");
	                  sVal = sVal.Replace("Areas smoke", "Areas of smoke");
	                  oWeatherConditions[i].Description = sVal;
	              }
	              
	              oWeatherConditions[i].TimeValue = ParseDateTime(oTimeItems[i].InnerText);
	          }
	      }
	      /// <summary>
	      /// Trimming keeps the forecast's local clock time and drops the offset. Strings of any
	      /// other length go to DateTime.Parse whole, which throws on text it cannot read.
	      /// </summary>
	      private DateTime ParseDateTime(string sDateTime)
	      {
	          // api sometimes provides DateTimes like this: 2017-01-01T07:00:00-07:00
	          // in either case, we should only use the first 19 digits as the others cause casting exceptions
	          if (sDateTime.Length == 25) // only look at the first 19 digits of strings like, "2017-08-14T07:00:00-07:00"
	          {
	              sDateTime = Program.SubString_Left(sDateTime, 19);
	          }
	          
	          return DateTime.Parse(sDateTime);
	      }
	#endregion
	      
	#region "structures - Public"
	/// <summary>
	/// One temperature for one start time. Only Fahrenheit is stored; Celsius is computed on each
	/// read.
	/// </summary>
	public struct TemperatureData
	      {
	          public int Fahrenheit;
	          public int Celsius
	          { // round to five flat per http://www.ehow.com/how_5892057_convert-fahrenheit-celsius.html
	              get
	              {
	                  // For example, 72F gives 40/9 = 4.44, which rounds to 4 and then times 5
	                  // gives 20; 212F gives exactly 100. The result is always a multiple of 5.
	                  return (int)(Math.Round(((double)(Fahrenheit - 32) / 9)) * 5);
	              }
	          }
	          
	          public DateTime TimeValue;
	      }
	      
	      public struct PrecipitationData
	      {
	          public double Inches;
	          /// <summary>
	          /// Computed on each read; for example, 0.5 inches gives 12.7 mm.
	          /// </summary>
	          public double Millimeters
	          {
	              get
	              {
	                  return Inches * 25.4;
	              }
	          }
	          
	          public DateTime TimeValue;
	      }
	      
	      public struct WindData
	      {
	          public int Knots;
	          /// <summary>
	          /// Uses the same factor as GetDescription_Winds; for example, 10 knots gives 11.51,
	          /// so 12 mph.
	          /// </summary>
	          public int MPH  // round to the nearest whole miles-per-hour
	          {
	              get
	              {
	                  return (int)(Math.Round((double)(Knots * 1.15077945)));
	              }
	          }
	          
	          /// <summary>
	          /// For example, 10 knots gives 18.52, so 19 km/h.
	          /// </summary>
	          public int KPH
	          {
	              get
	              {
	                  return (int)(Math.Round((double)(Knots * 1.852)));
	              }
	          }
	          
	          /// <summary>
	          /// Bearing in degrees as read from the XML, or 0 when the text was rejected.
	          /// </summary>
	          public int Direction;
	          public DateTime TimeValue;
	      }
	      
	      public struct CloudData
	      {
	             public int Percent;
	             
	             public DateTime TimeValue;
	      }
	      
	      /// <summary>
	      /// The result of ParseXML. Each array follows the order of its own layout's start times,
	      /// and lengths and steps can differ between arrays, so indexes do not line up across
	      /// fields. An array stays null when its section was not found.
	      /// </summary>
	      public struct DigitalForecastData
	      {
	          public DateTime RetrievedDateTime;
	          public WeekdayNameData[] DayName_Days;
	          public WeekdayNameData[] DayName_Nights;
	          public TemperatureData[] TempHigh;
	          public TemperatureData[] TempLow;
	          public TemperatureData[] TempPoint;
	          public PrecipitationData[] PrecipLiquid;
	          public PrecipitationData[] PrecipSnow;
	          public PrecipitationProbabilityData[] PrecipProbability;
	          public CloudData[] CloudCover;
	          public WindData[] Wind;
	          public WeatherConditionsData[] WeatherConditions;
	      };
	      
	      /// <summary>
	      /// Chance of precipitation for one period, as a whole percentage, with its start time.
	      /// </summary>
	      public struct PrecipitationProbabilityData
	      {
	          public int Percent;
	          public DateTime TimeValue;
	      }
	      
	      /// <summary>
	      /// Cleaned condition text for one period; Description is null when the source text was
	      /// empty or TRUE.
	      /// </summary>
	      public struct WeatherConditionsData
	      {
	          public string Description;
	          public DateTime TimeValue;
	      }
	      
	      /// <summary>
	      /// Weekday label, with a night suffix for night layouts, and the start time it was built
	      /// from.
	      /// </summary>
	      public struct WeekdayNameData
	      {
	          public string Description;
	          public DateTime TimeValue;
	      }
	#endregion
	}
}
