// Stands in for Mono.Android's Android.Bluetooth.LE: the types the beacon service names
// (advertising settings, modes, power levels and the advertise callback).
using System;
using Android.Runtime;

namespace Android.Bluetooth.LE
{
	public enum AdvertiseMode
	{
		LowPower = 0,
		Balanced = 1,
		LowLatency = 2,
	}

	public enum AdvertiseTx
	{
		PowerUltraLow = 0,
		PowerLow = 1,
		PowerMedium = 2,
		PowerHigh = 3,
	}

	public enum AdvertiseFailure
	{
		DataTooLarge = 1,
		TooManyAdvertisers = 2,
		AlreadyStarted = 3,
		InternalError = 4,
		FeatureUnsupported = 5,
	}

	public sealed class AdvertiseSettings : Java.Lang.Object
	{
		public AdvertiseSettings(AdvertiseMode mode, AdvertiseTx txPowerLevel)
		{
			Mode = mode;
			TxPowerLevel = txPowerLevel;
		}

		public AdvertiseMode Mode { get; }
		public AdvertiseTx TxPowerLevel { get; }
	}

	public abstract class AdvertiseCallback : Java.Lang.Object
	{
		protected AdvertiseCallback()
		{
		}

		protected AdvertiseCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual void OnStartSuccess(AdvertiseSettings settingsInEffect)
		{
		}

		public virtual void OnStartFailure([GeneratedEnum] AdvertiseFailure errorCode)
		{
		}
	}

	// Peer of a callback object made on the Java side.
	internal sealed class AdvertiseCallbackInvoker : AdvertiseCallback
	{
		public AdvertiseCallbackInvoker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
