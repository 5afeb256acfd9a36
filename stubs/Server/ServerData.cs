// Stands in for the tracking server's database: the records of data.json (accounts, devices with
// their positions, fences, commands, alert messages, push types, phones running the app,
// postcodes), loaded once and changed in memory by the calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DraroZo.Server
{
	public class ServerData
	{
		public List<Account> Accounts { get; set; } = new List<Account>();
		public List<TrackedDevice> Devices { get; set; } = new List<TrackedDevice>();
		public List<Fence> Fences { get; set; } = new List<Fence>();
		public List<Command> Commands { get; set; } = new List<Command>();
		public List<AlertMessage> Messages { get; set; } = new List<AlertMessage>();
		public List<PushType> PushTypes { get; set; } = new List<PushType>();
		public List<Phone> Phones { get; set; } = new List<Phone>();
		public List<Postcode> Postcodes { get; set; } = new List<Postcode>();

		/// <summary>Issued sessions: SessionID to AccountID.</summary>
		[JsonIgnore]
		public Dictionary<string, int> Sessions { get; } = new Dictionary<string, int>();

		public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			PropertyNameCaseInsensitive = true,
			ReadCommentHandling = JsonCommentHandling.Skip,
			AllowTrailingCommas = true,
			NumberHandling = JsonNumberHandling.AllowReadingFromString,
			Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping
		};

		public static ServerData Load(string FileName)
		{
			return JsonSerializer.Deserialize<ServerData>(File.ReadAllText(FileName), Options);
		}

		/// <summary>A day offset from today (0 today, -1 yesterday) and a time of day, as data.json writes them.</summary>
		public static DateTime At(int Day, string Time)
		{
			return DateTime.Today.AddDays(Day).Add(TimeSpan.Parse(Time, System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	/// <summary>An account: what the server checks, and (Extra) the texts and links it hands the app.</summary>
	public class Account
	{
		public int AccountID { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		[JsonExtensionData]
		public Dictionary<string, JsonElement> Extra { get; set; } = new Dictionary<string, JsonElement>();
	}

	/// <summary>A tracker. Extra holds its settings and the display fields passed to the app as they are.</summary>
	public class TrackedDevice
	{
		public int dbID { get; set; }
		public int AccountID { get; set; }
		public string Name { get; set; }
		public string CommandPassword { get; set; }
		public bool MotionAlarmEnabled { get; set; }
		public string LastCommandText { get; set; }
		public List<int> Commands { get; set; } = new List<int>();
		public List<Channel> Cameras { get; set; } = new List<Channel>();
		public List<Position> Positions { get; set; } = new List<Position>();
		[JsonExtensionData]
		public Dictionary<string, JsonElement> Extra { get; set; } = new Dictionary<string, JsonElement>();
	}

	public class Position
	{
		public int Day { get; set; }
		public string Time { get; set; }
		public double Lat { get; set; }
		public double Lon { get; set; }
		public int Speed { get; set; }
		public int Heading { get; set; }
		public int BatteryLevel { get; set; }
		public int GPSAccuracy { get; set; }
		public int msgtype { get; set; }
		public int postype { get; set; }
		public string Location { get; set; }
	}

	public class Channel
	{
		public int CamID { get; set; }
		public string FullStream { get; set; }
		public string FullStreamName { get; set; }
		public int Status { get; set; }
	}

	public class Point
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	/// <summary>A zone: one point with radius 0 (a marker), one point with a radius in km (a circle), or three or more points (a polygon).</summary>
	public class Fence
	{
		public int? DBID { get; set; }
		public string Name { get; set; }
		public int? Color { get; set; }
		public List<string> AppliesToDevices { get; set; } = new List<string>();
		public bool AlertOnEntry { get; set; }
		public bool AlertOnExit { get; set; }
		public List<Point> Path { get; set; } = new List<Point>();
		public double Radius { get; set; }
		public int AccountID { get; set; }
		public bool AssignAccountOnEntry { get; set; }
		public string Description { get; set; }
		public bool Show { get; set; }
		public bool OneTimeFence { get; set; }
		public int RemDevID { get; set; }
	}

	public class Command
	{
		public int CommandID { get; set; }
		public string CommandName { get; set; }
	}

	public class AlertMessage
	{
		public int DeviceID { get; set; }
		public int Day { get; set; }
		public string Time { get; set; }
		public string Recipient { get; set; }
		public string Method { get; set; }
		public string MethodColor { get; set; }
		public string Message { get; set; }
	}

	public class PushType
	{
		public int Bit { get; set; }
		public string Desc { get; set; }
	}

	/// <summary>A phone running the app, known by its Serial: its name, push token and settings, last position.</summary>
	public class Phone
	{
		public int ID { get; set; }
		public string Serial { get; set; }
		public int AccountID { get; set; }
		public string Name { get; set; }
		public string PushToken { get; set; }
		public string DevType { get; set; }
		public int PushValue { get; set; }
		public double Lat { get; set; }
		public double Lon { get; set; }
		public int SeenMinutesAgo { get; set; }
		[JsonIgnore]
		public DateTime? Seen { get; set; }
	}

	public class Postcode
	{
		public string Code { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}
