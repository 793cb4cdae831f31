using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EarthAlerts.NWS_NDFD
{
    /// <summary>
    ///     SOAP client of the National Weather Service NDFD XML service (rpc/encoded). Both
    ///     methods return the DWML document as a string.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "ndfdXMLBinding", Namespace = ndfdXML.sNamespace)]
    public class ndfdXML : SoapHttpClientProtocol
    {
        private const string sNamespace = "http://graphical.weather.gov/xml/DWMLgen/wsdl/ndfdXML.wsdl";

        public ndfdXML()
        {
            this.Url = "https://graphical.weather.gov/xml/SOAP_server/ndfdXMLserver.php";
        }

        /// <summary>
        ///     Returns the DWML of the weather parameters asked for, for a point and a time span.
        /// </summary>
        /// <param name="product">"time-series" or "glance"</param>
        /// <param name="Unit">"e" (U.S. standard) or "m" (metric)</param>
        [SoapRpcMethod(sNamespace + "#NDFDgen", RequestNamespace = sNamespace, ResponseNamespace = sNamespace)]
        [return: SoapElement("dwmlOut")]
        public string NDFDgen(decimal latitude, decimal longitude, string product, DateTime startTime, DateTime endTime, string Unit, weatherParametersType weatherParameters)
        {
            object[] oResults = this.Invoke("NDFDgen", new object[] { latitude, longitude, product, startTime, endTime, Unit, weatherParameters });
            return (string)oResults[0];
        }

        /// <summary>
        ///     Returns the DWML of the daily summaries for a point, numDays days from startDate.
        /// </summary>
        /// <param name="Unit">"e" (U.S. standard) or "m" (metric)</param>
        /// <param name="format">"24 hourly" or "12 hourly"</param>
        [SoapRpcMethod(sNamespace + "#NDFDgenByDay", RequestNamespace = sNamespace, ResponseNamespace = sNamespace)]
        [return: SoapElement("dwByDayOut")]
        public string NDFDgenByDay(decimal latitude, decimal longitude, [SoapElement(DataType = "date")] DateTime startDate, [SoapElement(DataType = "integer")] string numDays, string Unit, string format)
        {
            object[] oResults = this.Invoke("NDFDgenByDay", new object[] { latitude, longitude, startDate, numDays, Unit, format });
            return (string)oResults[0];
        }
    }

    /// <summary>
    ///     The weather parameters NDFDgen returns; each one set true is asked for.
    /// </summary>
    [Serializable]
    [SoapType(Namespace = "http://graphical.weather.gov/xml/DWMLgen/schema/DWML.xsd")]
    public class weatherParametersType
    {
        public bool maxt;       // maximum temperature
        public bool mint;       // minimum temperature
        public bool temp;       // 3 hourly temperature
        public bool dew;        // dewpoint temperature
        public bool pop12;      // 12 hour probability of precipitation
        public bool qpf;        // liquid precipitation amount
        public bool sky;        // cloud cover amount
        public bool snow;       // snowfall amount
        public bool wspd;       // wind speed
        public bool wdir;       // wind direction
        public bool wx;         // weather
    }
}
