/*
 * View model for one camera channel: Status selects a status circle image and notifies bindings,
 * and UpdateChannel copies only the status from a newer instance.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using GalaSoft.MvvmLight;

namespace DraroZo
{
	public class ChannelModel: GalaSoft.MvvmLight.ViewModelBase
    {
        int mStatus;
        ImageSource mStatusImageSource = null;

		public int CamID { get; set; }
		
        public string FullStream {get; set; }
		public string FullStreamName { get; set; }

        /// <summary>
        /// Kept out of JSON serialization; shows a one-based number, so CamID 0 gives "Camera 1".
        /// </summary>
        [JsonIgnore]
		public string ChannelName
        {
            get
            {
                return "Camera " + (CamID + 1).ToString();
            }
        }

        public ImageSource StatusImage
        {
            get
            {
                // Status 2 and status 0 each map to their own image; every other value, including
                // negatives, uses the third image.
                switch(mStatus)
                {
                    case 2:
                        return "circlef0ad4e.png";
                    case 0:
                        return "circle2.png";
                    default:
                        return "circle5cb85c.png";
                }
            }
        }

        public int Status
        {
            get
            {
                return mStatus; 
            }
            // Raises StatusImage on every assignment, even when the value is unchanged.
            set
            {
                mStatus = value;
                RaisePropertyChanged("StatusImage");
            }
        }

        public void UpdateChannel(ChannelModel UpdatedChannel)
        {
            Status = UpdatedChannel.Status; 
        }
    }
}
