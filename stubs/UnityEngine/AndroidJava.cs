// Stand-in for Unity's Android bridge, for the calls of SelectCarScript.showCookieDialog: the
// current activity, its telephony service (SIM and network country from the environment variables
// SIM_COUNTRY and NETWORK_COUNTRY, empty when unset as on a device without a SIM; a GSM phone
// type), and java.util.TimeZone.getDefault().getID() as this machine's time zone id.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string javaClass;

		internal AndroidJavaObject(string javaClass) { this.javaClass = javaClass; }

		/// <summary>A Java exception from a method that this stand-in does not have.</summary>
		static Exception Missing(string className, string member)
		{
			return new InvalidOperationException("java.lang.NoSuchMethodError: " + className + "." + member);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			object result;
			switch (javaClass + "." + methodName)
			{
				case "android.app.Activity.getSystemService":
					if ((string)args[0] != "phone") throw Missing(javaClass, methodName);
					result = new AndroidJavaObject("android.telephony.TelephonyManager");
					break;
				case "android.telephony.TelephonyManager.getSimCountryIso": result = Environment.GetEnvironmentVariable("SIM_COUNTRY") ?? ""; break;
				case "android.telephony.TelephonyManager.getNetworkCountryIso": result = Environment.GetEnvironmentVariable("NETWORK_COUNTRY") ?? ""; break;
				case "android.telephony.TelephonyManager.getPhoneType": result = 1; break;
				case "java.util.TimeZone.getID": result = TimeZoneInfo.Local.Id; break;
				default: throw Missing(javaClass, methodName);
			}
			return (T)result;
		}

		public T GetStatic<T>(string fieldName)
		{
			object result;
			switch (javaClass + "." + fieldName)
			{
				case "com.unity3d.player.UnityPlayer.currentActivity": result = new AndroidJavaObject("android.app.Activity"); break;
				case "android.content.Context.TELEPHONY_SERVICE": result = "phone"; break;
				case "android.telephony.TelephonyManager.PHONE_TYPE_CDMA": result = 2; break;
				default: throw Missing(javaClass, fieldName);
			}
			return (T)result;
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (javaClass + "." + methodName != "java.util.TimeZone.getDefault") throw Missing(javaClass, methodName);
			return (T)(object)new AndroidJavaObject("java.util.TimeZone");
		}
	}

	public sealed class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
