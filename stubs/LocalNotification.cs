// Stand-in for the Android local-notification plug-in: prints what would be scheduled, when, and
// with which text.
using System;
using UnityEngine;

public static class LocalNotification
{
	public enum NotificationExecuteMode
	{
		Inexact
	}

	public static void SendNotification (int id, long delaySeconds, string title, string message, Color32 bgColor,
		bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		Console.WriteLine ("Notification " + id + " in " + delaySeconds + " s: " + title + ": " + message);
	}
}
