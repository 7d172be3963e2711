// The host: plays the engine's part (scene, serialized fields, Awake, LateUpdate) and a game's.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		GameObject camera = new GameObject();
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		GameObject follower = new GameObject();
		FollowTransform follow = follower.AddComponent<FollowTransform>();
		// The first argument sets the position axes and the second the rotation axes. With the
		// defaults "XZ" and "Y", and the camera at (1, 2, 3) with angles (10, 20, 30), the tests
		// expect the follower at (1, 0, 3) with angles (0, 20, 0).
		SetMask(follow, "_positionMask", args.Length > 0 ? args[0] : "XZ");
		SetMask(follow, "_rotationMask", args.Length > 1 ? args[1] : "Y");
		// Both masks are filled before Awake is sent, so Awake already sees them, as it would
		// after a scene load.
		follower.SendMessage("Awake");
		camera.transform.position = new Vector3(1, 2, 3);
		camera.transform.eulerAngles = new Vector3(10, 20, 30);
		follower.SendMessage("LateUpdate");
		Console.WriteLine("follower position " + follower.transform.position + ", angles " + follower.transform.eulerAngles);

		string location = args.Length > 3 ? args[3] : "level-end";
		Interstitial.InitInMobi("app");
		Interstitial.InitChartboost("app", "signature");
		Interstitial.InitHeyzap();
		Interstitial.InitLeadBolt("section");
		// The names are split on commas but not trimmed here, so " InMobi10" reaches Interstitial
		// with its leading space.
		Interstitial.SetPriority((args.Length > 2 ? args[2] : "Heyzap,ChartBoost").Split(','));
		Interstitial.DisplayIntestitalEvent += shown => Console.WriteLine("shown: " + shown);
		Console.WriteLine("cached before: " + Interstitial.HasCachedInterstitial(location));
		Interstitial.CacheInterstitial(location);
		Console.WriteLine("cached after: " + Interstitial.HasCachedInterstitial(location));
		Interstitial.ShowInterstitial(location);
		Console.WriteLine("back pressed: " + Interstitial.OnBackPressed());
	}

	// Sets the axes named, such as "XZ", as the engine fills a serialized mask from a scene.
	static void SetMask(FollowTransform follow, string fieldName, string axes)
	{
		// The field must be a private instance field of that exact name; otherwise GetField gives
		// null and the next line throws.
		FieldInfo field = typeof(FollowTransform).GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
		object mask = Activator.CreateInstance(field.FieldType);
		foreach (string axis in new[] { "X", "Y", "Z" })
			field.FieldType.GetField(axis).SetValue(mask, axes.ToUpperInvariant().Contains(axis));
		// If the mask is a struct, the values were written into a boxed copy, so the copy must be
		// stored back into the component.
		field.SetValue(follow, mask);
	}
}
