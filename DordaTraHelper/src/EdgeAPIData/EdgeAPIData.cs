/*
 * Defines the JSON shape of reports: a base class whose settable browser, document, version and
 * timestamp properties are filled by the caller, alongside read-only user, location, network,
 * memory, hardware and CPU properties that return private fields, and a derived class that adds
 * web-error details. Those private fields start as percent-delimited token strings and no member
 * here writes them, so within this code the serialized JSON carries the token text unchanged. The
 * platform is the one read-only value worked out locally, once per instance at construction. Every
 * property has its key set by JsonPropertyName, so the wire keys stay fixed even if the C# names
 * change.
 */
using System;
using System.Text.Json.Serialization;

namespace DordaTraHelper.EdgeAPIData
{
    /// <summary>
    /// Serializing with System.Text.Json writes both the settable and the get-only properties.
    /// Deserializing skips get-only properties by default, so after a round trip only the settable
    /// values come from the JSON, and the read-only ones return their field initializers again.
    /// </summary>
    public class ReportDataBase
    {
        [JsonPropertyName("browsername")]
        public string BrowserName { get; set; } = String.Empty;

        [JsonPropertyName("browserversion")]
        public string BrowserVersion { get; set; } = String.Empty;

        /// <summary>
        /// Get-only: it returns the private UPN token field, which nothing in this class reassigns,
        /// so callers cannot set this value through the object.
        /// </summary>
        [JsonPropertyName("console_user_upn")]
        public string UserUpn { get { return this.webErrorUser_UPN; }  }

        [JsonPropertyName("documentid")]
        public string DocumentId { get; set; }  = String.Empty;

        [JsonPropertyName("extensionversion")]
        public string ExtensionVersion { get; set; } = String.Empty;

        [JsonPropertyName("helperversion")]
        public string DordaTraVersion { get; set; } = String.Empty;

        [JsonPropertyName("location_address")]
        public string LocationAddress { get { return this.webErrorUser_Address; }}

        [JsonPropertyName("location_city")]
        public string LocationCity { get { return this.webErrorUser_City; }}

        [JsonPropertyName("location_coordinates")]
        public string LocationCoordinates { get { return this.webErrorUser_Coordinates; }}

        [JsonPropertyName("location_country")]
        public string LocationCountry { get { return this.webErrorUser_Country; }}

        [JsonPropertyName("location_country_code")]
        public string LocationCountryCode { get { return this.webErrorUser_CountryCode; }}

        [JsonPropertyName("location_latitude")]
        public string LocationLatitude { get { return this.webErrorUser_Latitude; }}

        [JsonPropertyName("location_longitude")]
        public string LocationLongitude { get { return this.webErrorUser_Longitude; }}

        [JsonPropertyName("location_state")]
        public string LocationState { get { return this.webErrorUser_Province ; }}

        [JsonPropertyName("location_isp")]
        public string LocationISP { get { return this.webErrorUser_ISP ; }}

        [JsonPropertyName("wifi_bssid")]
        public string WifiBSSID { get { return this.webErrorUser_WifiBSSID; }}

        [JsonPropertyName("wifi_signal")]
        public string WifiStrength { get { return this.webErrorUser_WifiStrength; }}

        [JsonPropertyName("wifi_ssid")]
        public string WifiSSID { get { return this.webErrorUser_WifiSSID; }}

        [JsonPropertyName("memory_total_bytes_available")]
        public string MemoryTotal { get { return this.memoryTotal; }}

        [JsonPropertyName("memory_total_bytes_used")]
        public string MemoryUsed { get { return this.memoryUsed; } }

        [JsonPropertyName("hw_manufacturer")]
        public string HardwareManufacturer { get { return this.machine_Manufacturer; }}

        [JsonPropertyName("hw_model")]
        public string HardwareModel { get { return this.machine_Model; }}

        [JsonPropertyName("os_name")]
        public string OperatingSystemName { get { return this.machine_OsName; }}

        /// <summary>
        /// Written to JSON as a number, not an enum name, because the getter returns the platform
        /// enum already cast to int.
        /// </summary>
        [JsonPropertyName("platform")]
        public int OperatingType { get { return this.machine_OperatingType; }}

        [JsonPropertyName("cpu")]
        public string CPU { get { return this.cpu;  }}

