/*
 * Drives Hints from the command line: Main seeds PlayerPrefs from its arguments, Load builds a
 * wired Hints object, then Main sends Update and mouse messages by name and advances time,
 * printing counter, colour and active objects after each step.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part for Hints.
public class Program
{
	public static Hints Load()
	{
		Hints hints = new GameObject().AddComponent<Hints>();
		hints.gameObject.AddComponent<SpriteRenderer>().sprite = hints.GreenSprite = new Sprite();
		hints.YellowSprite = new Sprite();
		hints.magniScoreTotal = new Text();
		foreach (FieldInfo field in typeof(Hints).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				GameObject shown = new GameObject();
				// Obj… fields and ButonsMenu start active, and every other GameObject field starts
				// hidden.
				shown.SetActive(field.Name.StartsWith("Obj") || field.Name == "ButonsMenu");
				field.SetValue(hints, shown);
			}
		}
		return hints;
	}

	public static void Main(string[] args)
	{
		// args[0] must parse as an int; each later argument N sets ObjectNNo to 1.
		PlayerPrefs.SetInt("MagniScoreStored", int.Parse(args[0]));
		for (int i = 1; i < args.Length; i++)
		{
			PlayerPrefs.SetInt("Object" + args[i] + "No", 1);
		}
		Hints hints = Load();
		GameObject button = hints.gameObject;
		button.SendMessage("Update");
		Print(hints, "start");
		button.SendMessage("OnMouseDown");
		Print(hints, "pressed");
		button.SendMessage("OnMouseUp");
		button.SendMessage("Update");
		Print(hints, "released");
		// Moves game time on by 10 s times Time.timeScale, resuming any waits that end by then.
		Time.Frame(10);
		button.SendMessage("Update");
		Print(hints, "after 10 s");
	}

	static void Print(Hints hints, string step)
	{
		string line = step + ": counter " + hints.magniScoreTotal.text
			+ (hints.gameObject.GetComponent<SpriteRenderer>().sprite == hints.GreenSprite ? ", green, shown:" : ", yellow, shown:");
		foreach (FieldInfo field in typeof(Hints).GetFields())
		{
			if (field.GetValue(hints) is GameObject shown && shown.activeSelf)
			{
				line += " " + field.Name;
			}
		}
		Console.WriteLine(line);
	}
}
