// Plays the engine's part: builds the menu as its scene would, then runs one frame for each line of
// input: "click X Y" (pixels from the top left), "escape", or an empty line.
using System;
using System.IO;
using UnityEngine;

public static class Program {
	public static void Main() {
		Run(Console.In);
	}

	public static void Run(TextReader input) {
		menu m = new menu();
		foreach (var field in typeof(menu).GetFields())
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(m, new GUIStyle());
		m.mySkin = new GUISkin();
		m.MenuAudio = new GameObject();
		m.OnEnable();
		m.Start();

		string line = "";
		while (line != null) {
			string[] word = line.Split(' ');
			Input.key = word[0] == "escape" ? KeyCode.Escape : KeyCode.None;
			Input.click = word[0] == "click";
			if (Input.click) {
				Input.x = float.Parse(word[1]);
				Input.y = float.Parse(word[2]);
			}
			m.Update();
			m.OnGUI();
			line = Application.hasQuit ? null : input.ReadLine();
		}
	}
}
