// Plays Unity's part: builds scene 0 and feeds the input lines (see README) to the engine stand-in.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Parses with the invariant culture, so 0.5 reads as one half whatever the machine's locale.
	/// </summary>
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// An InputField wins over a TextMesh, which wins over a Text; a disabled Text counts as no
	/// text, and newlines become " | " so each object prints on one line.
	/// </summary>
	static string TextoDe(GameObject o)
	{
		Text t = o.GetComponent<Text>();
		TextMesh tm = o.GetComponent<TextMesh>();
		InputField campo = o.GetComponent<InputField>();
		string s = campo != null ? campo.text : tm != null ? tm.text : t != null && t.enabled ? t.text : null;
		return s == null ? null : s.Replace("\n", " | ");
	}

	static void Pantalla()
	{
		foreach (GameObject o in Host.Objects)
		{
			// Objects inactive in the hierarchy, and those with empty text, are left out.
			string s = o.activeInHierarchy ? TextoDe(o) : null;
			if (!string.IsNullOrEmpty(s)) Console.WriteLine("  [" + o.name + "] " + s);
		}
		if (GUI.Textos.Count > 0) Console.WriteLine("  GUI: " + string.Join(" ", GUI.Textos));
	}

	static void Mostrar(GameObject o)
	{
		Transform t = o.transform;
		Console.WriteLine("  " + o.name + " active=" + o.activeInHierarchy + " position=" + t.position + " rotation=" + t.eulerAngles +
			" scale=" + t.localScale + (TextoDe(o) == null ? "" : " text=" + TextoDe(o)));
	}

	static void Ejecutar(string linea)
	{
		// At most four parts, so in send obj Method some words the last part keeps its spaces as
		// the message argument.
		string[] p = linea.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		// The second word is looked up even for timing and input commands, which ignore the
		// result.
		GameObject o = p.Length > 1 ? Host.Find(p[1]) : null;
		switch (p[0])
		{
			case "frames": Host.Frames(int.Parse(p[1])); return;
			case "seconds": Host.Seconds(Num(p[1])); return;
			case "press": Host.Press(Num(p[1]), Num(p[2])); return;
			case "move": Host.Move(Num(p[1]), Num(p[2])); return;
			case "release": Host.Release(); return;
			case "tap": Host.Tap(Num(p[1]), Num(p[2])); return;
			case "screen": Pantalla(); return;
		}
		if (o == null) { Console.WriteLine("  no object: " + linea); return; }
		switch (p[0])
		{
			case "send": o.SendMessage(p[2], p.Length > 3 ? p[3] : null); break;
			case "on": o.SetActive(true); break;
			case "off": o.SetActive(false); break;
			// Split again into three parts so the typed text keeps its inner spaces.
			case "type": o.GetComponent<InputField>().text = linea.Split(new[] { ' ' }, 3)[2]; break;
			case "show": Mostrar(o); break;
			default: Console.WriteLine("  unknown line: " + linea); break;
		}
	}

	public static void Main(string[] args)
	{
		TextReader entrada = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host.SceneBuilder = Escenas.Construir;
		Host.LoadScene(0);
		string linea;
		while ((linea = entrada.ReadLine()) != null)
		{
			// A # anywhere starts a comment, so a line cannot carry that character through.
			int comentario = linea.IndexOf('#');
			if (comentario >= 0) linea = linea.Substring(0, comentario);
			linea = linea.Trim();
			if (linea.Length == 0) continue;
			Console.WriteLine("> " + linea);
			Ejecutar(linea);
		}
		Host.Quit();
	}
}
