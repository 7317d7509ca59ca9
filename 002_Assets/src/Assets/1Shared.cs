/*
 * Drives a native banner ad view from Unity through JNI calls on the running Android activity.
 * AdmobPluginCall calls Instantiate and then EnableAds at start. Instantiate creates a hidden
 * persistent GameObject once and caches the activity handles in static fields that every other
 * method reuses, so it must run first. Each method looks up a Java method by name and signature,
 * checks the activity's type, invokes it and updates IsAdvVisible.
 */
using UnityEngine;
using System;

/////////////////////////////////////
/// Ads Manager
/////////////////////////////////////
public class AdmobPluginCall : MonoBehaviour
{
	void Start ()
	{
		// Requests a bottom-centered horizontal banner without test mode or animations, then turns
		// ads on.
		AdvertisementManager.Instantiate("YOUR_ADMOB_PUBLISHER_ID", AdvertisementManager.AdvSize.BANNER, AdvertisementManager.AdvOrientation.HORIZONTAL, AdvertisementManager.Position.BOTTOM, AdvertisementManager.Position.CENTER_HORIZONTAL, false, AdvertisementManager.AnimationInType.NO_ANIMATION, AdvertisementManager.AnimationOutType.NO_ANIMATION);
		AdvertisementManager.EnableAds();
	}
}

public class AdvertisementManager : MonoBehaviour
{	
	/// <summary>
	/// Enum values travel to Java as plain ints in declaration order, so BANNER is 0 and
	/// DEVICE_WILL_DECIDE is 4.
	/// </summary>
	public enum AdvSize { BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD, DEVICE_WILL_DECIDE }
	
	public enum AdvOrientation { VERTICAL, HORIZONTAL }
	
	/// <summary>
	/// Values combine as bits: CENTER (0x11) is CENTER_HORIZONTAL (0x01) with CENTER_VERTICAL
	/// (0x10), and TOP and BOTTOM sit in higher bits than LEFT and RIGHT.
	/// </summary>
	public enum Position { NO_GRAVITY, CENTER_HORIZONTAL, LEFT = 0x03, RIGHT = 0x05, FILL_HORIZONTAL = 0x07,
		CENTER_VERTICAL = 0x10, CENTER = 0x11, TOP = 0x30, BOTTOM = 0x50, FILL_VERTICAL = 0x70 }
	
	public enum AnimationInType { SLIDE_IN_LEFT, SLIDE_IN_RIGHT, SLIDE_IN_TOP, SLIDE_IN_BOTTOM, FADE_IN, NO_ANIMATION }
	
	public enum AnimationOutType { SLIDE_OUT_LEFT, SLIDE_OUT_RIGHT, SLIDE_OUT_TOP, SLIDE_OUT_BOTTOM, FADE_OUT, NO_ANIMATION }
	
	#region Declarations
	/// <summary>
	/// Set true or false only after the matching Java call was made, so a failed type check leaves
	/// it unchanged.
	/// </summary>
	public static bool 	IsAdvVisible = false;
	public static bool 	m_adShowing = false;
	/// <summary>
	/// Non-null after the first Instantiate, which makes later Instantiate calls do nothing.
	/// </summary>
	private static GameObject gameObjectAdv = null;
	
	
	/// <summary>
	/// Filled by Instantiate and read by every later call, and they stay unset until Instantiate
	/// runs.
	/// </summary>
	private static IntPtr 	cls_Activity;
	private static IntPtr 	fid_Activity;
	private static IntPtr 	obj_Activity;
	private static IntPtr 	cls_OurAppNameActivityClass;
	private static IntPtr 	startAdsMethod;
	
