/*
 * Console entry point that reads the JSON file named by the second argument and, depending on the
 * first argument, either logs rod records or turns readings into TjalData rows stored through
 * TjalDataEntities. The report and points paths each build a lazy sequence that Save enumerates
 * inside one context, so nothing is written until SaveChanges.
 */
using AGauge;

using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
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
    struct StavData
    {
        [JsonPropertyName("id")]
        public string ID { get; set; }
        [JsonPropertyName("name")]
        public string Name { get; set; }
        [JsonPropertyName("phoneNumber")]
        public string PhoneNumber { get; set; }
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
        [JsonPropertyName("temp")]
        public decimal Temp { get; set; }
    }



    public class TempMatningar
    {
        public string MATPLATS { get; set; }
        public int TEMPINGANGAR { get; set; }
        public float BATT { get; set; }

        public TempData[] values { get; set; }
    }

    public class TempData
    {
        public float depth { get; set; }
        public float temp { get; set; }
    }

  class Program
  {
    static void Main(string[] args)
    {
      Log.Logger = new LoggerConfiguration().WriteTo.Console().CreateLogger();
      // The command is read only when a file argument also follows, so "report x.json" gives
      // "report", while a lone "report" falls through to the usage line.
      string command = args.Length > 1 ? args[0] : "";
      if (command == "rods")
        foreach (StavData stav in Read<StavData[]>(args[1]))
          Log.Information("Rod {@Stav}", stav);
      else if (command == "report")
      {
        TempMatningar report = Read<TempMatningar>(args[1]);
        Log.Information("{Matplats}, battery {Batt}", report.MATPLATS, report.BATT);
        // Taken once, so every reading from one report file gets the same timestamp.
        DateTime now = DateTime.Now;
        Save(report.values.Select(v => new TjalData { TimeStamp = now, Depth = v.depth, Temp = v.temp }));
      }
      else if (command == "points")
        Save(Read<StavDataPoint[]>(args[1]).Select(p => new TjalData { TimeStamp = p.TimeStamp, Depth = p.Depth, Temp = (double)p.Temp }));
      else
        Log.Information("Usage: TjalstavConsole report|points|rods FILE");
    }

    /// <summary>
    /// Case-insensitive matching lets the uppercase and lowercase property names of TempMatningar
    /// and TempData bind to JSON keys of any case.
    /// </summary>
    static T Read<T>(string file) =>
      JsonSerializer.Deserialize<T>(File.ReadAllText(file), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

    static void Save(IEnumerable<TjalData> rows)
    {
      using (var db = new TjalDataEntities())
      {
        db.TjalDatas.AddRange(rows);
        // SaveChanges returns the number of entries written, and that number is logged.
        Log.Information("Saved {Count} readings", db.SaveChanges());
      }
    }
  }
}
