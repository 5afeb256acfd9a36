/*
 * Holds one named location: latitude, longitude, a timestamp, a time difference and a show flag.
 */
using System;

namespace DraroZo
{
    public class AppUserLocations
    {
        public int ID { get; set; }
        public bool Show { get; set; }
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime DT { get; set; }
        public double TimeDiff { get; set; }
    }
}
