// Stands in for the native share-sheet plugin: prints what the device's share sheet would receive.
using UnityEngine;

public class MobileIntegration
{
	public static void ShareText(string subject, string text)
	{
		Debug.Log("ShareText: [" + subject + "] " + text);
	}
}
