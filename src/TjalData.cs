/*
 * Row for one depth and temperature reading; Program fills every property except ID.
 */
using System;

namespace TjalstavConsole
{
    public class TjalData
    {
        public int ID { get; set; }
        public System.DateTime TimeStamp { get; set; }
        public double Depth { get; set; }
        public double Temp { get; set; }
    }
}
