/*
 * Holds the values of one record (coordinates, speed, heading, distance, a timestamp and two type
 * enums) as settable properties, and works out display values from them whenever they are read.
 * The text properties format speed, distance and time using settings read from App.Api at the
 * moment of each read, so a change of units or date pattern shows up on the next read without
 * touching the record. The image properties turn embedded base64 text into Xamarin.Forms image
 * sources. Each one is decoded at most once and kept in a static or per-instance cache that later
 * reads reuse. A heading is mapped to one of sixteen 22.5-degree sectors, both as an image source
 * and as raw base64 text, and the position type is mapped to a hex colour string and the bytes
 * parsed from it.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraroZo
{
    /// <summary>
    /// All record data is in plain auto-properties and every other member is computed in a getter,
    /// so no constructor or setup call is needed before reading anything. The one ordering rule is
    /// that ListImageSource stays null until IconLocationListBase has been read once on the same
    /// instance.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Latitude and longitude are stored exactly as assigned; nothing in this class reads,
        /// rounds or range-checks them, so any validation has to happen where the record is filled.
        /// </summary>
        public double Lat { get; set; }
        public double Lon { get; set; }
        /// <summary>
        /// Whole-number speed that SpeedStr treats as kilometres per hour; it is converted only for
        /// display, so the stored value never changes when the unit setting changes.
        /// </summary>
        public int Speed { get; set; }
        /// <summary>
        /// Builds the speed text on every read. Only the exact string "kph" in
        /// App.Api.DistanceUnits keeps kilometres; any other value, including null, an empty string
        /// or "KPH", selects miles. Example: Speed 100 with miles gives 100 × 0.621371192 = 62.137,
        /// cast after Math.Round to 62, shown as "62mph". Math.Round rounds a value ending exactly
        /// in .5 to the even integer by default. "N0" adds the current culture's group separator,
        /// so 2000 in miles becomes 1242.74, rounded to 1243 and printed as "1,243mph" in an
        /// English culture, while the kph branch prints the raw int with no separator.
        /// </summary>
        public string SpeedStr
        { get { int lS = Speed; if (App.Api.DistanceUnits == "kph") return $"{lS}kph"; else return $"{((int)Math.Round(lS * 0.621371192)).ToString("N0")}mph"; } }
        /// <summary>
        /// Heading in degrees. HeadingSource and HeadingBase64 wrap any int, including negative
        /// values and values of 360 or more, into the 0–359 range before choosing a sector, so the
        /// stored value may be out of that range.
        /// </summary>
        public int Heading { get; set; }
        public int BatteryLevel { get; set; }
        public int Altitude { get; set; }
        public bool GPSValid { get; set; }
        public int GPSAccuracy { get; set; }
        public int Accuracy { get; set; }
        public int Temp { get; set; }
        /// <summary>
        /// Timestamp of the record, shown only through PositionAt. Its Kind is not converted here,
        /// so whatever time zone it was stored in is the one that gets formatted.
        /// </summary>
        public DateTime dt { get; set; }
        /// <summary>
        /// Text form of dt, rebuilt on every read with the current pattern, so it follows changes
        /// to App.Api.DateTimeFormat right away.
        /// </summary>
        public string PositionAt
        {
            // DateTime.ToString throws FormatException when the pattern is invalid. A null or
            // empty pattern falls back to the culture's general "G" format, so an unset setting
            // still produces readable text.
            get { return dt.ToString(App.Api.DateTimeFormat); }
        }
        /// <summary>
        /// The three fixed-icon caches are static: they are shared by every Data instance, stay
        /// null until the matching static property is first read, and then last for the life of the
        /// process.
        /// </summary>
        private static ImageSource sStartSource = null;
        private static ImageSource sStopSource = null;
        private static ImageSource sUpdateSource = null;
        /// <summary>
        /// Decides which icon IconLocationListBase resolves. It must hold its final value before
        /// that property is first read, because the choice is cached per instance and not
        /// revisited.
        /// </summary>
        public MessageType msgtype { get; set; }
        /// <summary>
        /// Drives AccuracyColor and, through it, AccuracyColors. Both are recomputed on every read,
        /// so unlike msgtype this can be changed at any time.
        /// </summary>
        public PositionTypes postype { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Distance is taken as kilometres; DistanceStr converts it for display only, leaving the
        /// stored value unchanged.
        /// </summary>
        public double Distance { get; set; }
        /// <summary>
        /// Formats the distance to one decimal place on every read. Like SpeedStr it keys on the
        /// exact string "kph" in DistanceUnits, even though this is a distance, and every other
        /// value switches to miles. Example: Distance 12.34 gives "12.3km"; with miles, 12.34 ×
        /// 0.621371192 = 7.668, shown as "7.7mi". "N1" uses the current culture's separators, so a
        /// German culture prints "12,3km", and values of a thousand or more get group separators.
        /// </summary>
        public string DistanceStr
        { get { var lD = Distance; if (App.Api.DistanceUnits == "kph") return $"{lD.ToString("N1")}km"; else return $"{(lD * 0.621371192).ToString("N1")}mi"; } }
        public DeviceTypes DevType { get; set; }

        /// <summary>
        /// Shared start icon, built lazily from App.StartBase64 the first time any caller reads it,
        /// and returned as the same object from then on.
        /// </summary>
        public static ImageSource StartSource
        {
            // On the first read the base64 text is decoded into bytes. Convert.FromBase64String
            // throws FormatException on malformed text, and sStartSource then stays null, so the
            // next read tries again. The stored source wraps a factory that opens a new
            // MemoryStream over the same byte array each time Xamarin.Forms asks for the stream,
            // so the image can be loaded by several views without decoding again.
            get { byte[] lContent; if (sStartSource == null) { lContent = Convert.FromBase64String(App.StartBase64); sStartSource = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); }); } return sStartSource; }
        }
        /// <summary>
        /// Shared stop icon, built and cached the same way as StartSource but from App.StopBase64
        /// into sStopSource.
        /// </summary>
        public static ImageSource StopSource
        {
            // Same steps as StartSource: decode once, capture the bytes in the stream factory, and
            // keep the result in sStopSource for every later read.
            get { byte[] lContent; if (sStopSource == null) { lContent = Convert.FromBase64String(App.StopBase64); sStopSource = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); }); } return sStopSource; }
        }
        /// <summary>
        /// Shared fallback icon used by IconLocationListBase for any msgtype other than Start, Stop
        /// or Position. It is decoded from App.UpdateBase64 on first use.
        /// </summary>
        public static ImageSource UpdateSource
        {
            // Same lazy steps as the other two fixed icons, caching into sUpdateSource; each
            // source has its own field, so the three never overwrite each other.
            get { byte[] lContent; if (sUpdateSource == null) { lContent = Convert.FromBase64String(App.UpdateBase64); sUpdateSource = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); }); } return sUpdateSource; }
        }

        /// <summary>
        /// Per-instance cache of the chosen list icon. It starts null and holds a reference to one
        /// of the shared static sources once IconLocationListBase has resolved it.
        /// </summary>
        private ImageSource mListImageSource = null;
        /// <summary>
        /// Chooses the list icon from msgtype on the first read and caches it in mListImageSource,
        /// so later changes to msgtype or Heading on this instance do not change the image it
        /// returns. The chosen sources come from static caches, so many records share the same
        /// ImageSource objects.
        /// </summary>
        public ImageSource IconLocationListBase
        {
            get
            {
                // A null cache means the icon has not been resolved yet. Each branch assigns a
                // source, so the switch runs once per instance unless decoding throws, in which
                // case the cache stays null and the next read retries.
                if (mListImageSource == null)
                {
                    // Dispatches on the message type; only Position depends on another property,
                    // so only that case needs Heading to be set first.
                    switch (msgtype)
                    {
                        // Start and Stop records get the fixed shared icons; no per-record data
                        // affects the result.
                        case MessageType.Start:
                            mListImageSource = StartSource;
                            break;
                        // Same shared-instance rule as Start: every Stop record returns the one
                        // sStopSource object.
                        case MessageType.Stop:
                            mListImageSource = StopSource;
                            break;
                        // Position records get a direction image chosen by the Heading at the
                        // moment of the first read. For example, Heading 90 resolves to slot 4 of
                        // HeadingSource, and so does 450.
                        case MessageType.Position:
                            mListImageSource = HeadingSource(Heading);
                            break;
                        // Any other MessageType value, including a numeric value cast to the enum
                        // that has no named member, falls back to the update icon rather than
                        // leaving the cache null.
                        default:
                            mListImageSource = UpdateSource;
                            break;
                    }
                }

                // Returns the cached reference; repeated reads cost only a null check.
                return mListImageSource;
            }
        }
        /// <summary>
        /// Read-only view of the cache that never triggers resolution. It returns null until
        /// IconLocationListBase has been read at least once on this instance, so anything bound to
        /// it depends on that read happening first.
        /// </summary>
        public ImageSource ListImageSource { get { return mListImageSource; } }

        /// <summary>
        /// Sixteen-slot static cache, one slot per 22.5-degree sector. Slot k holds the image for
        /// headings nearest to k × 22.5 degrees, and a slot stays null until a heading in its
        /// sector is first requested.
        /// </summary>
        private static ImageSource[] sHeadingSources = new ImageSource[16];
        /// <summary>
        /// Static, so a heading can be mapped to an image without a Data instance. The parameter
        /// named Heading shadows the instance property inside this method, so every use here refers
        /// to the argument. Sector boundaries lie halfway between multiples of 22.5 (11.25, 33.75,
        /// … 348.75). HeadingBase64 uses the same boundaries, and they must be kept in step for the
        /// two members to agree.
        /// </summary>
        public static ImageSource HeadingSource(int Heading)
        {
            // Normalises into [0, 360). C# % keeps the sign of the left operand, so -30 % 360 is
            // -30, and the first loop adds 360 to give 330; 725 % 360 is 5 and no loop runs.
            // Because the input is an int, the result is always a whole number, so no heading ever
            // lands exactly on a .25 or .75 boundary.
            double lHeading = ((double)Heading) % 360d;
            while (lHeading < 0) lHeading += 360d;
            while (lHeading >= 360d) lHeading -= 360d;
            // Sector 0 wraps across zero, so it is tested with an OR of both ends. Whole-number
            // headings 0–11 and 349–359 land here; for example, -5 normalises to 355 and uses slot
            // 0.
            if ((lHeading < 11.25d) || (lHeading > 348.75d))
            {
                // Decodes this slot's embedded text only on the first request for the sector.
                // Later calls with any heading in the same range return the same cached source
                // object.
                if (sHeadingSources[0] == null)
                {
                    // The decoded byte array is captured by the lambda below and kept alive for as
                    // long as the cached source exists, so the text is decoded only once.
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAAAXNSR0IArs4c6QAAAAZiS0dEAP8A/wD/oL2nkwAAAAlwSFlzAAAOxAAADsQBlSsOGwAAAAd0SU1FB9oLBQ8zHaNOGh4AAAPWSURBVDjLhZRLbFRVGMd/597O7TyYR59DgSZTxGkLOKYZJLDRsLDQpBIMxoiV0C6MC0M0aozRaEwbV0aDLEyMOyMUWVQaScCoKZEEqLQEZlqpAmMfzLTj1EwpbedxH8fFvdZiSDzJzUn++c4v93z//3cE/1mqqmKapjh9+pvo1m2PPe1yu/dXuj1RIQR6qTRVLhXPp27fOtvZ2TkOWPzPcgPBC0NDZ1bKRiF/93c58flbcvztXXL8zR1y4tgrMvfbqCxZsjw8PHzF6/WuByofBlKBUFtbW3Ny/NeJpeyUvPnhM9aNvcg7LyJTR5CpHuSdLmSyA5l8bad1/48b8lZqMtfT0/MEEHAYCEAB/IB7ZGTkypZ6X2T6aKsM1CJq60GrANVbBSt5TEA3YWEBFtLI2nfOivlAU6m9vX1rOp3OAUuKA9QGBwdf3b6tJTL7/pOybhNi4ybw+cBVE0A5OobSPYjLB14fhOuhLoL467ODcvOGmsr+/lMfABqgCqAC8E3PZm9a33203jV8XDQ0gagE1nnh5TlQ/XZjZs7At8+CDrII83OQ9+wk9O5PhKv81cB9BTAGBgZiHsoN5o/HRc0GEBrIdQocGrVhUtpf4wHY/zVSA+GGUA1oM7+gZCe4dOlSN2AoANFo9KA1OYLPB5oX8GqIIxkItvxrmxD2HulC7O8HF7i84PODTF0mGAy+gNM/NE17nPwk1VUggoDXgNlTNmC+34aZOShed7Qh20Y/VNeDzE/h8Xiivb29ogLA5XIpSBPV5ZjvseDG67DyPSg5qD0EQkKyDfxdkD4BPsAEpQKQJqpaga7rQrFvI5IyuBGj7FxPOhG/dw4q1+TW7YH8CdtP6WgGmP4wqqqk+vr6LAVgcXHxhGzcQbnkDJO0C9EBY810/aOZTp0FhUUQkd3oun5ytYexWOxyQfVn5e5uzAWQBlAGCkDRAVrAsqOV7BprGayGrZTqt9PU1PTJKhBAwziWib+BvhSSYsU+xApQdNxVPLDkaCUQRSjnNDnX8QWqUfwS4OrVq4i1A53JZNJGJrmh7uReWbkFIfzAuiA07EGaBcTdH0C3kMtQuo281/6p0FufN5KJRCgcDi/H4/EHgaMjI4FAdd21cibxyJbkx1KZ+VmIOlB99tSbBbByQFWLvBN7Tyibn1oQeqEt2tw8uRrXhz09M9Mz51Pp7J5IxZwWGvsKOX0NaZkoDa0sxV4i5dpuNtYFxi9evLjr8OHDhbVnH/zD0VHi8bid3fn5luyf88+pmvuAZZmP2vFSpi2jfC4U8J1MJMeud+zbRyKRIBaLrTL+BjsVj1h4rqMzAAAAAElFTkSuQmCC");
                    // The factory returns a new MemoryStream on each call because a stream that
                    // the image loader has read is left at its end; handing out the same stream
                    // twice would give the second reader no data.
                    sHeadingSources[0] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                // Every sector-0 caller, from any Data instance or from IconLocationListBase,
                // receives this same object.
                return sHeadingSources[0];
            }
            else if (lHeading < 33.75d)
            {
                // Sector 1 covers whole-number headings 12–33, that is, 11.25 ≤ heading < 33.75.
                // Example: -340 % 360 is -340, the loop adds 360 to give 20, which fails the
                // sector-0 test and passes < 33.75, so slot 1 is used.
                if (sHeadingSources[1] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAERUlEQVQ4T4WUa0xbZRjHD5dJAA3qGox4Y0SX7NMkRj+o2aKJJm5q9kEBnYlGR4bixpSg7AMBGWQDduGSMQWmgoMJCdVBKS6MGVPIoJS2FOhpS09Py2kPo5T7bdD2/fuUYjaj0X/yzzlJz/t7/8/zPn25exRBjiYnkBXl5eWvD2i1tbzJoPJIk+LstKfPru/vsDsnrzs9U/miW94VWvRfiiTHl5WVvdzXpym2jui8U8M963JbKfiit5lw+j1MVGbCXHF4w6asnBMsZqN1QvhsWG9ICi//pyIzMjISLXZHq6y/KUu1R5iY+wzEjzjI2VGQMzm46H3iyP2wHEuBpSoLnvGhYdHpzKyrq4vbZtzV4OBgskmvzZ0yaTbFwv3M/QmH5XwOG4Uc/EXkU9EInFFg+esdkI9ysL4fB7H2OJtx2RY0Gk1pLGkbFRbP87nSYLdZrk6HL5tABGHl5OpY4IengZsnwJYlsOs58BfvwGIuByFLAbm9Ag7epG260vwiYUJnwHGCIDwh8KP90+oLWPoiHv4SAl2IAus4ADZyDvDqgOAm2Q8InUC1Av5vOPhOcBg/FMkkbc8dtaozPzU1VbEFFEUx3a1VmxcupyFAJeJbcsvjwNwQwBg5uP0kLzsB1Ztb6dcKqK9HY+BqKWKjphFtYmLiY1tAm82WJg91zayW7EbwHMEaydceBcQaYF0kO+5CKSlz/ARWEwN2msPMcTq0hizYx42DdXX1r3AmkylSFB0f3B5oD659SaDvyM0hIFm7F7C8BayOEmgR8Mv0XAebHwNT7gMr47D0VQTsuc/i9txSMPtYTvJWQhrSgukbF5fXzz8JVkegNnI3eeABSpkWThecpv4dBlYMgK2SvtkDUDWLFEKufBeTY0P9SqUylXO73dGTk650y7gxuF6ayIIEZH8Bh1OA2SYCrgA+Kl//IKB7iXq4M9yWWg6reRy8LXmw6TQ6g8Gwdyuhx+M56OZ1Cwv1b4BdpA+vklVRgOEFKnMWCPgA6z7gViRwg35TkptCk0AHU5YC+Vq53263a7ZgIQ3rdLF2m7Xb05q3uVlGzf6RFnRSCqGY0m3Qaf8GaGLCMBU5tGEDAYs5zDW8A/eAalkUnTmFhYWh+yAs2uGAVdsj37m0nwUqaAabaaAH08HcV8GMHwJd0cCvBGklf88hcD4CKwVJkH9v3JAkSUejt3MbFZY0KT1lGuPrjZou/3zjIWxWx4NdeRiscw9BqNSfCXQlDPOfjcDq2V3wdpRAso78QrCD25i/y+fzJfGjhiJ3b719rurV4MqZR7BRk0AASlR5H20Sh7VTCWz+0mtsQv8HXKLQ75S9uwkY/sv9m8Z5azI/IRaZrfYFZ1fV2kzTx2vejpPwtHzKpPaTAbH38oZk7J1wuZwt1Lfnt5f9v8w2QUHONtsczdaRgfpb+rE2SmLkLdbP6R58jnr+kFqtDt2h94jj/gQDiVEU5NjJ5wAAAABJRU5ErkJggg==");
                    // ImageSource written with its full namespace is the same Xamarin.Forms type
                    // as in the unqualified calls; the qualified name changes nothing about the
                    // result.
                    sHeadingSources[1] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                // Slot 1 stays cached after this first build, so headings 12 and 33 return the
                // same source.
                return sHeadingSources[1];
            }
            else if (lHeading < 56.25d)
            {
                // Sector 2 covers headings 34–56. For example, 45 fails < 33.75 and passes <
                // 56.25. Like every sector, it decodes its own text once and caches it in slot 2.
                if (sHeadingSources[2] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEP0lEQVQ4T4WUe0xbZRjGD6CQwUScgvqHSxYz4yXzroubibrNuCwuccmyRKIxISQubrpNxOnEoYyLm2PdxmUKsjGZ4FbWwCCIKNDpBm3pBuXSyymn7ek5LWWUe7mV9nt8W5pgshmf5MnXnJz39z3f976n3J3U0tISl5eXt1p3s+dAl05znuctgrW/22Czmi09eu01eciT26nRvDJgMq+MlPy3TCbTfQaDYa/D0lcj32z3uRqKF6WSdOYsSYMt/x1mP3coMGJQB2TjjTbzoHBCcEoPREpvl91uv99qtZY5OxuMnoZC2NOS4MlIxvCeGHg+5uD6kIP40b3o35kIqyIdltpTHodrqJGcEkEsSxCEBALmyB0q0VuzD5P7E+A7yGHxCAdWwCGQR87hMP81h7FPOAgfxMK4/0nwNfkTgihV8YO2pAiK43p7e6PIj8t9Hc1eVRYWv4pH8CiBiqLAShPBKleDVT8LnFsLFCUjUP4SJj+Pg5AWA/PhLRDaVb39RlOqWn01NoKk4zrlwx6NKjiTeQ+CxziggvxzLNB/FGzKAfgkYMYNTNqAMROCFa9i4gAHS2o8hlqr4R31ViiVylVhmCzLz4jmnraJs+8yf8FdwE8EqybXku3FQHAWYGzZsyPAhQ3wZ3MY2h2NgU83MqfxplutVu8IA10ueb3VYhydPPMagqfoqL8QqI7cugLoexNwFwILw8vAaUp8ZTtYLt1nBgf7F8+zEaFv+qJSuZ27oddHS5K0QzL8NTtzYi1jlI5dIthv5A4Cml4ERi8RaJ6STkWAdrC6TWB0z1PUOGHPI0zqap1vbGreG07IC473bB11E3OZXBgYPuofoXTPAeO1S7AAJQz9DoyBzQ6BKV8Go7v2fcnBlBrLRM3vAfogDoWBklPaYNH96faVbVwCXo4DNNTVEWUkGcEGtwLdj1HadsBaSgk3hydhKpOD88jr8NjNNoVCsTUMFB3iU536HuutytRg4HsCqhIBQUEwP7BIMH4b0HU3bfIgXUUSUL8GKKWr+Y7DMA27ozgdonvYcvx44QthoNfrTRro7c6UrlXPzZU8Cla1Cky7C2xcQ6neBtQEa6ONmkObkUNNO0NDnkXAnPUYNlyd1Ws7dhMqIQwMacBkecumb+0ZO705uHByJdjFh8CuPEzdpjGqJwB1nSlpvUAuX0o3c+wJeFR5QV7/t16r1W4iTPQSLSIjb/vMer3eN5q3js0XpSBQRIVVZIKE1uBZWn+gz/FbghU+Dc+vB5louD7N83xGBHG7jLyQJWia5FuXM/0TP76BxZPJNOwc8ytWwJ8bw2bzUzBevA3u9vML8oDO4XCIWdnZ2VGR8jvLaBHetxg05VqdbtzepJgRVdmB4cZvILecZnJbxYgoyWNOvr/A6XTuipT8v+ifZ43RYt1Ca4nZKlTazYYyURRrRNG5T3R51tHz+Mir/xLH/QN60VRXGQJGrAAAAABJRU5ErkJggg==");
                    sHeadingSources[2] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                // Returned by reference; callers share the slot-2 source and must not expect a
                // separate copy per record.
                return sHeadingSources[2];
            }
            else if (lHeading < 78.75d)
            {
                // Sector 3 covers headings 57–78. Because the else-if chain tests upper bounds in
                // ascending order, reaching this branch already implies the heading is at least
                // 56.25.
                if (sHeadingSources[3] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAER0lEQVQ4T32UbUxbVRjHDyAb69yyOdknXdziyxIXE41GjW5Z4uYnpy4xisnUbHFhouIWgcyAms0wYG+8ShjjxWWOCWVOGRixLYNMVoowoKUtt+3t7e0tFEY33ltees/fh7YfXKb+k19ObnLOL889z3Mv+69IkvSI0+lMtdls5UK/qVT2SM12u7VzcNB8qb29vaqwqHgXbVsd3f0/MZvNq0i0y+O0Nypd10S/oXpm9NoZeIs/4FJlOr/deg4jtwzzorVvuNdkPKvX6XbW1tasiB2/P27Zt90n2lv8f17GZPV7CB7fjIk0hrvpDOPpiVBSV0I6sgXuvL3cd+PqZGBiqk2n1z8TO35vfD7fm7JgtgbqM8NzmWsQ/pZBPc3Ai2ktiEM4l2HpOMNUJoN0gMH26TY+PtCuuu2WcrvDea+UZFslt9iqGCoRKnwcahEDqogLRE0c8HsKeO2j4CVJUE/EIZTNoOxncH29C0Pa0mGXx3smpmKst6cnQXS5UpSBjmAwZz0Pk4z/QKKfCC1hfBuYNIOPmYCBIqBpL1W8CsGvEiB+lAhr1suQnHavZ9i/JaZkzCEMNY00ZC0uFiRGZHxZ1EwYNID9ILB0B+AqwQE1BMh6qDU74E+Lx9Bnj8FxtWxMlJXPIzLFq7ziHDDaAhfehVpGkstEE3Gd6NkIDL4IjFWRdCoqXGbaC958ENNfMjhTN8JZlz8jOMWTLBAIxLk98lMdxr9CwaLnOD8fD1xZCXRsAizPA8NZwExHtDp1PlbhEuC/AZ4fj/kcBsc7DH5DHZclV26kQsHhetXVa+ieqtoNteIBQLcVUL4H5mUSLJCAKlPH6FmISpdm6V6PAqcTEaTmSJ+sh7c+f0kZ8f8YEdoE17PuHn3fdPmOiJAb3yJPAAhPALM3qcrDQH8yrbkkDIFPWMCvbAcvYJg9Sp3e/yCfFm/xjvbrhRHhcmwOsfN22RvhxRINeMs2cMsRoG8PcDMJMFHV3RvoLj8EPJfApTrw0hXgeTTsh6nCY69B7jfO/qFv2xfTRYRfeH4rmZs9SzN4ju6xnmhKoPmjxuiIVuIX4tfNwPnV4KdY5HW9hzRQtHnc3Nvdn5KS8mRMtyx0P2R3uM3jjRmLoZPJUCvjwOtIQOPDG6NrpPu1BE3CAn1Fo4fiIWS9BL/b5tY2NHys0WjWxXTRWO3C+0JPm96rzeQLpZt4uJBk1fTZ1ZBkmfP0TEMfPsZwJ+NhjFQcwKjTgn6LtSw7O+dpUiRFTbFIHs9a65Dzdaul32fXXcBE2U4ePLGBL5xag/nvVmCRGhA6+QQmKvZg9OdcVTY2O3q7OjPo6FpCQ8Qte+6Ly+XaPeRw1cp9Bodi1Kq+ltOL49osjOnKMdxaPufrap4TRfGu1Wr9xmQybaIjCUR85PC/5eLFi/G2Icc6+sm+IEnudK/iq/SMjFd4HYN5iqJUy7KcJghCcmz7P8LY34Z0TaI+RdduAAAAAElFTkSuQmCC");
                    sHeadingSources[3] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[3];
            }
            else if (lHeading < 101.25d)
            {
                // Sector 4 covers headings 79–101. For example, 90 lands here, and so does 450,
                // since 450 % 360 is 90.
                if (sHeadingSources[4] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADvUlEQVQ4T4WUa2yTVRjHTzEMMKw0RmL8NqMJ+sFkJmRCjH4lfDD6iWBIFF3UxCCEIcoExetUVCpetjjjjcHoEu2GDKyYbO7OtoJb1/v98q57WxZqV0ft2p6//7d9dUKI/JNf3qR9n1+fc87TI24Wh8OxORqNfh6JRAb8fn+f0+k0W63Wh/nVOrJef95C/j+KohwIK6o6FwtAHT6F1NmPoJ4zQx3rRjoZl7GkOtvT0/MWX72DmCpFN8pFu92YTCZnvW4HFjp2IveCQGGvQPkVPpsE1KcFQtsEou27Zf5qDpOTk+H6+voNLF1dNVyXQDgWjNt/Qf6gSZbeE0Ab+bKK/ILiFoH8IQGlUcDz1HqZibnhcLo8LNWWfm0S8YTNNXwG+SYhNZH8nqKTpJOcIl8bID9bCfkBxW8LJNm94zEhc2oU/X193VQYqiZmfn7+3oExe6HQ9oiUrbroB/ITOUesJGgGFucgWyk+IrD0ukDkGXb6xqNysVDMd3VZtKVX43J7D8Ume1F8lYUdRJNpon4yTGa2AlJWkBk30LoGkl3mDghMbxHIKH7MOF27dJ0Q3mDUnv12G0pmFnevAy5sAqYeBLyb2dlDgGsjcLkTlWjiYhYw16LA/Qw+IeBtfQneYOi8rhPC7Q9l/3jzHqCdwguPVwuvj97hv+QUlFpMCD0p4Hp5EyJKMvqPzOD2BbOZw3WQX/EwRrYAJXZQTAHl/1BKL8u0hE6j/JpAeCeF+zYiOjtXFXoCEYPHH57Jtm1F6VN22LUC+HkNMEQukenVwIQByP++LIxZId/nbGpL3sElf/I8gpHYbxWhy+Mz8FCOzI6cxBJ/ESeIdqo2MkBGiWfHsizcARzjSt4R+LNZ8LwE0l67dHt9zRWhFkVJPDA0MV1aOrpBSm2Qtdn7kfQS7bRPE/tzkJFOSK5CfihQPMwB5yzO7GmQf5Vlobe3935dJwQvAAMvgGnPr8eR3y+k5OHI45RoYovON/xM64wybbBTu7l3HOyF8BTGx8fHjEbjCl1XjcViudUXimXU8x8j37xSlo9SonXLg6rAv15l3zjQ6V0C7u2rpDp6BoFQJG0yme7UNdfG7/PdFU8kioFLg8i9ex8WX6TkIDvi8op8pp/lv2O7gG9/A65emQOvs3xjY2MDS1dVDTeIzWZbG08o7dHkZSSn+pHsaUGqYw9SJ5qQPnsMac8E1CsLGBwc+q6uru5ug8Fg1EtvHu7rvkQicTEWjWXCoVDG5XSOj46O7F1bW3tbTU3N7XyllugXrBB/A4BOH85cB0mXAAAAAElFTkSuQmCC");
                    sHeadingSources[4] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                // Slot 4 is shared by every record whose heading falls in 79–101, regardless of
                // which instance asked first.
                return sHeadingSources[4];
            }
            else if (lHeading < 123.75d)
            {
                // Sector 5 covers headings 102–123; 112 is the whole-number heading closest to
                // this sector's centre at 112.5.
                if (sHeadingSources[5] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEPElEQVQ4T4WUW0xcVRSGN5dKAA3akhpJ1ZZoE580Mfqgpk1MNLFV0wcFtCYaLSmKtlWC0gdSpJCWS8stpQpUBQoVEtByGWwoNWYghWEYhuuZM5yZMzNn5lDulMvQue3fNcP4wIP6J3/OJWd9Z621197svzSi18e6XK6jDoc9VXaqubJs/chsNqfIspxqsVieDH/2/1IcytOSJB2RzGKPU9CvmqaMgbnbV9bvDbYF1OHuBadOM20RJgYEQcgaGhraTyGRYUcE43docXExaXxSqBV1vaqrJdu7WvsWtgr38q3LT8H9DcNmwUGsXkvBnKYMylDP9LhBl5WWlraXQuPJ0SHIP5oSxP3CxGieUdvte3D1MPcWxYBfYQjUMHAyfqT7Swz+cwxrX8dDrUzF7LjWa5KsLUVFRa8RImGbFJYwI+c5+2qllfpj8JdEgf9CkBsEa6Vr0E3kevIPDL4ChsVMBvncYa4a7qj9/dp8QiRuk0jTZkvitCitLle8HvBWxoM3xQKde4CuKKCHIEHfDPoJoHkfeFkUPHkMzs8YlOoTXBzTzxcXF78ZxoWAmbbuCvfGxcfBr+8GhlIBSz4w+jIwkgwMPgLongfkKmB5GLzjCHgxw3oOZZn1LGZHercGdbrqMC4ItDYtNHzq9lQlgHc+B+68AXAP4FsClhoIlAKY3gG2ZHrPwccugVfGwkP9lD9hUFsLIYyPdoVgolnaJ44N1s53nIWvlHrWEglu/Jgy+QPwLxJggxwANicIaN2+n9cDPz8DH5WtZkZByHuXuxSHHAK6XM7ddw2Tra7mz7m//CHgV+pVdzSgjQHEQ8AilRmYI9/fhlGGCHiBO2fgOx8NNZ3BcuEDLM25+kNAq9UaR9NvVNrO+r2VcdRDAv5Ovk2+GwkYHqV+Hqfy1W1YCOgDX1fgv5gIO5U8U54OyTDQEQI2NjZGCSbxS7nvmsd9PoHzn4JlE6wrDNW/CmyMEmRrO7N1G/2gE/zWaax/twszJx7GdMlxj2Rz3AoBgxJnLC8qxr6ZlatvcF9pBILQ4AyiPQim8TGXg69Mglsb6fltoDIRvvxdUE8ymL5Khrm9fNnmms0J4xijvfuY3W5rnjH8hc3SA/BfjgDqCNZADg5zK618+yHwKto9NC6+7xnuZzGIH8bBVJEBi2naSAfIgTCOMY1GEynLtpfssmVgvqMAG7lJ4PlUehnBqsm05XgR+QKDO5d2yRlaiIxEyNWnuGtqeIQq/CKM2imbOn9QEcd+U/+s9yzXvQd3UTI2sykbOhjWvo3AwikG+8kYTB2L5GpbCRbs5lXZZksfMYwmhRE7RasdTT6qKIreOdi1rt4s9s03Z0Mtfx9S1gtQ6zJgb87jiq73gVUY12m12sKampq4cPi/i6B7qAWnqbdas16rd0wOD9xbXgtIU8ahifExnaarM6fhetMrsaRwCImxvwHo7ksTZxSryQAAAABJRU5ErkJggg==");
                    sHeadingSources[5] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[5];
            }
            else if (lHeading < 146.25d)
            {
                // Sector 6 covers headings 124–146. For example, 135 fails < 123.75 and passes <
                // 146.25, so slot 6 is used.
                if (sHeadingSources[6] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEJklEQVQ4T42Te0xbZRjGD4KQsQ3xwtQ/XLKYGS+ZTqMubibqNqNZNNHELJFoTAiJi1O3iTgvOJRRcDOMbVymIBuzCrqxBsbCJgpMZdACAuXS9pxy2p4L0I5yLwVK+z2+p5yEGDPjkzx5c3LO+8vzft97uP+S3+9PljzSQ4qsbBVEzxuKorw6PKxuUVX1Ee19X19fTPTD/6NBO//CYF9PZntXr5Pv+G3E1VY7pVj/CDp527jk6G12y+ohAt4viuJqveXGsgmuD11dTb1Ka9X89crUSKBsG5vP5NjcsY1s+tQzmDr9OvOaTRG1v+2K2+3OId+ut/5bNkHMcl6rC0yc3BGZL7kX4a85sO9WHDnBIZQfh7nMtfCbsqC2mSSn01lmt9tv1RErsvHim6K5QR03bGKLx9eAGW8DTEnAhQSghoDnyD9ygAY+ymHps0T4q/dBbq+3Wa3WdxsbGxN0FMdR7A281Vx+/UJmaKFoHdjPd4FZdgNiIWDeDPy6CrhMsFpyFbmCoEc4TO9fDW99ATx8f7XBYFiv47R0zp2Wjo7JqW+fQ7iIkly8G2zSDLAQMHYe6H8UaCNoE5nS4vt4sKIYBA5ycKclQ+1uCXR09x6IwlpbW+MoYYm7oXBu6XgKY0YtSRzQ8xKw5CPoAjBZA9gfJ/DzgLsYGDgCVpqEpcMcvBkpGK4vXursMJ+NAo1GY6zDKVZKpuxwKJ9j7AcC1pGv3gwIu4CIDh0/B4wU0HMQbMYDVrkeLJ+Db28slJJ0Jgi8GAUKPL/W7bCW+S59gVDhKroMLSG5mdxJ0KEXV6CLWmVAQAGr2oywgRK+x0EuSYNzoMcaBTY0NMRJklStNp5kodxYFjlNZ3ieYFfI5jtp9PuWR47MLMM0z40AZzYinMNh+G0OrrxXmMvp4KNAi8VCQHmf2lwxFsyjG/6GQNrYJvLlZBq1BQhPrMA0T7uAohQsfM5BeucWuM98Gu7tsrRGgZqkYe8mSVEnJot3YelLApWTtZ2r2wA4S8GCo8Csm+wBgmPAhB3h8icw8T6HgdeSMGa9GlZHvbk6LrqHibIwkD/ScnZxruBhsK8IdopcSuPX7qAjeJLqduDiy5R+KyIVT2P6owSIb8XDWZgO1fZXc7vZ/JSOW5Ysy7vVwQ6P96eDbO7oA1jIIhiBtQVm9GcwrebSr5fNYeoABzEtFrb9D4KvOeF1DInHBu2ONTpqRR6PlCVZr816TYaIL2cLfHTgM5kcAp9QpSWeyOAwuucm8KmJcBzaCaE6b8ozPHpJlJU7dMQ/lZ2dHSMIQobQ9WeXz/p70FOcDvnws7CnxjNx7z3M/fFjbPCDbWy0qQpii6lPlBQjAdfp7TcW3fz2LkvbHmnEx3vdDpdk/iWsdDYtjIn9s7Kte8Q/7q8YsNlThSFXst5C4ri/AZG8SwSwGpEwAAAAAElFTkSuQmCC");
                    sHeadingSources[6] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[6];
            }
            else if (lHeading < 168.75d)
            {
                // Sector 7 covers headings 147–168; the sector is centred on 157.5, with 11.25
                // degrees on each side.
                if (sHeadingSources[7] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEKUlEQVQ4T42Ua0xbdRjGD/eNuUWc7JMSZ2Zc4rJEo1GjW5a4+cmpS4zOD2q2uDDR4BaBzICazTBgY+MqYVwlZMxR5pQBkbSdkMlKEUZp6e30tKftKRRWtnJtofT8H99eEkOiyZ7k+XL+//d3nvO+bw73KDJZhRetvPCmw+l6XnJLb0SejY2OJkUPH1Um3vGEibd/TR5yjKrGhTH1yKDm76BtQmPirZZuuyAc9Xg8u+PX/1+i07nNaLZ+bOYdemdf9cr92nfCi3X7sdB0CIHKl9hc24eY7iwISRODAdFh7yfou/HS/5bRYnvbOnpb5evKCy1f3oVQdTrk+uSoWWMi5FoOobIUBIoymKRugMuqNzpcnn16vX5zHBFTe3t7oiAIh4wGncetyGfBC5mQrySC9e4B07wHKHcDN9KAaxzYzxzClRyCFbswdz0/7LGbe20228E4KiaThX/cwgutZmUb1mqymNyQAFwnoOE02NocIP0EDGYB3QRUxKAyQVfyt8L71zU4beYuURSfiuOod6L4imtczftrD7BwBRV0cFScBIwfBsJ+YNUFGF4G/qTnPeRfyE2U9AcO880fQRq+ZaeU2VFYX19fsig6ciWNQg6c385YM12mFPiDfHcTsHwXFBOYKgBGdwDq9Nh5G6Us5xA4txNedfOSyWSqiwJdLneaW/I0eHrLQ2sXt0JuoYRdVKAka5MJdAqQF4ClQWDyVcB8AtC8D7QkgFVx8OdwmLl1CVadtiYKjMg57av3KQqw+mMqXSRQJEE/eWQ7oMsk4CyllIHZJmD9ATCvpy84CrksAQ9zObirPmEup9gThVH/Mtz8ZMmssg6hMwRpJNM08Rt58lNKWEw9tBJ0lWCUlMBsVgvW+jTCxRx8uSkQG3KZ2WwcigIjkiSpeaq/biV44Tkwmh5ayb/vBJxXCRSMwRj71xOVYNWbsH6Og5Sdhvv9VzA5qb8ax0X66MrxDPes+OsPI3yWYLTAaNwCJnaA+Q2UbJmg6zFY5AXdRyCfT8BCPgfx9LOYvqdeHRgYaIrjOM5qtWba7faHM78Wyw/ynsQarQO7SK5JBbuxj4ZwBvDeARbdgEtFvduMYCHBjnNwlBxhduP4VEVl1cblNhqN37s0Pfx0/XHMnExEgApYCbmM0pangJXSovecoC3Yj8C3SZCOcTB9uYd57tycH9NqLhNiS4wUl1arzRobHsqbsRlgLXgN7pPp8J3isEyDisBXizgsfsPBm5MI+2cpEL47CN/EgDznX7itUioPxDEbFPnHbdMZjLVeh8khKUqYePYtCMceY+IXGeA/4GDL3gHLV8/AWPA6LIqaKYfZUKdUqfa2trakxhAblUhOLywsekHR2fm5fmxE59Jplhft95j7eum6V93BbB2lS/zN2lnRZnYLTvclM2/bGyuNiOP+AdN6PCyMTGQBAAAAAElFTkSuQmCC");
                    sHeadingSources[7] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[7];
            }
            else if (lHeading < 191.25d)
            {
                // Sector 8 covers headings 169–191. Both 180 and -180 land here, because -180 %
                // 360 is -180 and the loop adds 360 to give 180.
                if (sHeadingSources[8] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADp0lEQVQ4T52Ua2xTZRjH3wMywDBoDMT4bUYT9NtMyIAY+Ur2wegngiFRdFEToxCGIAgKeJmKSsXLFid4YVxmot2QW9Vky+5sK7h1Pb3fz6Fry0Lt6qhd1/fv/7RHJxpD4j/557x5+zy/93mf85yK20n1+BRPIKK4/SHF3Pp/ikajiq5rD6lu72GPPzzh9gWzhGa9waiDe/unpqYeMENvr/b29jsjkch438j43LWBU8i21CNzoAa/Hrof2a82ITZ6Hj1DjoIW1+xmyn/L7/Pd6wvFMp6fT2D2yGo5+5rA3McC8gsBtHJtFSi+KlBo2SDV/nMIhGPBKw7HcjP9Vtnt9mVxTSsmf/oQ+V1Cys8JOUl/uwByYCNw+XGgYwXQxgOaBfKNQsYdPyKRSFwzEbcqrumtgau9yO9dJCWrwWnaRl9aCsxlUdbldcB33DtFtxC6zyK9bid0Xd9jYuYVTVxH7u0HUTrCCk4w4XvaTvcRWExVgGNrgYvcI1R+wxa8IzDdthVhPZk0MRXxJexMjHVj5iUGG1c1qjtP99BXCSyZQO96oJt7P9BmlbkXBCZjATidzvUmTghN064kOpsg9zHIeAHttFHJID2+ZB4YfBjoN38zDuXhhR0Cyf4z4Kh9WoYdO3Z8YSway6TatqN0gEF/As/Sni3AiDIPVNcAE/WV3p6hCSy9IpC68AF4y54y0GazLQiHQpnUyUYUjQo/o7+kHc8BUgL5X/hS0pX19dOVZ9AKHFcgGVtoZIUXrfD7/V1loMvlUlSXazh94SjSz7LZ79JH6YiZ/HcbMp4zk5CfLEKpibCn6aEOkGMtAw0NDg7sSHtGENnME18n7H2aA41w27+gMuPmHLK69zg2+wVCmwTSibjkTR8xceKOZdXVdyVvTMO3qw7pF9mXNytQsFLEbPOVFTmPzUshD1di9AaBaOs2GUskjeFeUcERWFVVtbK3t+/rmzcm4d68WKa28RPjC5Jv0WwBQmeBnA5YqyEJmuUtEhwXz1OrZP5mDp2dnW+Qs6qCE8L4a6quqam5j33IJwfPQX1MSJ0Jv+1lC3itkvFNN1nK69wegcgzAk7GZGJujI6Ohpl/N/1XhYYWKoqyvKGhoS4QiqSnw2OY2F4nJ+oFglsEwlvZqye5fkJgfCMrO/iozCWjcLpUT21t7WrmWwxGmfQPLbZYLPcMDw8P/V6ShbTXIb0fPQ915xqou9fB2/wyMrofM4Vivrurq4PxRlVLyplCiD8AyEIN/RAUCH0AAAAASUVORK5CYII=");
                    sHeadingSources[8] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                // Cached slot 8 is returned by reference, like every other slot.
                return sHeadingSources[8];
            }
            else if (lHeading < 213.75d)
            {
                // Sector 9 covers headings 192–213, with its centre at 202.5.
                if (sHeadingSources[9] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEKUlEQVQ4T5WUa0ybVRzG31E2Amimg2DEqZPokn2axOgHNVs08YObmn1QQGei0ZGhuDEl6PaBgAyydezCJWNamAoMJiRUuRUNY8Z0ZLSUttx6b9+Wtu9G6cqlUNbbefz38kX3YfFJnpz3ffOe33n+/3NyuIeps7NTZLPZMtxu1w6jybIz+fn/SSaTpVgslseNZutLeoPxK57ntbfVc73G6YlWncnWpTNZS8nZyd8fLp63v+xw2Lud2jEzP3Y16Ow7FXF3f8E8A6ew1PFZwD7cGNAZLSt6M189rzfuSk57UJQk1S54djt467hZ/TeWr7zFAqe3s1BTBiIN2xA+zyHYvB3rZ5+Ar/HNqGus1aKf1VR7vd7cJOLfIuBBp3H6N89ALTbOP0eALWA/cWDXOOBXGntSwAb30PsOhJoysdx+CFr5cHhmTt/qXHA+m8QkRLAsp9OpEv5qD65X5iJyMQnrIdjv5OFUMO0nYK7rgKIQrCsdkXoR7l/Zz4zKUYF6fiCJ4riqqqot1Lcy18SQ39f2PlgNAdrI18lD5BtkeRrg+wNgQcBaAwxmgf3CISROg7unImQxGUemVKr0JJLjaAW50H8uHBDngV0iQAdZmoTdTgGM+4CIFwjfAzSv0EKi+ILsMoeV1rfh0qtW3G73wThMo9HsNankKk93BTYqCNBCbicPZQGq1wD1Y4C3mdKtA/c6gKk8YIRgvRyiEg6bdTnMMK+NLiw4CmM8kVQqzV+YmxwXGj7A6jcEukDu3QOYGoB1DZV4GIguEjAK8AXAxKNxIAjIYsCLz2DxxmU/7xIqY8BtpcfKdt31rUUt5S9i7VvaDDH9KN0HtjxHoE0qU6BxFdiYBQzvAsq9QD8Bu8g/cghQiLsTfVGet30cA6ZLJK1vWOa1CqGtBEvHCXaG3JwGZuskUIiSsUS6TRuZp5RUfv+T8bZEqZqN2t0QJoeXTCZTQTxhTk7OU7Mz00pHdzVzHE1DoJKA52j1oXcAvz0JTEJjo28S6N4J/MAhUkWbcrUALqVMR0cv0cP8/Pxs2dDgSady9P78oRTmPcEh/D0Bm7Kpf4OUMpxI6lGBTV8AGzhAJ0GEcC2Hta8zsSi7BKt+dtxqtT4dA8aU2nGt61WbfkYp9NXDWpKN1XKC1mwF+7MMzO8Ebp4Afn4erCk9nj5YzcFbykFoKoRTMaLT6/XlSVZC6SS5XF635DCt8C3HmfGjDAhHOfi/24rI2WyET6ciTJAgleg/ycH1OQe+aj+7MyMPzaiV5QqF4sFLQiKRZPB2e7F7fnLK0FgCw7E8mI88AsenlKSYXCoCT898+QtwthxhgvqmYLDYeoqKinJoekqC8h9NqTW5dA9+aTXotCZpg09XfzhobiiG9cyH0Fe/x4TeOtyZGt00Tqs8t27Ja8Ri8es0LZNMQI77B3HVOmp5yszjAAAAAElFTkSuQmCC");
                    sHeadingSources[9] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[9];
            }
            else if (lHeading < 236.25d)
            {
                // Sector 10 covers headings 214–236. For example, 225 passes < 236.25 after
                // failing every lower bound, so slot 10 is used.
                if (sHeadingSources[10] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEMElEQVQ4T5WUe0xbVRzHLwNLeA6noP6hyWKW+Mh0PpcME3VbdFlc4hKzRKIxISQubrop4nTiUDbAzbFu4zEF2VAmuJU1MEiHKNApY4XhRnm03Jbb2/ugtKO836U9X3+FRv6YyeI3+eY09/7O53zv75xT7m5qb2+PMBgMETaej6uoqAhvbW2NCL36fxJFMVoadK+XJHmfJElVYr+5pN8ulNPzIgtv30rj2lDp3SXL8i7Z1psnKeqo2lw2rDaeZp76ryHps/yiQTvT3tExxptNpRZeeDc05b+VlZUV5nRKmWpfh9PV8tPCWOF2zOYmwXcknPm0UfDlcWzxZCIb/+FV3L6U4RNMBtViEzJD0++UzWZLl8zXpty/HmAz+U9h8RsO7HsOgbM0VpDPL4/+Ag7zBUkYyVnP7Ndqpy02x6chxL9aRc3fbOv8q9OtzwnMHHsc7FsOKCUHIToaa8i1wTEC7PJDYBcexMLJWIye3hJwdDZ19Vn510MsLpwc09netttjvjrryd6I+UyaeIb8C1lPbiA3k433ALfeABszgbXvorRrMFf0KJTWyrm+7lsZXq83IQiMOn48/znJ5eGdhWnwvE+JgumKybVrgSurAdMDwA2C2bYDix6A+QBBS4vFw/8dh9vlKYHrnV12ySk9yUVFRcVptdptbrHfIR9+BZMZ1LOjBK3ZAtiLgZEWSrUOGNgGBIKweWBYR4tsAC5Fgv3IYbokmfEdf7gUWdkUTBjb2Nh4UDL95remaNj0FwQ7Fuzbi2CzQ4B/FBirXoEFf/c8A/weBVRTHQHnMjjmaKsZtwnOd7jk5OTYekPDXuVG07yw52E2eYCKlhJuBqZEgjCCTS7DRi4C1ueBNoJdoZqLy8CZE+uYYv5zVlGUnZxGo4m8oNPtGBZ6psTPn2Wj6VR0hPp3eQcBncvAoBcooSuf0r0GNBGQdp3RpgVOcZg48zLsvGVkcFDdGPxkzmg07pQtN119nySzod2r4Msi4PlNwOzwCnAp6SwgFi59KirJlM6XF4Hxs28zqb+rWVXVp5eAOp1ujXfEWzbUVAk+JRrjH9PKZS8Bo1ZgwgHMuIBpBWySEvceBX7WAGVUQ72eyYiD26QPiLJ6aAkWlNF4VdNrsaYILfru/kNbIaSGY+KzSPhLXwAKEoFz68AqN4CVPwJWHA9WELZ0Eha/jIZXnwm1p62hu7v7MXJYCEnXbsCRIEhKha0qd9yy/wkI72kw+hFdsa/oqmWTc6hneQQ5TMeENm5ifwy8Vfugtukl+ufJFgQhJoRakeRyJzkHh+r56lNuuzYNvW/FQ/pgNQbpsLs/5ODZEw53eiLE1AS46/IhX6+z2O32EofDcV8IcacEWbm/f0A4oVr+bh42G/3iuYN+R+6bTC5KhVKUxgbrChfVmy3TTr6nymw277VarfeGppI47h8Faz8EaUuVMwAAAABJRU5ErkJggg==");
                    sHeadingSources[10] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[10];
            }
            else if (lHeading < 258.75d)
            {
                // Sector 11 covers headings 237–258, with its centre at 247.5.
                if (sHeadingSources[11] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEN0lEQVQ4T5WTa2xTZRjHz7orVQgTxjcXIagkEhKNRo1CSAQ/iUpidCZeAtGAUyfEbcFsasCMbTDo2OoydnVBh1uHKGyLc+1gQeg6N7a19HZ6Tk9PT7dudNBdu2vfv08vXwx+0H/yz3Nuz+993vd5DvdfJElSeiTKsje1s7MzKfrw/8rpdGbIspytKEq9l79T7BkLVHsVX40kuXNogedsDn79hQsXVPHP/1WRl4kmkynTarV+I4rifV9f+/xoV9X8RHcVArp8+DrKlhWjLiwPGXgHLzQKgrA3lvqgEshq8rrBvpu5srGdH/+lKBys3oeFU49j+RiHxe9SsHR6LUInN7CgdjezdzfBahn2WR2uVyWPZ12UElcEllZQUPjUsMWqHXdZMFZ9EPdyN2L1OAdWzgG15AYOYTKr57Cq4bBUmcm8ujzmHOjRW+3Od2OomFRqtXq9rrX1I7/b5nbmv4DxwyosfUsQLbmRfJGsI1hbPDYTvCaBqs9AoC132c67zTbe/UicxyVmZWU9YR7sH1Z0xcx7WI1QASWdpuTah4DfNgO/0nUXuZv8O/lKItCiQvi8CnNnt8LTWTFv48UvorSUlJTUP/Q978nDxjnp+CsIHCFYMbkyBUxqBjw/AXc+APo3AKYk4FYaMLQPzHIUrGM7livUuKt9bZWAN6NAjUaj7r1+TTMj3mbCgYfZHDWAlZIv7QQLWoDwAjBaBAxnUDwCzN0CVoNgS5NgxjcQrk7CTNUuuAf0Qzan8DSn1WpTlTH/j96WkhXpk/TodlGWDBiPAStzBFwEFp0UJ8jTIBLdy4DyPR3Btihwum4vhEFDv5MXXua69fqNsiQU+Q3NjH+LxqOQqitRAf4bBFghAItBWRiY7aUq8wHLs0BvJnApFaxWhVD5M6zX+NeC2yM/Gd220yWecjWXzLoObcLMlwRs/xiY8cZgEa9QZRN1dJbPAwObgGuRxpCp+2GahMmmt+EaMdoUr/JSFCjKyuf8Ze2E47PH4M+m7jXsAmQ9VUbnF4VSdSv3ADstZFAD7bRoZHx+4LBcmoyx1vxl3um4EoVF5Bn1b5Fcdq81/0WIHyYj9FUiwqVrqIr9wEg52IQJmDLTub4ZnUP8HIOt0tCHCtOZMtIbEgUha3BgIDGO5DjB4z3j0FWOCl/vgXKAwwI1J3wyAawiDazxUZq/LPpbEoAmAtbRO4ItaLZCMdRAcotdPp9vWxwVk5137XDbLVWBketh26fbmXSQw3Qeh5UTVEkRAUoJfo5iGd3TXzSftxaTLXmrstNsJdjrccw/RR3fMRmc7vHduDzlLt7PpKNboBxKRSAnGfdzOASzaYsnNmOq/h34/7wIn2jvcMu+nfH0B9XY2JCi7+7ePWgynhWtQ6Njtw2Ld7vOQ6rJYd5z77Pxq2fgN9TPKn1XRY/L3uZyufaYzeY18XQSx/0Nzi892IgCiZIAAAAASUVORK5CYII=");
                    sHeadingSources[11] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[11];
            }
            else if (lHeading < 281.25d)
            {
                // Sector 12 covers headings 259–281. Both 270 and -90 land here, because -90 % 360
                // is -90 and the loop adds 360 to give 270.
                if (sHeadingSources[12] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADo0lEQVQ4T5WUX2xTZRjGvw4JsoibMUaT3agxWbgw2QVOwoW3ZBdGrwjBC5hGTQy6IH8CgoBTpxJwiHHoBCXAYMM/G1pg02RkG3RsZcNunLZnXc857Tlt19ZYRrONre33+Jz1hIHuQp/kl7f5zvc+fb/vfc8Ri8hFHnCYV319vevYseNLLMuyn/0vLSEryKPkEY/Hs0VRlAFN0zIRI5KxTHNI17RtRuJPl2n+N/OHKyoqnu7t7TuRzGSRDnqRungEyZatSJ6qQ7yjAYk/LsOIpxGNms1dXV0POXmLalltbe1zrOjOTGYC6vZq6OsFUq8L5HcLyH2EceptgWzDSoSGe2GaZk5V1aec/PtVWlr6REgz0sl+N/zrl8nUZoE5muAz0kS+dfhGoPC5wMyupXLit0MIhiOZ1tbWUsfmrkoGBgauZXUflJeETNWxmo+YfJB8Qb4jbaSVnOGzk4zNNN0uZOD3k9B13ef4FOV2u5+dlZgbrauWsbd4xP1MoJk8wmicBa6/AZzn70vETX4itjGrnTtUKfsGfXnLMqscOyH8QXVXWh3CaA3v6D1u/pjYlemncVf+DYCHaz2kk/xMTtPwfYHY1RYoAfWAYyfEuB7pCR5+E+FXihvwKYm2O07UzA1gkGsjy4Fh0kcuLYdsK0Gep7h1tAb+MW3UsRMiEp8wlK2roNXywm3D8PmikZTFmE8BheQCOTvehry6FpKNyux7En51fNI/Fi7OphFL6MqO1Qhv5P01lENmraLZvdj659q1lyHZnFsfPHO/oRrWuoJN2zC+QWB2Dy+7cQWrmFwwSp8BlFVAaA0QWA3cqAb6nwfay5BvpOH36xAM6dcDIb1oeFPxb/7LVKVvLYd2Jw0/5LGbeE8Z/4LpaA1whevd5AL5sTg+OTbRGPwVihLYM29m69y5tsqp2dx0YP+LUn+NjdnLzQdIkwtyKsE7PVzsqm3E8ZE/EHa48JXAnaMvyB6PdzaVTq907Oblutzd3Z6dMDDCwY5zFgusUtpvyZdLgeMl83OHFmIbnbD/TGD6XSGVvl8QjUQ7zaj5r49F2chNJZCJ+BHY+Ji0XuWbwPssNDCZleBrRhsa5T6h2e5yGfV2IhQ2QmNhY9Evz4NVVVWVXq9Xm5nOwmh+R4bXCSQ2sVFb2P0dPB7jbVY/eWoTgopPxmIxa3hoqMzJX1Tl5PGOjo56zmY8lTCR7G9H8mIjkhcOInHlLOLGmNTMRMK0rJ3FlHslxN+i2htX0fxNagAAAABJRU5ErkJggg==");
                    sHeadingSources[12] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[12];
            }
            else if (lHeading < 303.75d)
            {
                // Sector 13 covers headings 282–303, with its centre at 292.5.
                if (sHeadingSources[13] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEUElEQVQ4T42Ua0xbZRjHD5dJAA06CAZclM05s/hhEqMf1Lhooonzkn3QjbkPGh0ZihtTgrIPC8ggW2Ebt4xpYSowmJCAjkuRMGZMIYNS2lKgpy2nPS2nPQwo13IZl75/n15iMpMl/pN/8vb0fX7v8zzvhXuIIlNTUxMSExOfUiqr38w8lZXS2tqaqtfrD/j/zMvLCwvM+j+KJtXdaHhV1dGeO2oc0QjjhsF788u+ybGhfqtWrRUEQS2KjixRFONDIQ+XUqmMUavVRXbeqJE0PfedjflMrsmAkP0i5LKPMdOYA/lW8ZZroMMrSZKWoO+RI0PhD2pYp08WHY70Wad1UW4pwfjhcOY8GYXZ0xyWvwvD0rccVnM4rCn2YL7mI8h/1W5IlpHfHfLMvhDiQVkmbF+5x4eGxarTzJaRAM8ZCj7HgV0gKzjgMrmKxqXkAg4r55Ix01YIp2jrpxa8rFKpwkMojhNd8m6b2WQwl2fA8kkMlrI5bP1AgcXkyiiw1jeA5v1ALUHryDUctq+EYfXSbkzo/obT6Wik3j4RwnGcwz2Va20tmzef2gP5JMEKdgAVCUDH+2D2erCFMcBaRr/jgVYC3qSFfqZ5l8KwcO1tJhl6J6jCl0I4jhMck92mkuMbEycehff7HWDdWYCtHfA6AN8meR1Y0QPa14DbBOwgYFMQunY+jom91zd4s+Xr+vr6CG7MxL8g6PrbJsrS4fyMSrmYAOaVCLIFMBb0lkwLHAd0jwN3w4PQPwh4g8NmRQyklrPbtNsGu90ew3V3dz8/N+3us104BjmdyjgfCdw5E8wsAPTReIk8DXgqAQv1Ux0FdNK83yiBskfgbvyS3dWNNbvdrp1cX1/fXrc0KfL5HzI5MwJb+bT6L3uBGW0Qtm4HVkeDY7YCbHuA+T/BDJ9S2eHUR452+ywsIwPVFquwi6urrX2WN+o75OYiiFTyRh6VUhENNnI5mOG6CJg/AMQjwFwdlT9H3zfAXDfB2vdjozIOs3Wfr5ms9obQlnAxAxpN1dRwz7qY/Ry8uQT0H5e2Q5TJEIGoTM0BYOAxYHgPoH+F+lkADB6lHu7EysUn4egsJ6AtM0BLSkqKLS4ufscyop2Rqk4w1xeUJZXNSiOAxl3ArSQytaEr5A763h4P1hBNGxKL+fK3fCaLsEjAhACQFEVO6OtTF8i6O7KYd5B5MmlzCin4R7L/MDeQm2kRcuAM/kqbURKBhdrDcPVWC/yEmB9EBeW/MnEKheJ1s2BvmjKqN+WKo1j+Jhbb1E+f/8r9RBAljcnsKh0VRRTuXzvIDOrOLX5Unz/OW1KCqKD8b5v/xYhNS0tLNOo02dJgl2laVYrF60ewWrgPa/QwrF95GutFiWyx+l24m3I2LZoe2TjGV3s8nuQA5T/yQ/2Zhg8ODqbwPJ9t40f7XRqVSR7qnL030OKbvn3Vax43+Fy8dlGwWrro7h6SJqVnAtH/iuP+AT7pSLi4Fre4AAAAAElFTkSuQmCC");
                    sHeadingSources[13] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[13];
            }
            else if (lHeading < 326.25d)
            {
                // Sector 14 covers headings 304–326. For example, 315 passes < 326.25, and so does
                // -45, which normalises to 315.
                if (sHeadingSources[14] == null)
                {
                    byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAETklEQVQ4T4WUe0xbZRjGPy6DDDZ2UVD/cMkyF28Z0XmLzkTdFl0Wl7jELJHEmBASFjdlE3E6cQjj4uZYt3HbmGxMJrCVNTAIQxTolEELCJRL23PKaXvaUsq432/t9/gCNWh08UmevCcnz/fr+73fd8r+S2r13QClUrlRrVbvv6FU7quorDpcXV19XKFQ7DlzJv0FigSTfZfC/yexx7y+S2+IGBwazLPpW50DUueEvblmVtb87HZZjGbZ2S+0aBsOarXand4lD5bsdIVJsr1AqlN19NUUovuzHdzy5XYuHXqcGyICuO3km7BmRqFfd3dabPm9RRTF2ISEBB/v8n9Kstkftvb2VYhFqaPGE7shRASh76AvhmMZxo8xTH5FNY6hP5qc9ApcqhSPrLs3YbXK8V7EiroNxjXGHumsUHLepT/yDKRIP4weZZhPYODJ5FPk0wyexfodw2w8w9Tpp+EqPsYd3U1Wm812wItirLi4yK9Ro3nVof+j1qSIgvRRAMa+CIQn73Xg+mvA7X3gpTvBlS9T3QVkMyBnGTyVHg5n3bU5m9iVZrFYgpaAMTExvo4+V/KATu3uej8Ew58yuC+/BAwbgOkBYMJKtoBP9wGmbKBsM/ATQS8zLCQyjGTuhWx3DMu9rm1LwIKCgifaW7T1lqvH3fLH6zD7DYUzQoExM8D5it3DwFAdcGcdoKLMderyIsN0ahgctXkDsmyLoZP3ZzkXLz1rNhkFc+p7vJcG7k6i8NWtwJRzBeYZB0ZKgDZ6r3kEqCKYkmZ6heac7Mcd1Re4LMtFlZWV/iw8PHyLqatNZ8uKhOsTAqZQuPA5YNK+DJvrpzpLUKo9e4DmVUAt/Wgp5QoIqFiN/opvYTHqckVBWMsSExO3i6Ig2bOieP8hP/A0CuZvAh+n2XmmAWc6bfXmClTcC6gJWkY52vZ8GuOyKsFtNEn5ND4/Fh0d/WRzk+Zab3nmgis2FAsnKZgdAnSdAiyZQOfbgOHF5S0vQhcI2vYudei/1OHCuVBuqVRM0Sln1dfX+y+ey4am1vajjta6SUvkekzSJeYZPsCPAUAJba1mNdBA7nweGFASdB58RAN++zG4MxhGL70FbVPTiF4w7V46ZdKqlJSUTVahs8hVno6xI8FLFxh55MLlWeEO+ReCami2kgJcewD8xqOYzQjD/Vtx84JOc5k63OzlMR/6JwnU6XSHbY3l+sGiGCx8HQQPfRn4gbqlO8dv0vNit7cC6cqE0FY3Yu7cGgylbOOSptKhF6QPvawVGQyGDSaTKdfRoJIHVfGYiltLA/eH5zwBF8Feu79nmMnaguELuzyme2WTelH697f8l8xm80PUepKjs6HKpVF5Rq98wMdy3sDU2a18Jo7xydwd/H5+hMdeXzhjbqlp14vmz71LHyxJkoI7OjqestgcJ2Rje61J0A/Zdb9NmxtKR4WmX52NLe2m7o62uG6D8I53yd/E2J9RxlHB8qqDWAAAAABJRU5ErkJggg==");
                    sHeadingSources[14] = ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
                }
                return sHeadingSources[14];
            }
            // Reached only when every earlier test failed, that is, 326.25 ≤ heading ≤ 348.75,
            // which means whole numbers 327–348 (sector 15). The exact value 348.75 would land
            // here rather than in sector 0, but int input never produces it.
            if (sHeadingSources[15] == null)
            {
                byte[] lContent = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAETUlEQVQ4T32Ua0xbZRjHD7exdZsRJvtglLhlziUu+2A06octS2R+YuoSo5h4yRYHExW2CGQG1GyGARsbVwnjKsExocwpo2RIyyCTlSIMaGlLL6enp6dQGGzc7z3v36ctRkyc/+Sfk5PzvL/zf5/3ycs9Ts4Rz25elL602PiLomDPlEY9P3V23Mn7Xd3+YVxc3F6FQvEklW0mB/kXPE5mq+2A3em6LNjMLuvN4nFbXfacR1PHXPXZa7P8fSYOaOf1fT0DyoaGT9PTM16kJQpysH/xRlVXV21qU6sPOMyGkmFl0Ygx7XUMf/EcbAk7YX2Xg/BZBOzHtzHh3BuQlFnM4zA5BgzGYlr6BDnED9kodVvb4cmpmfaJwQ7Z/k0M+E/C4EkMxuxXHJYzOCymc5g/y2HiNAfXKQUsaa9hzGZAX3dXik6ni17H+OWjb+3Taa+4796cNn2+n0nHCfB1COSqQ2DNJ8Gyg4HcMLAcDiwrAB87FYzR0hMQtc1Wo9H4bQBFioqK2paXXxDDG/tHHFnHmHCCwxItkHO2AKIamHUBnruA9izYjYNgRZvALnFY+Y7Dw5SnMPZLpszz/COLxRK1juQiOzo6Kkbva5aFM7sxk0qwC0FA0zFAXgIYo+casDYPNmUAE+qA8q1AMQfvOQ5TpUfh7m5eEEUx0U+Lj4/fOzSkv/ag9SqkhHCsnadtFW4GBvMDsL8tLwd+4LwG/LYLqKa6fNrNxecx0lqyIElSpR+YlJz8gtls7BLKkthEUhi8mVRY/SzYuI5AMiWbCcCWLcBIJjD0MfArB1wnl3NYpYMabyuByzqUJQhCBBcbGxspOoVmV8FH7FGSr3e03dtxwLSeYA+B8YoAWB4HBqKAnh1AK8GU5CqagO83YUKZBufoRKk/oUqletoyoCsau3UZU4mUrsBXSFDtO4D5JCV6FZjrJCAlHTkN6EKBNqprpJ8TcOXSdrhVuasuyV0miq5wP9RkMpV4NJVzi+d3Qc4lYM16Ao0C6N1JoDRKuQLM3wPuUX9vB76zShqhCzuYpFXKguBIamlpCfUDbTZbgtR9i5+ufB9eGgdUkH8mN5PvkA0vUw9FwDsF9B+lCQgBq6NTzqNTLj7MxH6Nlfr3ih/mE70847SZGz1/XMdC6nbIdHrsR7IvZRO5MxqQfqCQk2CGM0B9MOSyIKwURTNzWw2GrfZq07DVd1n8I0oZ4+bNqsn6VO9S3h5416H+07wRTn3bB6Z9G0y1H/LVYBqXKLiUqcxoGHDb7fYjtbW1/74g9Hr9FofoPiha9EZJU4bFjAi2mhMGmQaYlVOi0lC/VwsVmL+yBxONKauW3na1cdj25jriv+V2u98SHHyrNNi5ONqQtjpZ8x4W819iMxVHMFtyCA+KY73OlsIFs9WhN5otHwhOp++2+X8RdB9vt8dZLcNNtkGtqVP755K9T9Pj6FX3m6x8FznZZHVErpdvEMf9BZ8qSx6ZHetaAAAAAElFTkSuQmCC");
                sHeadingSources[15] = Xamarin.Forms.ImageSource.FromStream(() => { return new System.IO.MemoryStream(lContent); });
            }
            // Slot 15 is returned through the same cache-then-return pattern as the other fifteen
            // sectors.
            return sHeadingSources[15];
        }
        /// <summary>
        /// Gives the heading's sector as raw base64 text rather than an ImageSource, for callers
        /// that need the encoded string itself. Nothing is cached: each read normalises Heading and
        /// walks the comparisons again, returning string literals, so no decoding is done. It uses
        /// the same boundaries as HeadingSource, so moving a boundary in one member without the
        /// other would make them pick different sectors for the same heading.
        /// </summary>
        public string HeadingBase64 {
            get
            {
                // Same normalisation as in HeadingSource, applied to this instance's Heading. For
                // example, Heading -45 becomes 315 and returns the sector-14 text; Heading 720
                // becomes 0 and returns the sector-0 text.
                double lHeading = ((double)Heading) % 360d;
                while (lHeading < 0) lHeading += 360d;
                while (lHeading >= 360d) lHeading -= 360d;
                // The remaining branches are tested in ascending order of their upper bound, so
                // each else-if takes the previous bound as its lower limit. Reordering them would
                // change which sector a heading falls into.
                if ((lHeading < 11.25d) || (lHeading > 348.75d)) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAAAXNSR0IArs4c6QAAAAZiS0dEAP8A/wD/oL2nkwAAAAlwSFlzAAAOxAAADsQBlSsOGwAAAAd0SU1FB9oLBQ8zHaNOGh4AAAPWSURBVDjLhZRLbFRVGMd/597O7TyYR59DgSZTxGkLOKYZJLDRsLDQpBIMxoiV0C6MC0M0aozRaEwbV0aDLEyMOyMUWVQaScCoKZEEqLQEZlqpAmMfzLTj1EwpbedxH8fFvdZiSDzJzUn++c4v93z//3cE/1mqqmKapjh9+pvo1m2PPe1yu/dXuj1RIQR6qTRVLhXPp27fOtvZ2TkOWPzPcgPBC0NDZ1bKRiF/93c58flbcvztXXL8zR1y4tgrMvfbqCxZsjw8PHzF6/WuByofBlKBUFtbW3Ny/NeJpeyUvPnhM9aNvcg7LyJTR5CpHuSdLmSyA5l8bad1/48b8lZqMtfT0/MEEHAYCEAB/IB7ZGTkypZ6X2T6aKsM1CJq60GrANVbBSt5TEA3YWEBFtLI2nfOivlAU6m9vX1rOp3OAUuKA9QGBwdf3b6tJTL7/pOybhNi4ybw+cBVE0A5OobSPYjLB14fhOuhLoL467ODcvOGmsr+/lMfABqgCqAC8E3PZm9a33203jV8XDQ0gagE1nnh5TlQ/XZjZs7At8+CDrII83OQ9+wk9O5PhKv81cB9BTAGBgZiHsoN5o/HRc0GEBrIdQocGrVhUtpf4wHY/zVSA+GGUA1oM7+gZCe4dOlSN2AoANFo9KA1OYLPB5oX8GqIIxkItvxrmxD2HulC7O8HF7i84PODTF0mGAy+gNM/NE17nPwk1VUggoDXgNlTNmC+34aZOShed7Qh20Y/VNeDzE/h8Xiivb29ogLA5XIpSBPV5ZjvseDG67DyPSg5qD0EQkKyDfxdkD4BPsAEpQKQJqpaga7rQrFvI5IyuBGj7FxPOhG/dw4q1+TW7YH8CdtP6WgGmP4wqqqk+vr6LAVgcXHxhGzcQbnkDJO0C9EBY810/aOZTp0FhUUQkd3oun5ytYexWOxyQfVn5e5uzAWQBlAGCkDRAVrAsqOV7BprGayGrZTqt9PU1PTJKhBAwziWib+BvhSSYsU+xApQdNxVPLDkaCUQRSjnNDnX8QWqUfwS4OrVq4i1A53JZNJGJrmh7uReWbkFIfzAuiA07EGaBcTdH0C3kMtQuo281/6p0FufN5KJRCgcDi/H4/EHgaMjI4FAdd21cibxyJbkx1KZ+VmIOlB99tSbBbByQFWLvBN7Tyibn1oQeqEt2tw8uRrXhz09M9Mz51Pp7J5IxZwWGvsKOX0NaZkoDa0sxV4i5dpuNtYFxi9evLjr8OHDhbVnH/zD0VHi8bid3fn5luyf88+pmvuAZZmP2vFSpi2jfC4U8J1MJMeud+zbRyKRIBaLrTL+BjsVj1h4rqMzAAAAAElFTkSuQmCC";
                else if (lHeading < 33.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAERUlEQVQ4T4WUa0xbZRjHD5dJAA3qGox4Y0SX7NMkRj+o2aKJJm5q9kEBnYlGR4bixpSg7AMBGWQDduGSMQWmgoMJCdVBKS6MGVPIoJS2FOhpS09Py2kPo5T7bdD2/fuUYjaj0X/yzzlJz/t7/8/zPn25exRBjiYnkBXl5eWvD2i1tbzJoPJIk+LstKfPru/vsDsnrzs9U/miW94VWvRfiiTHl5WVvdzXpym2jui8U8M963JbKfiit5lw+j1MVGbCXHF4w6asnBMsZqN1QvhsWG9ICi//pyIzMjISLXZHq6y/KUu1R5iY+wzEjzjI2VGQMzm46H3iyP2wHEuBpSoLnvGhYdHpzKyrq4vbZtzV4OBgskmvzZ0yaTbFwv3M/QmH5XwOG4Uc/EXkU9EInFFg+esdkI9ysL4fB7H2OJtx2RY0Gk1pLGkbFRbP87nSYLdZrk6HL5tABGHl5OpY4IengZsnwJYlsOs58BfvwGIuByFLAbm9Ag7epG260vwiYUJnwHGCIDwh8KP90+oLWPoiHv4SAl2IAus4ADZyDvDqgOAm2Q8InUC1Av5vOPhOcBg/FMkkbc8dtaozPzU1VbEFFEUx3a1VmxcupyFAJeJbcsvjwNwQwBg5uP0kLzsB1Ztb6dcKqK9HY+BqKWKjphFtYmLiY1tAm82WJg91zayW7EbwHMEaydceBcQaYF0kO+5CKSlz/ARWEwN2msPMcTq0hizYx42DdXX1r3AmkylSFB0f3B5oD659SaDvyM0hIFm7F7C8BayOEmgR8Mv0XAebHwNT7gMr47D0VQTsuc/i9txSMPtYTvJWQhrSgukbF5fXzz8JVkegNnI3eeABSpkWThecpv4dBlYMgK2SvtkDUDWLFEKufBeTY0P9SqUylXO73dGTk650y7gxuF6ayIIEZH8Bh1OA2SYCrgA+Kl//IKB7iXq4M9yWWg6reRy8LXmw6TQ6g8Gwdyuhx+M56OZ1Cwv1b4BdpA+vklVRgOEFKnMWCPgA6z7gViRwg35TkptCk0AHU5YC+Vq53263a7ZgIQ3rdLF2m7Xb05q3uVlGzf6RFnRSCqGY0m3Qaf8GaGLCMBU5tGEDAYs5zDW8A/eAalkUnTmFhYWh+yAs2uGAVdsj37m0nwUqaAabaaAH08HcV8GMHwJd0cCvBGklf88hcD4CKwVJkH9v3JAkSUejt3MbFZY0KT1lGuPrjZou/3zjIWxWx4NdeRiscw9BqNSfCXQlDPOfjcDq2V3wdpRAso78QrCD25i/y+fzJfGjhiJ3b719rurV4MqZR7BRk0AASlR5H20Sh7VTCWz+0mtsQv8HXKLQ75S9uwkY/sv9m8Z5azI/IRaZrfYFZ1fV2kzTx2vejpPwtHzKpPaTAbH38oZk7J1wuZwt1Lfnt5f9v8w2QUHONtsczdaRgfpb+rE2SmLkLdbP6R58jnr+kFqtDt2h94jj/gQDiVEU5NjJ5wAAAABJRU5ErkJggg==";
                else if (lHeading < 56.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEP0lEQVQ4T4WUe0xbZRjGD6CQwUScgvqHSxYz4yXzroubibrNuCwuccmyRKIxISQubrpNxOnEoYyLm2PdxmUKsjGZ4FbWwCCIKNDpBm3pBuXSyymn7ek5LWWUe7mV9nt8W5pgshmf5MnXnJz39z3f976n3J3U0tISl5eXt1p3s+dAl05znuctgrW/22Czmi09eu01eciT26nRvDJgMq+MlPy3TCbTfQaDYa/D0lcj32z3uRqKF6WSdOYsSYMt/x1mP3coMGJQB2TjjTbzoHBCcEoPREpvl91uv99qtZY5OxuMnoZC2NOS4MlIxvCeGHg+5uD6kIP40b3o35kIqyIdltpTHodrqJGcEkEsSxCEBALmyB0q0VuzD5P7E+A7yGHxCAdWwCGQR87hMP81h7FPOAgfxMK4/0nwNfkTgihV8YO2pAiK43p7e6PIj8t9Hc1eVRYWv4pH8CiBiqLAShPBKleDVT8LnFsLFCUjUP4SJj+Pg5AWA/PhLRDaVb39RlOqWn01NoKk4zrlwx6NKjiTeQ+CxziggvxzLNB/FGzKAfgkYMYNTNqAMROCFa9i4gAHS2o8hlqr4R31ViiVylVhmCzLz4jmnraJs+8yf8FdwE8EqybXku3FQHAWYGzZsyPAhQ3wZ3MY2h2NgU83MqfxplutVu8IA10ueb3VYhydPPMagqfoqL8QqI7cugLoexNwFwILw8vAaUp8ZTtYLt1nBgf7F8+zEaFv+qJSuZ27oddHS5K0QzL8NTtzYi1jlI5dIthv5A4Cml4ERi8RaJ6STkWAdrC6TWB0z1PUOGHPI0zqap1vbGreG07IC473bB11E3OZXBgYPuofoXTPAeO1S7AAJQz9DoyBzQ6BKV8Go7v2fcnBlBrLRM3vAfogDoWBklPaYNH96faVbVwCXo4DNNTVEWUkGcEGtwLdj1HadsBaSgk3hydhKpOD88jr8NjNNoVCsTUMFB3iU536HuutytRg4HsCqhIBQUEwP7BIMH4b0HU3bfIgXUUSUL8GKKWr+Y7DMA27ozgdonvYcvx44QthoNfrTRro7c6UrlXPzZU8Cla1Cky7C2xcQ6neBtQEa6ONmkObkUNNO0NDnkXAnPUYNlyd1Ws7dhMqIQwMacBkecumb+0ZO705uHByJdjFh8CuPEzdpjGqJwB1nSlpvUAuX0o3c+wJeFR5QV7/t16r1W4iTPQSLSIjb/vMer3eN5q3js0XpSBQRIVVZIKE1uBZWn+gz/FbghU+Dc+vB5louD7N83xGBHG7jLyQJWia5FuXM/0TP76BxZPJNOwc8ytWwJ8bw2bzUzBevA3u9vML8oDO4XCIWdnZ2VGR8jvLaBHetxg05VqdbtzepJgRVdmB4cZvILecZnJbxYgoyWNOvr/A6XTuipT8v+ifZ43RYt1Ca4nZKlTazYYyURRrRNG5T3R51tHz+Mir/xLH/QN60VRXGQJGrAAAAABJRU5ErkJggg==";
                else if (lHeading < 78.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAER0lEQVQ4T32UbUxbVRjHDyAb69yyOdknXdziyxIXE41GjW5Z4uYnpy4xisnUbHFhouIWgcyAms0wYG+8ShjjxWWOCWVOGRixLYNMVoowoKUtt+3t7e0tFEY33ltees/fh7YfXKb+k19ObnLOL889z3Mv+69IkvSI0+lMtdls5UK/qVT2SM12u7VzcNB8qb29vaqwqHgXbVsd3f0/MZvNq0i0y+O0Nypd10S/oXpm9NoZeIs/4FJlOr/deg4jtwzzorVvuNdkPKvX6XbW1tasiB2/P27Zt90n2lv8f17GZPV7CB7fjIk0hrvpDOPpiVBSV0I6sgXuvL3cd+PqZGBiqk2n1z8TO35vfD7fm7JgtgbqM8NzmWsQ/pZBPc3Ai2ktiEM4l2HpOMNUJoN0gMH26TY+PtCuuu2WcrvDea+UZFslt9iqGCoRKnwcahEDqogLRE0c8HsKeO2j4CVJUE/EIZTNoOxncH29C0Pa0mGXx3smpmKst6cnQXS5UpSBjmAwZz0Pk4z/QKKfCC1hfBuYNIOPmYCBIqBpL1W8CsGvEiB+lAhr1suQnHavZ9i/JaZkzCEMNY00ZC0uFiRGZHxZ1EwYNID9ILB0B+AqwQE1BMh6qDU74E+Lx9Bnj8FxtWxMlJXPIzLFq7ziHDDaAhfehVpGkstEE3Gd6NkIDL4IjFWRdCoqXGbaC958ENNfMjhTN8JZlz8jOMWTLBAIxLk98lMdxr9CwaLnOD8fD1xZCXRsAizPA8NZwExHtDp1PlbhEuC/AZ4fj/kcBsc7DH5DHZclV26kQsHhetXVa+ieqtoNteIBQLcVUL4H5mUSLJCAKlPH6FmISpdm6V6PAqcTEaTmSJ+sh7c+f0kZ8f8YEdoE17PuHn3fdPmOiJAb3yJPAAhPALM3qcrDQH8yrbkkDIFPWMCvbAcvYJg9Sp3e/yCfFm/xjvbrhRHhcmwOsfN22RvhxRINeMs2cMsRoG8PcDMJMFHV3RvoLj8EPJfApTrw0hXgeTTsh6nCY69B7jfO/qFv2xfTRYRfeH4rmZs9SzN4ju6xnmhKoPmjxuiIVuIX4tfNwPnV4KdY5HW9hzRQtHnc3Nvdn5KS8mRMtyx0P2R3uM3jjRmLoZPJUCvjwOtIQOPDG6NrpPu1BE3CAn1Fo4fiIWS9BL/b5tY2NHys0WjWxXTRWO3C+0JPm96rzeQLpZt4uJBk1fTZ1ZBkmfP0TEMfPsZwJ+NhjFQcwKjTgn6LtSw7O+dpUiRFTbFIHs9a65Dzdaul32fXXcBE2U4ePLGBL5xag/nvVmCRGhA6+QQmKvZg9OdcVTY2O3q7OjPo6FpCQ8Qte+6Ly+XaPeRw1cp9Bodi1Kq+ltOL49osjOnKMdxaPufrap4TRfGu1Wr9xmQybaIjCUR85PC/5eLFi/G2Icc6+sm+IEnudK/iq/SMjFd4HYN5iqJUy7KcJghCcmz7P8LY34Z0TaI+RdduAAAAAElFTkSuQmCC";
                else if (lHeading < 101.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADvUlEQVQ4T4WUa2yTVRjHTzEMMKw0RmL8NqMJ+sFkJmRCjH4lfDD6iWBIFF3UxCCEIcoExetUVCpetjjjjcHoEu2GDKyYbO7OtoJb1/v98q57WxZqV0ft2p6//7d9dUKI/JNf3qR9n1+fc87TI24Wh8OxORqNfh6JRAb8fn+f0+k0W63Wh/nVOrJef95C/j+KohwIK6o6FwtAHT6F1NmPoJ4zQx3rRjoZl7GkOtvT0/MWX72DmCpFN8pFu92YTCZnvW4HFjp2IveCQGGvQPkVPpsE1KcFQtsEou27Zf5qDpOTk+H6+voNLF1dNVyXQDgWjNt/Qf6gSZbeE0Ab+bKK/ILiFoH8IQGlUcDz1HqZibnhcLo8LNWWfm0S8YTNNXwG+SYhNZH8nqKTpJOcIl8bID9bCfkBxW8LJNm94zEhc2oU/X193VQYqiZmfn7+3oExe6HQ9oiUrbroB/ITOUesJGgGFucgWyk+IrD0ukDkGXb6xqNysVDMd3VZtKVX43J7D8Ume1F8lYUdRJNpon4yTGa2AlJWkBk30LoGkl3mDghMbxHIKH7MOF27dJ0Q3mDUnv12G0pmFnevAy5sAqYeBLyb2dlDgGsjcLkTlWjiYhYw16LA/Qw+IeBtfQneYOi8rhPC7Q9l/3jzHqCdwguPVwuvj97hv+QUlFpMCD0p4Hp5EyJKMvqPzOD2BbOZw3WQX/EwRrYAJXZQTAHl/1BKL8u0hE6j/JpAeCeF+zYiOjtXFXoCEYPHH57Jtm1F6VN22LUC+HkNMEQukenVwIQByP++LIxZId/nbGpL3sElf/I8gpHYbxWhy+Mz8FCOzI6cxBJ/ESeIdqo2MkBGiWfHsizcARzjSt4R+LNZ8LwE0l67dHt9zRWhFkVJPDA0MV1aOrpBSm2Qtdn7kfQS7bRPE/tzkJFOSK5CfihQPMwB5yzO7GmQf5Vlobe3935dJwQvAAMvgGnPr8eR3y+k5OHI45RoYovON/xM64wybbBTu7l3HOyF8BTGx8fHjEbjCl1XjcViudUXimXU8x8j37xSlo9SonXLg6rAv15l3zjQ6V0C7u2rpDp6BoFQJG0yme7UNdfG7/PdFU8kioFLg8i9ex8WX6TkIDvi8op8pp/lv2O7gG9/A65emQOvs3xjY2MDS1dVDTeIzWZbG08o7dHkZSSn+pHsaUGqYw9SJ5qQPnsMac8E1CsLGBwc+q6uru5ug8Fg1EtvHu7rvkQicTEWjWXCoVDG5XSOj46O7F1bW3tbTU3N7XyllugXrBB/A4BOH85cB0mXAAAAAElFTkSuQmCC";
                else if (lHeading < 123.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEPElEQVQ4T4WUW0xcVRSGN5dKAA3akhpJ1ZZoE580Mfqgpk1MNLFV0wcFtCYaLSmKtlWC0gdSpJCWS8stpQpUBQoVEtByGWwoNWYghWEYhuuZM5yZMzNn5lDulMvQue3fNcP4wIP6J3/OJWd9Z621197svzSi18e6XK6jDoc9VXaqubJs/chsNqfIspxqsVieDH/2/1IcytOSJB2RzGKPU9CvmqaMgbnbV9bvDbYF1OHuBadOM20RJgYEQcgaGhraTyGRYUcE43docXExaXxSqBV1vaqrJdu7WvsWtgr38q3LT8H9DcNmwUGsXkvBnKYMylDP9LhBl5WWlraXQuPJ0SHIP5oSxP3CxGieUdvte3D1MPcWxYBfYQjUMHAyfqT7Swz+cwxrX8dDrUzF7LjWa5KsLUVFRa8RImGbFJYwI+c5+2qllfpj8JdEgf9CkBsEa6Vr0E3kevIPDL4ChsVMBvncYa4a7qj9/dp8QiRuk0jTZkvitCitLle8HvBWxoM3xQKde4CuKKCHIEHfDPoJoHkfeFkUPHkMzs8YlOoTXBzTzxcXF78ZxoWAmbbuCvfGxcfBr+8GhlIBSz4w+jIwkgwMPgLongfkKmB5GLzjCHgxw3oOZZn1LGZHercGdbrqMC4ItDYtNHzq9lQlgHc+B+68AXAP4FsClhoIlAKY3gG2ZHrPwccugVfGwkP9lD9hUFsLIYyPdoVgolnaJ44N1s53nIWvlHrWEglu/Jgy+QPwLxJggxwANicIaN2+n9cDPz8DH5WtZkZByHuXuxSHHAK6XM7ddw2Tra7mz7m//CHgV+pVdzSgjQHEQ8AilRmYI9/fhlGGCHiBO2fgOx8NNZ3BcuEDLM25+kNAq9UaR9NvVNrO+r2VcdRDAv5Ovk2+GwkYHqV+Hqfy1W1YCOgDX1fgv5gIO5U8U54OyTDQEQI2NjZGCSbxS7nvmsd9PoHzn4JlE6wrDNW/CmyMEmRrO7N1G/2gE/zWaax/twszJx7GdMlxj2Rz3AoBgxJnLC8qxr6ZlatvcF9pBILQ4AyiPQim8TGXg69Mglsb6fltoDIRvvxdUE8ymL5Khrm9fNnmms0J4xijvfuY3W5rnjH8hc3SA/BfjgDqCNZADg5zK618+yHwKto9NC6+7xnuZzGIH8bBVJEBi2naSAfIgTCOMY1GEynLtpfssmVgvqMAG7lJ4PlUehnBqsm05XgR+QKDO5d2yRlaiIxEyNWnuGtqeIQq/CKM2imbOn9QEcd+U/+s9yzXvQd3UTI2sykbOhjWvo3AwikG+8kYTB2L5GpbCRbs5lXZZksfMYwmhRE7RasdTT6qKIreOdi1rt4s9s03Z0Mtfx9S1gtQ6zJgb87jiq73gVUY12m12sKampq4cPi/i6B7qAWnqbdas16rd0wOD9xbXgtIU8ahifExnaarM6fhetMrsaRwCImxvwHo7ksTZxSryQAAAABJRU5ErkJggg==";
                else if (lHeading < 146.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEJklEQVQ4T42Te0xbZRjGD4KQsQ3xwtQ/XLKYGS+ZTqMubibqNqNZNNHELJFoTAiJi1O3iTgvOJRRcDOMbVymIBuzCrqxBsbCJgpMZdACAuXS9pxy2p4L0I5yLwVK+z2+p5yEGDPjkzx5c3LO+8vzft97uP+S3+9PljzSQ4qsbBVEzxuKorw6PKxuUVX1Ee19X19fTPTD/6NBO//CYF9PZntXr5Pv+G3E1VY7pVj/CDp527jk6G12y+ohAt4viuJqveXGsgmuD11dTb1Ka9X89crUSKBsG5vP5NjcsY1s+tQzmDr9OvOaTRG1v+2K2+3OId+ut/5bNkHMcl6rC0yc3BGZL7kX4a85sO9WHDnBIZQfh7nMtfCbsqC2mSSn01lmt9tv1RErsvHim6K5QR03bGKLx9eAGW8DTEnAhQSghoDnyD9ygAY+ymHps0T4q/dBbq+3Wa3WdxsbGxN0FMdR7A281Vx+/UJmaKFoHdjPd4FZdgNiIWDeDPy6CrhMsFpyFbmCoEc4TO9fDW99ATx8f7XBYFiv47R0zp2Wjo7JqW+fQ7iIkly8G2zSDLAQMHYe6H8UaCNoE5nS4vt4sKIYBA5ycKclQ+1uCXR09x6IwlpbW+MoYYm7oXBu6XgKY0YtSRzQ8xKw5CPoAjBZA9gfJ/DzgLsYGDgCVpqEpcMcvBkpGK4vXursMJ+NAo1GY6zDKVZKpuxwKJ9j7AcC1pGv3gwIu4CIDh0/B4wU0HMQbMYDVrkeLJ+Db28slJJ0Jgi8GAUKPL/W7bCW+S59gVDhKroMLSG5mdxJ0KEXV6CLWmVAQAGr2oywgRK+x0EuSYNzoMcaBTY0NMRJklStNp5kodxYFjlNZ3ieYFfI5jtp9PuWR47MLMM0z40AZzYinMNh+G0OrrxXmMvp4KNAi8VCQHmf2lwxFsyjG/6GQNrYJvLlZBq1BQhPrMA0T7uAohQsfM5BeucWuM98Gu7tsrRGgZqkYe8mSVEnJot3YelLApWTtZ2r2wA4S8GCo8Csm+wBgmPAhB3h8icw8T6HgdeSMGa9GlZHvbk6LrqHibIwkD/ScnZxruBhsK8IdopcSuPX7qAjeJLqduDiy5R+KyIVT2P6owSIb8XDWZgO1fZXc7vZ/JSOW5Ysy7vVwQ6P96eDbO7oA1jIIhiBtQVm9GcwrebSr5fNYeoABzEtFrb9D4KvOeF1DInHBu2ONTpqRR6PlCVZr816TYaIL2cLfHTgM5kcAp9QpSWeyOAwuucm8KmJcBzaCaE6b8ozPHpJlJU7dMQ/lZ2dHSMIQobQ9WeXz/p70FOcDvnws7CnxjNx7z3M/fFjbPCDbWy0qQpii6lPlBQjAdfp7TcW3fz2LkvbHmnEx3vdDpdk/iWsdDYtjIn9s7Kte8Q/7q8YsNlThSFXst5C4ri/AZG8SwSwGpEwAAAAAElFTkSuQmCC";
                else if (lHeading < 168.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEKUlEQVQ4T42Ua0xbdRjGD/eNuUWc7JMSZ2Zc4rJEo1GjW5a4+cmpS4zOD2q2uDDR4BaBzICazTBgY+MqYVwlZMxR5pQBkbSdkMlKEUZp6e30tKftKRRWtnJtofT8H99eEkOiyZ7k+XL+//d3nvO+bw73KDJZhRetvPCmw+l6XnJLb0SejY2OJkUPH1Um3vGEibd/TR5yjKrGhTH1yKDm76BtQmPirZZuuyAc9Xg8u+PX/1+i07nNaLZ+bOYdemdf9cr92nfCi3X7sdB0CIHKl9hc24eY7iwISRODAdFh7yfou/HS/5bRYnvbOnpb5evKCy1f3oVQdTrk+uSoWWMi5FoOobIUBIoymKRugMuqNzpcnn16vX5zHBFTe3t7oiAIh4wGncetyGfBC5mQrySC9e4B07wHKHcDN9KAaxzYzxzClRyCFbswdz0/7LGbe20228E4KiaThX/cwgutZmUb1mqymNyQAFwnoOE02NocIP0EDGYB3QRUxKAyQVfyt8L71zU4beYuURSfiuOod6L4imtczftrD7BwBRV0cFScBIwfBsJ+YNUFGF4G/qTnPeRfyE2U9AcO880fQRq+ZaeU2VFYX19fsig6ciWNQg6c385YM12mFPiDfHcTsHwXFBOYKgBGdwDq9Nh5G6Us5xA4txNedfOSyWSqiwJdLneaW/I0eHrLQ2sXt0JuoYRdVKAka5MJdAqQF4ClQWDyVcB8AtC8D7QkgFVx8OdwmLl1CVadtiYKjMg57av3KQqw+mMqXSRQJEE/eWQ7oMsk4CyllIHZJmD9ATCvpy84CrksAQ9zObirPmEup9gThVH/Mtz8ZMmssg6hMwRpJNM08Rt58lNKWEw9tBJ0lWCUlMBsVgvW+jTCxRx8uSkQG3KZ2WwcigIjkiSpeaq/biV44Tkwmh5ayb/vBJxXCRSMwRj71xOVYNWbsH6Og5Sdhvv9VzA5qb8ax0X66MrxDPes+OsPI3yWYLTAaNwCJnaA+Q2UbJmg6zFY5AXdRyCfT8BCPgfx9LOYvqdeHRgYaIrjOM5qtWba7faHM78Wyw/ynsQarQO7SK5JBbuxj4ZwBvDeARbdgEtFvduMYCHBjnNwlBxhduP4VEVl1cblNhqN37s0Pfx0/XHMnExEgApYCbmM0pangJXSovecoC3Yj8C3SZCOcTB9uYd57tycH9NqLhNiS4wUl1arzRobHsqbsRlgLXgN7pPp8J3isEyDisBXizgsfsPBm5MI+2cpEL47CN/EgDznX7itUioPxDEbFPnHbdMZjLVeh8khKUqYePYtCMceY+IXGeA/4GDL3gHLV8/AWPA6LIqaKYfZUKdUqfa2trakxhAblUhOLywsekHR2fm5fmxE59Jplhft95j7eum6V93BbB2lS/zN2lnRZnYLTvclM2/bGyuNiOP+AdN6PCyMTGQBAAAAAElFTkSuQmCC";
                else if (lHeading < 191.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADp0lEQVQ4T52Ua2xTZRjH3wMywDBoDMT4bUYT9NtMyIAY+Ur2wegngiFRdFEToxCGIAgKeJmKSsXLFid4YVxmot2QW9Vky+5sK7h1Pb3fz6Fry0Lt6qhd1/fv/7RHJxpD4j/557x5+zy/93mf85yK20n1+BRPIKK4/SHF3Pp/ikajiq5rD6lu72GPPzzh9gWzhGa9waiDe/unpqYeMENvr/b29jsjkch438j43LWBU8i21CNzoAa/Hrof2a82ITZ6Hj1DjoIW1+xmyn/L7/Pd6wvFMp6fT2D2yGo5+5rA3McC8gsBtHJtFSi+KlBo2SDV/nMIhGPBKw7HcjP9Vtnt9mVxTSsmf/oQ+V1Cys8JOUl/uwByYCNw+XGgYwXQxgOaBfKNQsYdPyKRSFwzEbcqrumtgau9yO9dJCWrwWnaRl9aCsxlUdbldcB33DtFtxC6zyK9bid0Xd9jYuYVTVxH7u0HUTrCCk4w4XvaTvcRWExVgGNrgYvcI1R+wxa8IzDdthVhPZk0MRXxJexMjHVj5iUGG1c1qjtP99BXCSyZQO96oJt7P9BmlbkXBCZjATidzvUmTghN064kOpsg9zHIeAHttFHJID2+ZB4YfBjoN38zDuXhhR0Cyf4z4Kh9WoYdO3Z8YSway6TatqN0gEF/As/Sni3AiDIPVNcAE/WV3p6hCSy9IpC68AF4y54y0GazLQiHQpnUyUYUjQo/o7+kHc8BUgL5X/hS0pX19dOVZ9AKHFcgGVtoZIUXrfD7/V1loMvlUlSXazh94SjSz7LZ79JH6YiZ/HcbMp4zk5CfLEKpibCn6aEOkGMtAw0NDg7sSHtGENnME18n7H2aA41w27+gMuPmHLK69zg2+wVCmwTSibjkTR8xceKOZdXVdyVvTMO3qw7pF9mXNytQsFLEbPOVFTmPzUshD1di9AaBaOs2GUskjeFeUcERWFVVtbK3t+/rmzcm4d68WKa28RPjC5Jv0WwBQmeBnA5YqyEJmuUtEhwXz1OrZP5mDp2dnW+Qs6qCE8L4a6quqam5j33IJwfPQX1MSJ0Jv+1lC3itkvFNN1nK69wegcgzAk7GZGJujI6Ohpl/N/1XhYYWKoqyvKGhoS4QiqSnw2OY2F4nJ+oFglsEwlvZqye5fkJgfCMrO/iozCWjcLpUT21t7WrmWwxGmfQPLbZYLPcMDw8P/V6ShbTXIb0fPQ915xqou9fB2/wyMrofM4Vivrurq4PxRlVLyplCiD8AyEIN/RAUCH0AAAAASUVORK5CYII=";
                else if (lHeading < 213.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEKUlEQVQ4T5WUa0ybVRzG31E2Amimg2DEqZPokn2axOgHNVs08YObmn1QQGei0ZGhuDEl6PaBgAyydezCJWNamAoMJiRUuRUNY8Z0ZLSUttx6b9+Wtu9G6cqlUNbbefz38kX3YfFJnpz3ffOe33n+/3NyuIeps7NTZLPZMtxu1w6jybIz+fn/SSaTpVgslseNZutLeoPxK57ntbfVc73G6YlWncnWpTNZS8nZyd8fLp63v+xw2Lud2jEzP3Y16Ow7FXF3f8E8A6ew1PFZwD7cGNAZLSt6M189rzfuSk57UJQk1S54djt467hZ/TeWr7zFAqe3s1BTBiIN2xA+zyHYvB3rZ5+Ar/HNqGus1aKf1VR7vd7cJOLfIuBBp3H6N89ALTbOP0eALWA/cWDXOOBXGntSwAb30PsOhJoysdx+CFr5cHhmTt/qXHA+m8QkRLAsp9OpEv5qD65X5iJyMQnrIdjv5OFUMO0nYK7rgKIQrCsdkXoR7l/Zz4zKUYF6fiCJ4riqqqot1Lcy18SQ39f2PlgNAdrI18lD5BtkeRrg+wNgQcBaAwxmgf3CISROg7unImQxGUemVKr0JJLjaAW50H8uHBDngV0iQAdZmoTdTgGM+4CIFwjfAzSv0EKi+ILsMoeV1rfh0qtW3G73wThMo9HsNankKk93BTYqCNBCbicPZQGq1wD1Y4C3mdKtA/c6gKk8YIRgvRyiEg6bdTnMMK+NLiw4CmM8kVQqzV+YmxwXGj7A6jcEukDu3QOYGoB1DZV4GIguEjAK8AXAxKNxIAjIYsCLz2DxxmU/7xIqY8BtpcfKdt31rUUt5S9i7VvaDDH9KN0HtjxHoE0qU6BxFdiYBQzvAsq9QD8Bu8g/cghQiLsTfVGet30cA6ZLJK1vWOa1CqGtBEvHCXaG3JwGZuskUIiSsUS6TRuZp5RUfv+T8bZEqZqN2t0QJoeXTCZTQTxhTk7OU7Mz00pHdzVzHE1DoJKA52j1oXcAvz0JTEJjo28S6N4J/MAhUkWbcrUALqVMR0cv0cP8/Pxs2dDgSady9P78oRTmPcEh/D0Bm7Kpf4OUMpxI6lGBTV8AGzhAJ0GEcC2Hta8zsSi7BKt+dtxqtT4dA8aU2nGt61WbfkYp9NXDWpKN1XKC1mwF+7MMzO8Ebp4Afn4erCk9nj5YzcFbykFoKoRTMaLT6/XlSVZC6SS5XF635DCt8C3HmfGjDAhHOfi/24rI2WyET6ciTJAgleg/ycH1OQe+aj+7MyMPzaiV5QqF4sFLQiKRZPB2e7F7fnLK0FgCw7E8mI88AsenlKSYXCoCT898+QtwthxhgvqmYLDYeoqKinJoekqC8h9NqTW5dA9+aTXotCZpg09XfzhobiiG9cyH0Fe/x4TeOtyZGt00Tqs8t27Ja8Ri8es0LZNMQI77B3HVOmp5yszjAAAAAElFTkSuQmCC";
                else if (lHeading < 236.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEMElEQVQ4T5WUe0xbVRzHLwNLeA6noP6hyWKW+Mh0PpcME3VbdFlc4hKzRKIxISQubrop4nTiUDbAzbFu4zEF2VAmuJU1MEiHKNApY4XhRnm03Jbb2/ugtKO836U9X3+FRv6YyeI3+eY09/7O53zv75xT7m5qb2+PMBgMETaej6uoqAhvbW2NCL36fxJFMVoadK+XJHmfJElVYr+5pN8ulNPzIgtv30rj2lDp3SXL8i7Z1psnKeqo2lw2rDaeZp76ryHps/yiQTvT3tExxptNpRZeeDc05b+VlZUV5nRKmWpfh9PV8tPCWOF2zOYmwXcknPm0UfDlcWzxZCIb/+FV3L6U4RNMBtViEzJD0++UzWZLl8zXpty/HmAz+U9h8RsO7HsOgbM0VpDPL4/+Ag7zBUkYyVnP7Ndqpy02x6chxL9aRc3fbOv8q9OtzwnMHHsc7FsOKCUHIToaa8i1wTEC7PJDYBcexMLJWIye3hJwdDZ19Vn510MsLpwc09netttjvjrryd6I+UyaeIb8C1lPbiA3k433ALfeABszgbXvorRrMFf0KJTWyrm+7lsZXq83IQiMOn48/znJ5eGdhWnwvE+JgumKybVrgSurAdMDwA2C2bYDix6A+QBBS4vFw/8dh9vlKYHrnV12ySk9yUVFRcVptdptbrHfIR9+BZMZ1LOjBK3ZAtiLgZEWSrUOGNgGBIKweWBYR4tsAC5Fgv3IYbokmfEdf7gUWdkUTBjb2Nh4UDL95remaNj0FwQ7Fuzbi2CzQ4B/FBirXoEFf/c8A/weBVRTHQHnMjjmaKsZtwnOd7jk5OTYekPDXuVG07yw52E2eYCKlhJuBqZEgjCCTS7DRi4C1ueBNoJdoZqLy8CZE+uYYv5zVlGUnZxGo4m8oNPtGBZ6psTPn2Wj6VR0hPp3eQcBncvAoBcooSuf0r0GNBGQdp3RpgVOcZg48zLsvGVkcFDdGPxkzmg07pQtN119nySzod2r4Msi4PlNwOzwCnAp6SwgFi59KirJlM6XF4Hxs28zqb+rWVXVp5eAOp1ujXfEWzbUVAk+JRrjH9PKZS8Bo1ZgwgHMuIBpBWySEvceBX7WAGVUQ72eyYiD26QPiLJ6aAkWlNF4VdNrsaYILfru/kNbIaSGY+KzSPhLXwAKEoFz68AqN4CVPwJWHA9WELZ0Eha/jIZXnwm1p62hu7v7MXJYCEnXbsCRIEhKha0qd9yy/wkI72kw+hFdsa/oqmWTc6hneQQ5TMeENm5ifwy8Vfugtukl+ufJFgQhJoRakeRyJzkHh+r56lNuuzYNvW/FQ/pgNQbpsLs/5ODZEw53eiLE1AS46/IhX6+z2O32EofDcV8IcacEWbm/f0A4oVr+bh42G/3iuYN+R+6bTC5KhVKUxgbrChfVmy3TTr6nymw277VarfeGppI47h8Faz8EaUuVMwAAAABJRU5ErkJggg==";
                else if (lHeading < 258.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEN0lEQVQ4T5WTa2xTZRjHz7orVQgTxjcXIagkEhKNRo1CSAQ/iUpidCZeAtGAUyfEbcFsasCMbTDo2OoydnVBh1uHKGyLc+1gQeg6N7a19HZ6Tk9PT7dudNBdu2vfv08vXwx+0H/yz3Nuz+993vd5DvdfJElSeiTKsje1s7MzKfrw/8rpdGbIspytKEq9l79T7BkLVHsVX40kuXNogedsDn79hQsXVPHP/1WRl4kmkynTarV+I4rifV9f+/xoV9X8RHcVArp8+DrKlhWjLiwPGXgHLzQKgrA3lvqgEshq8rrBvpu5srGdH/+lKBys3oeFU49j+RiHxe9SsHR6LUInN7CgdjezdzfBahn2WR2uVyWPZ12UElcEllZQUPjUsMWqHXdZMFZ9EPdyN2L1OAdWzgG15AYOYTKr57Cq4bBUmcm8ujzmHOjRW+3Od2OomFRqtXq9rrX1I7/b5nbmv4DxwyosfUsQLbmRfJGsI1hbPDYTvCaBqs9AoC132c67zTbe/UicxyVmZWU9YR7sH1Z0xcx7WI1QASWdpuTah4DfNgO/0nUXuZv8O/lKItCiQvi8CnNnt8LTWTFv48UvorSUlJTUP/Q978nDxjnp+CsIHCFYMbkyBUxqBjw/AXc+APo3AKYk4FYaMLQPzHIUrGM7livUuKt9bZWAN6NAjUaj7r1+TTMj3mbCgYfZHDWAlZIv7QQLWoDwAjBaBAxnUDwCzN0CVoNgS5NgxjcQrk7CTNUuuAf0Qzan8DSn1WpTlTH/j96WkhXpk/TodlGWDBiPAStzBFwEFp0UJ8jTIBLdy4DyPR3Btihwum4vhEFDv5MXXua69fqNsiQU+Q3NjH+LxqOQqitRAf4bBFghAItBWRiY7aUq8wHLs0BvJnApFaxWhVD5M6zX+NeC2yM/Gd220yWecjWXzLoObcLMlwRs/xiY8cZgEa9QZRN1dJbPAwObgGuRxpCp+2GahMmmt+EaMdoUr/JSFCjKyuf8Ze2E47PH4M+m7jXsAmQ9VUbnF4VSdSv3ADstZFAD7bRoZHx+4LBcmoyx1vxl3um4EoVF5Bn1b5Fcdq81/0WIHyYj9FUiwqVrqIr9wEg52IQJmDLTub4ZnUP8HIOt0tCHCtOZMtIbEgUha3BgIDGO5DjB4z3j0FWOCl/vgXKAwwI1J3wyAawiDazxUZq/LPpbEoAmAtbRO4ItaLZCMdRAcotdPp9vWxwVk5137XDbLVWBketh26fbmXSQw3Qeh5UTVEkRAUoJfo5iGd3TXzSftxaTLXmrstNsJdjrccw/RR3fMRmc7vHduDzlLt7PpKNboBxKRSAnGfdzOASzaYsnNmOq/h34/7wIn2jvcMu+nfH0B9XY2JCi7+7ePWgynhWtQ6Njtw2Ld7vOQ6rJYd5z77Pxq2fgN9TPKn1XRY/L3uZyufaYzeY18XQSx/0Nzi892IgCiZIAAAAASUVORK5CYII=";
                else if (lHeading < 281.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAADo0lEQVQ4T5WUX2xTZRjGvw4JsoibMUaT3agxWbgw2QVOwoW3ZBdGrwjBC5hGTQy6IH8CgoBTpxJwiHHoBCXAYMM/G1pg02RkG3RsZcNunLZnXc857Tlt19ZYRrONre33+Jz1hIHuQp/kl7f5zvc+fb/vfc8Ri8hFHnCYV319vevYseNLLMuyn/0vLSEryKPkEY/Hs0VRlAFN0zIRI5KxTHNI17RtRuJPl2n+N/OHKyoqnu7t7TuRzGSRDnqRungEyZatSJ6qQ7yjAYk/LsOIpxGNms1dXV0POXmLalltbe1zrOjOTGYC6vZq6OsFUq8L5HcLyH2EceptgWzDSoSGe2GaZk5V1aec/PtVWlr6REgz0sl+N/zrl8nUZoE5muAz0kS+dfhGoPC5wMyupXLit0MIhiOZ1tbWUsfmrkoGBgauZXUflJeETNWxmo+YfJB8Qb4jbaSVnOGzk4zNNN0uZOD3k9B13ef4FOV2u5+dlZgbrauWsbd4xP1MoJk8wmicBa6/AZzn70vETX4itjGrnTtUKfsGfXnLMqscOyH8QXVXWh3CaA3v6D1u/pjYlemncVf+DYCHaz2kk/xMTtPwfYHY1RYoAfWAYyfEuB7pCR5+E+FXihvwKYm2O07UzA1gkGsjy4Fh0kcuLYdsK0Gep7h1tAb+MW3UsRMiEp8wlK2roNXywm3D8PmikZTFmE8BheQCOTvehry6FpKNyux7En51fNI/Fi7OphFL6MqO1Qhv5P01lENmraLZvdj659q1lyHZnFsfPHO/oRrWuoJN2zC+QWB2Dy+7cQWrmFwwSp8BlFVAaA0QWA3cqAb6nwfay5BvpOH36xAM6dcDIb1oeFPxb/7LVKVvLYd2Jw0/5LGbeE8Z/4LpaA1whevd5AL5sTg+OTbRGPwVihLYM29m69y5tsqp2dx0YP+LUn+NjdnLzQdIkwtyKsE7PVzsqm3E8ZE/EHa48JXAnaMvyB6PdzaVTq907Oblutzd3Z6dMDDCwY5zFgusUtpvyZdLgeMl83OHFmIbnbD/TGD6XSGVvl8QjUQ7zaj5r49F2chNJZCJ+BHY+Ji0XuWbwPssNDCZleBrRhsa5T6h2e5yGfV2IhQ2QmNhY9Evz4NVVVWVXq9Xm5nOwmh+R4bXCSQ2sVFb2P0dPB7jbVY/eWoTgopPxmIxa3hoqMzJX1Tl5PGOjo56zmY8lTCR7G9H8mIjkhcOInHlLOLGmNTMRMK0rJ3FlHslxN+i2htX0fxNagAAAABJRU5ErkJggg==";
                else if (lHeading < 303.75d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAEUElEQVQ4T42Ua0xbZRjHD5dJAA06CAZclM05s/hhEqMf1Lhooonzkn3QjbkPGh0ZihtTgrIPC8ggW2Ebt4xpYSowmJCAjkuRMGZMIYNS2lKgpy2nPS2nPQwo13IZl75/n15iMpMl/pN/8vb0fX7v8zzvhXuIIlNTUxMSExOfUiqr38w8lZXS2tqaqtfrD/j/zMvLCwvM+j+KJtXdaHhV1dGeO2oc0QjjhsF788u+ybGhfqtWrRUEQS2KjixRFONDIQ+XUqmMUavVRXbeqJE0PfedjflMrsmAkP0i5LKPMdOYA/lW8ZZroMMrSZKWoO+RI0PhD2pYp08WHY70Wad1UW4pwfjhcOY8GYXZ0xyWvwvD0rccVnM4rCn2YL7mI8h/1W5IlpHfHfLMvhDiQVkmbF+5x4eGxarTzJaRAM8ZCj7HgV0gKzjgMrmKxqXkAg4r55Ix01YIp2jrpxa8rFKpwkMojhNd8m6b2WQwl2fA8kkMlrI5bP1AgcXkyiiw1jeA5v1ALUHryDUctq+EYfXSbkzo/obT6Wik3j4RwnGcwz2Va20tmzef2gP5JMEKdgAVCUDH+2D2erCFMcBaRr/jgVYC3qSFfqZ5l8KwcO1tJhl6J6jCl0I4jhMck92mkuMbEycehff7HWDdWYCtHfA6AN8meR1Y0QPa14DbBOwgYFMQunY+jom91zd4s+Xr+vr6CG7MxL8g6PrbJsrS4fyMSrmYAOaVCLIFMBb0lkwLHAd0jwN3w4PQPwh4g8NmRQyklrPbtNsGu90ew3V3dz8/N+3us104BjmdyjgfCdw5E8wsAPTReIk8DXgqAQv1Ux0FdNK83yiBskfgbvyS3dWNNbvdrp1cX1/fXrc0KfL5HzI5MwJb+bT6L3uBGW0Qtm4HVkeDY7YCbHuA+T/BDJ9S2eHUR452+ywsIwPVFquwi6urrX2WN+o75OYiiFTyRh6VUhENNnI5mOG6CJg/AMQjwFwdlT9H3zfAXDfB2vdjozIOs3Wfr5ms9obQlnAxAxpN1dRwz7qY/Ry8uQT0H5e2Q5TJEIGoTM0BYOAxYHgPoH+F+lkADB6lHu7EysUn4egsJ6AtM0BLSkqKLS4ufscyop2Rqk4w1xeUJZXNSiOAxl3ArSQytaEr5A763h4P1hBNGxKL+fK3fCaLsEjAhACQFEVO6OtTF8i6O7KYd5B5MmlzCin4R7L/MDeQm2kRcuAM/kqbURKBhdrDcPVWC/yEmB9EBeW/MnEKheJ1s2BvmjKqN+WKo1j+Jhbb1E+f/8r9RBAljcnsKh0VRRTuXzvIDOrOLX5Unz/OW1KCqKD8b5v/xYhNS0tLNOo02dJgl2laVYrF60ewWrgPa/QwrF95GutFiWyx+l24m3I2LZoe2TjGV3s8nuQA5T/yQ/2Zhg8ODqbwPJ9t40f7XRqVSR7qnL030OKbvn3Vax43+Fy8dlGwWrro7h6SJqVnAtH/iuP+AT7pSLi4Fre4AAAAAElFTkSuQmCC";
                else if (lHeading < 326.25d) return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAETklEQVQ4T4WUe0xbZRjGPy6DDDZ2UVD/cMkyF28Z0XmLzkTdFl0Wl7jELJHEmBASFjdlE3E6cQjj4uZYt3HbmGxMJrCVNTAIQxTolEELCJRL23PKaXvaUsq432/t9/gCNWh08UmevCcnz/fr+73fd8r+S2r13QClUrlRrVbvv6FU7quorDpcXV19XKFQ7DlzJv0FigSTfZfC/yexx7y+S2+IGBwazLPpW50DUueEvblmVtb87HZZjGbZ2S+0aBsOarXand4lD5bsdIVJsr1AqlN19NUUovuzHdzy5XYuHXqcGyICuO3km7BmRqFfd3dabPm9RRTF2ISEBB/v8n9Kstkftvb2VYhFqaPGE7shRASh76AvhmMZxo8xTH5FNY6hP5qc9ApcqhSPrLs3YbXK8V7EiroNxjXGHumsUHLepT/yDKRIP4weZZhPYODJ5FPk0wyexfodw2w8w9Tpp+EqPsYd3U1Wm812wItirLi4yK9Ro3nVof+j1qSIgvRRAMa+CIQn73Xg+mvA7X3gpTvBlS9T3QVkMyBnGTyVHg5n3bU5m9iVZrFYgpaAMTExvo4+V/KATu3uej8Ew58yuC+/BAwbgOkBYMJKtoBP9wGmbKBsM/ATQS8zLCQyjGTuhWx3DMu9rm1LwIKCgifaW7T1lqvH3fLH6zD7DYUzQoExM8D5it3DwFAdcGcdoKLMderyIsN0ahgctXkDsmyLoZP3ZzkXLz1rNhkFc+p7vJcG7k6i8NWtwJRzBeYZB0ZKgDZ6r3kEqCKYkmZ6heac7Mcd1Re4LMtFlZWV/iw8PHyLqatNZ8uKhOsTAqZQuPA5YNK+DJvrpzpLUKo9e4DmVUAt/Wgp5QoIqFiN/opvYTHqckVBWMsSExO3i6Ig2bOieP8hP/A0CuZvAh+n2XmmAWc6bfXmClTcC6gJWkY52vZ8GuOyKsFtNEn5ND4/Fh0d/WRzk+Zab3nmgis2FAsnKZgdAnSdAiyZQOfbgOHF5S0vQhcI2vYudei/1OHCuVBuqVRM0Sln1dfX+y+ey4am1vajjta6SUvkekzSJeYZPsCPAUAJba1mNdBA7nweGFASdB58RAN++zG4MxhGL70FbVPTiF4w7V46ZdKqlJSUTVahs8hVno6xI8FLFxh55MLlWeEO+ReCami2kgJcewD8xqOYzQjD/Vtx84JOc5k63OzlMR/6JwnU6XSHbY3l+sGiGCx8HQQPfRn4gbqlO8dv0vNit7cC6cqE0FY3Yu7cGgylbOOSptKhF6QPvawVGQyGDSaTKdfRoJIHVfGYiltLA/eH5zwBF8Feu79nmMnaguELuzyme2WTelH697f8l8xm80PUepKjs6HKpVF5Rq98wMdy3sDU2a18Jo7xydwd/H5+hMdeXzhjbqlp14vmz71LHyxJkoI7OjqestgcJ2Rje61J0A/Zdb9NmxtKR4WmX52NLe2m7o62uG6D8I53yd/E2J9RxlHB8qqDWAAAAABJRU5ErkJggg==";
                // Fallback for headings 327–348, the same range that selects slot 15 in
                // HeadingSource.
                return "iVBORw0KGgoAAAANSUhEUgAAABQAAAASCAYAAABb0P4QAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwwAADsMBx2+oZAAAAAd0SU1FB9oLBQ8zHaNOGh4AAAAZdEVYdFNvZnR3YXJlAHBhaW50Lm5ldCA0LjAuMTJDBGvsAAAETUlEQVQ4T32Ua0xbZRjHD7exdZsRJvtglLhlziUu+2A06octS2R+YuoSo5h4yRYHExW2CGQG1GyGARsbVwnjKsExocwpo2RIyyCTlSIMaGlLL6enp6dQGGzc7z3v36ctRkyc/+Sfk5PzvL/zf5/3ycs9Ts4Rz25elL602PiLomDPlEY9P3V23Mn7Xd3+YVxc3F6FQvEklW0mB/kXPE5mq+2A3em6LNjMLuvN4nFbXfacR1PHXPXZa7P8fSYOaOf1fT0DyoaGT9PTM16kJQpysH/xRlVXV21qU6sPOMyGkmFl0Ygx7XUMf/EcbAk7YX2Xg/BZBOzHtzHh3BuQlFnM4zA5BgzGYlr6BDnED9kodVvb4cmpmfaJwQ7Z/k0M+E/C4EkMxuxXHJYzOCymc5g/y2HiNAfXKQUsaa9hzGZAX3dXik6ni17H+OWjb+3Taa+4796cNn2+n0nHCfB1COSqQ2DNJ8Gyg4HcMLAcDiwrAB87FYzR0hMQtc1Wo9H4bQBFioqK2paXXxDDG/tHHFnHmHCCwxItkHO2AKIamHUBnruA9izYjYNgRZvALnFY+Y7Dw5SnMPZLpszz/COLxRK1juQiOzo6Kkbva5aFM7sxk0qwC0FA0zFAXgIYo+casDYPNmUAE+qA8q1AMQfvOQ5TpUfh7m5eEEUx0U+Lj4/fOzSkv/ag9SqkhHCsnadtFW4GBvMDsL8tLwd+4LwG/LYLqKa6fNrNxecx0lqyIElSpR+YlJz8gtls7BLKkthEUhi8mVRY/SzYuI5AMiWbCcCWLcBIJjD0MfArB1wnl3NYpYMabyuByzqUJQhCBBcbGxspOoVmV8FH7FGSr3e03dtxwLSeYA+B8YoAWB4HBqKAnh1AK8GU5CqagO83YUKZBufoRKk/oUqletoyoCsau3UZU4mUrsBXSFDtO4D5JCV6FZjrJCAlHTkN6EKBNqprpJ8TcOXSdrhVuasuyV0miq5wP9RkMpV4NJVzi+d3Qc4lYM16Ao0C6N1JoDRKuQLM3wPuUX9vB76zShqhCzuYpFXKguBIamlpCfUDbTZbgtR9i5+ufB9eGgdUkH8mN5PvkA0vUw9FwDsF9B+lCQgBq6NTzqNTLj7MxH6Nlfr3ih/mE70847SZGz1/XMdC6nbIdHrsR7IvZRO5MxqQfqCQk2CGM0B9MOSyIKwURTNzWw2GrfZq07DVd1n8I0oZ4+bNqsn6VO9S3h5416H+07wRTn3bB6Z9G0y1H/LVYBqXKLiUqcxoGHDb7fYjtbW1/74g9Hr9FofoPiha9EZJU4bFjAi2mhMGmQaYlVOi0lC/VwsVmL+yBxONKauW3na1cdj25jriv+V2u98SHHyrNNi5ONqQtjpZ8x4W819iMxVHMFtyCA+KY73OlsIFs9WhN5otHwhOp++2+X8RdB9vt8dZLcNNtkGtqVP755K9T9Pj6FX3m6x8FznZZHVErpdvEMf9BZ8qSx6ZHetaAAAAAElFTkSuQmCC";
            }
        }
        /// <summary>
        /// Maps postype to an eight-digit hex colour string with a leading '#', chosen fresh on
        /// every read, so a change to postype shows up immediately. Each listed PositionTypes value
        /// has its own string, and any other value gets the default string. All six strings share
        /// the same first digit pair, "77", and differ only in the remaining six digits.
        /// </summary>
        public string AccuracyColor { get {
                switch (postype)
                {
                    // The case order has no effect on the result, because each case returns at
                    // once and the enum values cannot match more than one case.
                    case PositionTypes.GPS:
                        return "#775CB85C";
                    case PositionTypes.GSM:
                        return "#77F09175";
                    case PositionTypes.BlueTooth:
                        return "#770070C0";
                    case PositionTypes.Triangulated:
                        return "#77FFAA17";
                    case PositionTypes.Hybrid:
                        return "#77FFC000";
                    // Covers every PositionTypes value without its own case, so a member added to
                    // the enum later gets this colour until a case is written for it.
                    default:
                        return "#776547FD";
                }
            } }
        /// <summary>
        /// Parses AccuracyColor into bytes, one per pair of hex digits after the first character,
        /// and recomputes them on every read. Example: "#775CB85C" has length 9, so len is 8 and
        /// the array holds 4 bytes; i takes 1, 3, 5, 7, and the pairs "77", "5C", "B8", "5C" become
        /// 119, 92, 184, 92. Every string AccuracyColor returns has 8 digits, so the result always
        /// has 4 bytes in the same order as the digits.
        /// </summary>
        public byte[] AccuracyColors {
            get
            {
                // Starts as null and stays null only when AccuracyColor gives no string; with the
                // switch above every path returns one, so a filled array comes back.
                byte[] lRet = null;
                // AccuracyColor is read several times in this getter; each read runs the switch
                // again, and all the reads agree because postype is not changed in between.
                if (AccuracyColor != null)
                {
                    // The first character is skipped, so len is the number of hex digits after it:
                    // 9 - 1 = 8 for every string above.
                    int len = AccuracyColor.Length - 1;
                    // One byte per two digits, using integer division: 8 / 2 gives 4 slots.
                    lRet = new byte[len / 2];
                    // i steps over the odd indexes 1, 3, 5, 7, so each Substring(i, 2) takes one
                    // pair of digits, and i / 2 (0, 1, 2, 3) is that pair's slot in the array.
                    for (int i = 1; i <= len; i += 2)
                    {
                        // Convert.ToByte with base 16 accepts upper- or lower-case hex digits and
                        // throws FormatException on any other character, so a malformed colour
                        // string would surface here as an exception.
                        lRet[i/2] = Convert.ToByte(AccuracyColor.Substring(i, 2), 16);
                    }
                }
                
                // A new array is built on every read, so a caller can change the returned bytes
                // without affecting later reads or other callers.
                return lRet;
                 } }
    }
}
