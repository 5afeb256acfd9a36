/*
 * Plain data types for fences, the request that carries one fence with an account and session,
 * alert records and latitude/longitude points. Fence.Copy duplicates a fence's stored settings
 * into a new instance.
 */
using System.Collections.Generic;

namespace DraroZo
{
	public class Fence
	{
        public int? DBID { get; set; }
        public string Name { get; set; }
        public int? Color { get; set; }
        public bool Delete { get; set; }
        public List<string> AppliesToDevices { get; set; }
        public bool AlertOnEntry { get; set; }
        public bool AlertOnExit { get; set; }
        public List<Location> Path { get; set; }
        public double Radius { get; set; }
        /// <summary>
        /// Stored only through Radius: reading gives Radius times 1000 and writing divides by 1000,
        /// so Radius 0.5 reads as 500 and setting 250 leaves Radius at 0.25.
        /// </summary>
        public double RadiusMetres { get { return Radius * 1000; } set { Radius = value / 1000; } }
        public int AccountID { get; set; }
        public bool AssignAccountOnEntry { get; set; }
        public string Description { get; set; }
        public bool Show { get; set; }
        public bool OneTimeFence { get; set; }
        public int RemDevID { get; set; }

        public Location EffectiveCenter { get; set; }
        public double EffectiveRadius { get; set; }

        /// <summary>
        /// Throws NullReferenceException on a null argument. Delete, EffectiveCenter and
        /// EffectiveRadius are not copied and stay false, null and 0. Path and AppliesToDevices are
        /// assigned by reference, so changing either list's contents shows in both fences.
        /// </summary>
        public static Fence Copy(Fence FromFence)
        {
            return new Fence
            {
                DBID = FromFence.DBID,
                AccountID = FromFence.AccountID,
                AlertOnEntry = FromFence.AlertOnEntry,
                AlertOnExit = FromFence.AlertOnExit,
                AppliesToDevices = FromFence.AppliesToDevices,
                AssignAccountOnEntry = FromFence.AssignAccountOnEntry,
                Color = FromFence.Color,
                Description = FromFence.Description,
                Name = FromFence.Name,
                OneTimeFence = FromFence.OneTimeFence,
                Path = FromFence.Path,
                Radius = FromFence.Radius,
                RemDevID = FromFence.RemDevID,
                Show = FromFence.Show
            };
        }
    }

    public class PutFencesRequest
    {
        public int AccountID { get; set; }
        public string SessionID { get; set; }
        public Fence settings { get; set; }
    }

    public class AlertObj
    {
        public int DBID { get; set; }
        public MessageType AlertType { get; set; }
        public string AlertTime { get; set; }
        public string Message { get; set; }
        public string Color { get; set; }
    }

    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
