// The engine's part: builds the objects that the scene would hold, then plays them from typed input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

void Set(object target, string field, object value)
{
	// Sets a private instance field by name; if no such field exists, GetField returns null and
	// the SetValue call throws NullReferenceException.
	target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}

AdMobeController ads = new GameObject("AdMob").AddComponent<AdMobeController>();
// The first argument is the banner id and the second the interstitial id; a missing argument
// becomes an empty string.
Set(ads, "idBaner", args.ElementAtOrDefault(0) ?? "");
Set(ads, "idInterstitial", args.ElementAtOrDefault(1) ?? "");

GameObject policyObject = new GameObject("PrivacyPolicy");
GameObject panel = new GameObject("policy", policyObject);
panel.SetActive(false);
PrivacyPolicy policy = policyObject.AddComponent<PrivacyPolicy>();
Set(policy, "panel", panel);
Set(policy, "txtLink", new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "PrivacyPolicyLink.txt")).Trim()));

GameObject[] screens = { new GameObject("menu"), new GameObject("pictures"), new GameObject("scanner") };
MainController main = new GameObject("Main").AddComponent<MainController>();
main.goScreen = screens;
// The sprites are named xray0 to xray2, so the printed sprite name shows which index is on screen.
main.sXray = Enumerable.Range(0, 3).Select(i => new Sprite { name = "xray" + i }).ToArray();
main.sliderX = new GameObject("slider", screens[2]).AddComponent<RectTransform>();
main.xLayer = new GameObject("picture", screens[2]).AddComponent<Image>();

PlayerLoop.Frame();
string line;
while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	int frames = 1;
	try
	{
		if (words[0] == "tap")
		{
			Input.tap = true;
		}
		else if (words[0] == "escape")
		{
			Input.escape = true;
		}
		else if (words[0] == "wait")
		{
			// Converts seconds to frames at 60 per second, so wait 1 gives 60 and wait 0.5 gives
			// 30; a result of 0 or less still runs one frame, because the do-while below always
			// runs once.
			frames = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime);
		}
		else
		{
			string[] call = words[0].Split('.');
			// Only a behaviour on an active object can be called, and the text after the last dot
			// names the method, so MainController.SetScreen 1 calls SetScreen(1).
			MonoBehaviour target = PlayerLoop.behaviours.Find(b => b.gameObject.activeInHierarchy && b.GetType().Name == call[0]);
			MethodInfo method = target?.GetType().GetMethod(call.Last()) ?? throw new MissingMethodException("unknown input");
			// Arguments are parsed as ints, and DoNotWrapExceptions lets the script's own
			// exception message reach the catch below.
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, words.Skip(1).Select(w => (object)int.Parse(w)).ToArray(), null);
		}
		do
		{
			PlayerLoop.Frame();
		}
		while (--frames > 0 && !PlayerLoop.quit);
	}
	catch (Exception e)
	{
		// Errors such as an empty line (words[0] out of range) print a message, and the shown line
		// is still printed afterwards.
		Console.WriteLine(line + ": " + e.Message);
	}
	// Lists the active screens and then the policy panel, each after a space; if none is active,
	// the line is just "shown:".
	string shown = string.Concat(screens.Append(panel).Where(s => s.activeInHierarchy).Select(s => " " + s.name));
	if (screens[2].activeInHierarchy)
	{
		shown += " " + main.xLayer.sprite?.name + " x=" + main.sliderX.localPosition.x;
	}
	Console.WriteLine("shown:" + shown);
}
