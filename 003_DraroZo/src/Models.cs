/*
 * Plain data holders whose only behaviour is two ToString overrides and a coordinate check.
 * BaseModel and FloatModel differ only in the type of ID. Both return Name from ToString, so a
 * picker bound to them without a display binding shows Name as the item text. The list properties
 * have no initializer and stay null until they are assigned.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace DraroZo
{
    public class ArmRequest
    {
        public int AccountID { get; set; }

        public string SessionID { get; set; }

        public int DBID { get; set; }

        public bool Arm { get; set; }
    }

    public class BaseModel
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return (Name);
        }
    }

    /// <summary>
    /// The settings page matches its cached timeout against ID and passes ID to the API as the
    /// timeout.
    /// </summary>
    public class FloatModel
    {
        public double ID { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return (Name);
        }
    }

    public class Coordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// False for the 0,0 that an unknown position reads as, and for values off the globe.
        /// </summary>
        public bool ValidCoordinates
        {
            get
            {
                // For example, (0, 0) gives false, (51.5, -0.1) gives true, and (95, 10) gives
                // false because the latitude is above 90.
                return !(Latitude == 0 && Longitude == 0) && Math.Abs(Latitude) <= 90 && Math.Abs(Longitude) <= 180;
            }
        }
    }

    /// <summary>
    /// This class has no parameterless constructor, so callers must pass both values when they
    /// create it.
    /// </summary>
    public class LoginDetails
    {
        public LoginDetails(string Username, string Password)
        {
            this.Username = Username;
            this.Password = Password;
        }

        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class LogModel
    {
        public string LoggedAt { get; set; }
        public string Message { get; set; }
        public LogItemTypeEnum LogType { get; set; }
    }

    public class FenceBreach
    {
    }

    public class Commands
    {
        public int CommandID { get; set; }
        public string CommandName { get; set; }
    }

    public class UserMessagesObj
    {
        public string Recipient { get; set; }
        public string Method { get; set; }
        public string MethodColor { get; set; }
        public string DateAdded { get; set; }
        public string Message { get; set; }
    }

    public class CameraModel
    {
        /// <summary>
        /// This list has no initializer, so it is null until something assigns it.
        /// </summary>
        public List<ChannelModel> Channels { get; set; }
    }

    public class DeviceResponse
    {
        public string SessionID { get; set; }
        /// <summary>
        /// This list is null unless it is assigned.
        /// </summary>
        public List<CMDevice> Devices { get; set; }
    }

    public class DeviceSettings
    {
        public string Name { get; set; }
        public bool DSTEnabled { get; set; }
        public int LowBatteryLevel { get; set; }
        public int MaxSpeed { get; set; }
        public string Notes { get; set; }
        public string AlertContacts { get; set; }
        public double TimeOffset { get; set; }
        public string IconName { get; set; }
    }

    public static class WebHelpers
    {
        /// <summary>
        /// The tracking server on this machine.
        /// </summary>
        public const string DefaultUrl = "http://localhost:5080/api/";
    }

    public class HomePageMasterMenuItem
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public string Title { get; set; }
    }
}
