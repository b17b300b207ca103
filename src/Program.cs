using AGauge;

using System;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Messaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using System.CodeDom;
using Serilog;




namespace TjalstavConsole
{
    /// <summary>
    /// Rod record as read from JSON.
    /// </summary>
    struct StavData
    {
        [JsonPropertyName("id")]
        public string ID { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("phoneNumber")]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Bound to the "lastConnection" JSON field by System.Text.Json; Newtonsoft ignores these
        /// attributes.
        /// </summary>
        [JsonPropertyName("lastConnection")]
        public DateTime LastConnection { get; set; }
        [JsonPropertyName("lastBattery")]
        public decimal LastBattery { get; set; }
    }

    struct StavDataPoint
    {
        [JsonPropertyName("id")]
        public int ID { get; set; }
        [JsonPropertyName("stavId")]
        public string StavID { get; set; }
        [JsonPropertyName("timeStamp")]
        public DateTime TimeStamp { get; set; }
        [JsonPropertyName("depth")]
        public double Depth { get; set; }
        /// <summary>
        /// Temp is decimal here while TjalData.Temp is double, so copying one to the other needs an
        /// explicit conversion.
        /// </summary>
        [JsonPropertyName("temp")]
        public decimal Temp { get; set; }
    }



    /// <summary>
    /// Report shape with upper-case names; System.Text.Json matches them case-sensitively unless
    /// options say otherwise.
    /// </summary>
    public class TempMatningar
    {
        public string MATPLATS { get; set; }
        public int TEMPINGANGAR { get; set; }
        public float BATT { get; set; }

        /// <summary>
        /// One depth/temp pair per entry.
        /// </summary>
        public TempData[] values { get; set; }
    }

    public class TempData
    {
        public float depth { get; set; }
        public float temp { get; set; }
    }
}
