// Stand-in for the Unity engine's JNI bridge to the phone, and so for the ad network behind it: classes, methods,
// strings and the current activity get handles by name, and each CallVoidMethod is recorded in the event log as
// the method's name and its arguments. It shows no ad and reaches no network.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct jvalue
	{
		public bool z;
		public int i;
		public IntPtr l;
	}

	public static class AndroidJNI
	{
		// The class of the current activity, as the host names it.
		public static string activityClass;
		static List<string> names = new List<string> { null };

		static IntPtr Handle(string name)
		{
			if (!names.Contains(name))
				names.Add(name);
			return (IntPtr)names.IndexOf(name);
		}

		static string Name(IntPtr handle) { return names[(int)handle]; }

		public static int AttachCurrentThread() { return 0; }
		public static IntPtr FindClass(string name) { return Handle(name); }
		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) { return Handle(Name(clazz) + "." + name); }
		public static IntPtr GetMethodID(IntPtr clazz, string name, string sig) { return Handle(name + sig); }
		public static IntPtr NewStringUTF(string bytes) { return Handle(bytes); }

		// The current activity is known by its class's name.
		public static IntPtr GetStaticObjectField(IntPtr clazz, IntPtr fieldID)
		{
			return Name(fieldID) == "com/unity3d/player/UnityPlayer.currentActivity" && activityClass != null ? Handle(activityClass) : IntPtr.Zero;
		}

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) { return obj != IntPtr.Zero && Name(obj) == Name(clazz); }

		// Reads each argument as the method's signature types it: L…; a string, I an int, Z a boolean.
		public static void CallVoidMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			string method = Name(methodID), sig = method.Substring(method.IndexOf('(') + 1);
			List<string> values = new List<string>();
			for (int k = 0; sig[0] != ')'; k++)
			{
				values.Add(sig[0] == 'L' ? Name(args[k].l) : sig[0] == 'Z' ? args[k].z.ToString().ToLower() : args[k].i.ToString());
				sig = sig.Substring(sig[0] == 'L' ? sig.IndexOf(';') + 1 : 1);
			}
			Engine.Log("jni " + method.Substring(0, method.IndexOf('(')) + "(" + string.Join(", ", values) + ")");
		}
	}
}
