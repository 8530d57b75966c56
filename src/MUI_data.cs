using System.Collections.Generic;
using System.IO;
using UnityEngine;

//The menu's settings: the game's checkboxes by name, saved one name=True or name=False line a checkbox
public static class MUI_data {
	public static Dictionary<string, bool> checkbox = new Dictionary<string, bool>();

	static string path {
		get { return Path.Combine(Application.persistentDataPath, "MUI_data.txt"); }
	}

	public static bool CanLoad() {
		return File.Exists(path);
	}

	public static void Load() {
		checkbox.Clear();
		foreach (string line in File.ReadAllLines(path)) {
			string[] pair = line.Split('=');
			checkbox[pair[0]] = bool.Parse(pair[1]);
		}
	}

	// The defaults: no checkbox set
	public static void Init() {
		checkbox.Clear();
	}
}