        /// <summary>
        /// Stays DateTime.MinValue unless the caller sets it. It is written through
        /// ISODateTimeJsonConverter rather than the serializer's default DateTime handling.
        /// </summary>
        [JsonConverter(typeof(ISODateTimeJsonConverter))]
        [JsonPropertyName("timestamp")]
        public DateTime TimeStamp { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DebuggerBrowsable Never hides these backing fields from debugger variable views, so
        /// their values show only through the public properties. System.Text.Json ignores private
        /// fields by default, so each value reaches the JSON only through its getter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_UPN = "%EDGEDX.USER.UPN%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Address = "%EDGEDX.LOCATION.ADDRESS%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_City = "%EDGEDX.LOCATION.CITY%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Coordinates = "%EDGEDX.LOCATION.COORDINATES%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Country = "%EDGEDX.LOCATION.COUNTRY%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_CountryCode = "%EDGEDX.LOCATION.COUNTRYCODE%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Latitude = "%EDGEDX.LOCATION.LATITUDE%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Longitude = "%EDGEDX.LOCATION.LONGITUDE%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_Province = "%EDGEDX.LOCATION.STATE%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_ISP = "%EDGEDX.LOCATION.IP.ISP%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_WifiBSSID = "%EDGEDX.NETWORK.WIFI.BSSID%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_WifiStrength = "%EDGEDX.NETWORK.WIFI.STRENGTH%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string webErrorUser_WifiSSID = "%EDGEDX.NETWORK.WIFI.SSID%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string memoryTotal = "%EDGEDX.DEVICE.MEM.TOTAL%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string memoryUsed = "%EDGEDX.DEVICE.MEM.USED%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string machine_Manufacturer = "%EDGEDX.DEVICE.HARDWARE.MANUFACTURER%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string machine_Model = "%EDGEDX.DEVICE.HARDWARE.MODEL%";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string machine_OsName = "%EDGEDX.DEVICE.OS.NAME%";
        /// <summary>
        /// Chosen once per instance from the running OS. macOS maps to Osx; otherwise Linux maps to
        /// Linux; anything else, including operating systems other than these three, falls through
        /// to Windows. For example, on a Linux host the OSX test fails, the Linux test passes and
        /// the field holds (int)PlatformType.Linux.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int machine_OperatingType = (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX)) ? (int)DordaTra.Machine.Types.PlatformType.Osx : (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux)) ? (int)DordaTra.Machine.Types.PlatformType.Linux : (int)DordaTra.Machine.Types.PlatformType.Windows;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string cpu = "%EDGEDX.DEVICE.CPU.LOAD%";
    }


    /// <summary>
    /// Adds per-error request, response and tab-count fields to the base report. System.Text.Json
    /// writes the properties of the declared type, so serialize an instance as WebErrorReportData
    /// or as object to get these fields plus the inherited ones. Serializing through a
    /// ReportDataBase-typed reference emits only the base properties.
    /// </summary>
    public class WebErrorReportData : ReportDataBase
    {
        [JsonPropertyName("domain")]
        public string Domain { get; set; } = string.Empty;
        [JsonPropertyName("error")]
        public string Error { get; set;  } = string.Empty;

        [JsonPropertyName("errordetails")]
        public string ErrorDetails { get; set; } = string.Empty;
        [JsonPropertyName("errortype")]
        public string ErrorType { get; set; } = string.Empty;
        [JsonPropertyName("initiator")]
        public string Initiator { get; set; } = string.Empty;
        /// <summary>
        /// The attribute is the only source of this key, and it is camelCase navigationId, unlike
        /// the all-lowercase keys around it. It stays that way unless it is edited here.
        /// </summary>
        [JsonPropertyName("navigationId")]
        public string NavigationId { get; set; } = string.Empty;
        [JsonPropertyName("parameters")]
        public string Parameters { get; set; } = string.Empty;
        [JsonPropertyName("protocol")]
        public string Protocol { get; set; } = string.Empty;
        [JsonPropertyName("path")]
        public string Path { get; set; } = string.Empty;
        [JsonPropertyName("resourceurl")]
        public string ResourceUrl { get; set; } = string.Empty;
        /// <summary>
        /// Numeric counts default to 0, so in the JSON an unset status code or tab count looks the
        /// same as a real zero.
        /// </summary>
        [JsonPropertyName("statuscode")]
        public int StatusCode { get; set; } = 0;
        [JsonPropertyName("tabcount")]
        public int TabCount { get; set; } = 0;
        [JsonPropertyName("tabcount_discarded")]
        public int TabCountDiscarded { get; set; } = 0;
        /// <summary>
        /// Unlike the other counts, this one defaults to -1, so a report that never sets it carries
        /// -1 rather than 0.
        /// </summary>
        [JsonPropertyName("tabcount_frozen")]
        public int TabCountFrozen { get; set; } = -1;
        [JsonPropertyName("uri")]
        public string Uri { get; set; } = string.Empty;
        [JsonPropertyName("url")]
        public string Url { get; set; } = string.Empty;
    }
}