	#endregion
	public static void 	Instantiate(string pubID, AdvSize advSize, AdvOrientation advOrient, Position position_1, Position position_2, bool isTesting, AnimationInType animIn, AnimationOutType animOut)
	{
		if(gameObjectAdv == null)
		{
			gameObjectAdv = new GameObject("_AdmobGameObject");
			// Kept out of the hierarchy and out of saves, and DontDestroyOnLoad keeps it across
			// scene loads.
			gameObjectAdv.hideFlags = HideFlags.HideAndDontSave;
			DontDestroyOnLoad(gameObjectAdv);
			gameObjectAdv.AddComponent(typeof(AdvertisementManager));
			
			#region Instantiate Our Activity
			// JNI calls need the calling thread attached to the Java VM, so every method attaches
			// first.
			AndroidJNI.AttachCurrentThread();
			cls_Activity				= AndroidJNI.FindClass("com/unity3d/player/UnityPlayer");
			fid_Activity				= AndroidJNI.GetStaticFieldID(cls_Activity, "currentActivity", "Landroid/app/Activity;");
			obj_Activity				= AndroidJNI.GetStaticObjectField(cls_Activity, fid_Activity);
			cls_OurAppNameActivityClass	= AndroidJNI.FindClass("com/DalbeTec/BackyardZombiesLITE/AdmobActivity");
			#endregion
			// The signature reads as a String, four ints, a boolean and two ints, returning void,
			// matching the eight args below in order.
			startAdsMethod 				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "InstantiateAdv", "(Ljava/lang/String;IIIIZII)V");
			// The call is made only when the current activity is an instance of the loaded
			// activity class.
			if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
			{
				jvalue[] args 	= new jvalue[8];
				args[0].l 		= AndroidJNI.NewStringUTF(pubID);
				args[1].i 		= (int)advSize;
				args[2].i 		= (int)advOrient;
				// The cast passes the enum's numeric value, so BOTTOM becomes 0x50.
				args[3].i 		= (int)position_1;
				args[4].i 		= (int)position_2;
				args[5].z		= isTesting;
				args[6].i 		= (int)animIn;
				args[7].i 		= (int)animOut;
				
                AndroidJNI.CallVoidMethod(obj_Activity, startAdsMethod, args);
				IsAdvVisible = true;
			}//END if AndroidJNI
		}//END if null
	}//END Instantiate
	
	
	public static void EnableAds()
	{
		AndroidJNI.AttachCurrentThread();
		startAdsMethod 				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "EnableAds", "()V");
		if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
		{
			jvalue[] args 	= new jvalue[1];
			AndroidJNI.CallVoidMethod(obj_Activity, startAdsMethod, args);
			IsAdvVisible = true;
		}//END if AndroidJNI
	}//END EnableAds
	
	
	public static void DisableAds()
	{
		AndroidJNI.AttachCurrentThread();
		IntPtr doHideAds 				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "DisableAds", "()V");
		if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
		{
			jvalue[] args 	= new jvalue[1];
			AndroidJNI.CallVoidMethod(obj_Activity, doHideAds, args);
			IsAdvVisible = false;
		}//END if AndroidJNI
	}//END DisableAds
	
	
	public static void HideAds()
	{
		AndroidJNI.AttachCurrentThread();
		IntPtr doHideAds 				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "HideAdv", "()V");
		if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
		{
			jvalue[] args 	= new jvalue[1];
			AndroidJNI.CallVoidMethod(obj_Activity, doHideAds, args);
			IsAdvVisible = false;
		}//END if AndroidJNI
	}//END HideAds
	
	
	public static void	 ShowAds()
	{
		AndroidJNI.AttachCurrentThread();
		IntPtr doShowAds				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "ShowAdv", "()V");
		if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
		{
			jvalue[] args 	= new jvalue[1];
			AndroidJNI.CallVoidMethod(obj_Activity, doShowAds, args);
			IsAdvVisible = true;
		}//END if AndroidJNI
	}//END ShowAds

	
	public static void 	RePositionAds(Position newPos_1, Position newPos_2)
	{
		AndroidJNI.AttachCurrentThread();
		IntPtr doReposAds 				= AndroidJNI.GetMethodID(cls_OurAppNameActivityClass, "RepositionAdv", "(II)V");
		if(AndroidJNI.IsInstanceOf (obj_Activity, cls_OurAppNameActivityClass))
		{
			jvalue[] args 	= new jvalue[2];
			args[0].i 		= (int)newPos_1;
			args[1].i 		= (int)newPos_2;
			AndroidJNI.CallVoidMethod(obj_Activity, doReposAds, args);
			IsAdvVisible = true;
		}//END if AndroidJNI
	}//END RePositionAds
}//END AdMob
