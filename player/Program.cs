// The start: does Unity's part for the game. It loads the scene stand-in, runs the frames, feeds the touches
// typed on standard input, one command a line, and prints the screen's texts; at the end of its input it quits
// as Unity does. The tests drive the game through the same calls.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Player
{
	public const int TAP_HOLD = 3;			// frames a finger stays down on a tap
	public const float SWIPE_LENGTH = 200f;	// pixels, long enough to turn the view
	public const string COMMANDS = "tap NAME, drag NAME ONTO, swipe left|right|up|down, wait N, show";

	public static void Main()
	{
		Console.OutputEncoding = Encoding.UTF8;
		start();
		run(Console.In, Console.Out);
		Host.quit();
	}

	// Loads the scene and runs its first frame (the scripts' Start), as Unity does before it first shows.
	public static void start()
	{
		Host.load(Scene.build);
		Host.frame();
	}

	public static void run(TextReader pInput, TextWriter pOutput)
	{
		string aLine;
		while ((aLine = pInput.ReadLine()) != null)
		{
			string[] aWords = aLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (aWords.Length == 0) continue;
			string aAnswer = command(aWords);
			if (aAnswer != null) pOutput.WriteLine(aAnswer);
		}
	}

	// Runs one command; returns what to print, or null.
	public static string command(string[] pWords)
	{
		int aFrames;
		if (pWords[0] == "tap" && pWords.Length == 2) return tap(pWords[1]);
		if (pWords[0] == "drag" && pWords.Length == 3) return drag(pWords[1], pWords[2]);
		if (pWords[0] == "swipe" && pWords.Length == 2) return swipe(pWords[1]);
		if (pWords[0] == "wait" && pWords.Length == 2 && int.TryParse(pWords[1], out aFrames)) { wait(aFrames); return null; }
		if (pWords[0] == "show" && pWords.Length == 1) return show();
		return "unknown command: " + string.Join(" ", pWords) + " (" + COMMANDS + ")";
	}

	public static void wait(int pFrames)
	{
		for (int i = 0; i < pFrames; i++) Host.frame();
	}

	// A touch begins on the object where it shows, is held pHold frames and ends there.
	public static string tap(string pName, int pHold = TAP_HOLD)
	{
		Vector2 aPoint;
		string aError = locate(pName, out aPoint);
		if (aError != null) return aError;
		stroke(aPoint, aPoint, pHold);
		return null;
	}

	// A touch begins on pName, moves to where pOnto shows and ends there.
	public static string drag(string pName, string pOnto)
	{
		Vector2 aFrom, aTo = new Vector2();
		string aError = locate(pName, out aFrom) ?? locate(pOnto, out aTo);
		if (aError != null) return aError;
		stroke(aFrom, aTo, 1);
		return null;
	}

	// The finger's direction, from the middle of the screen.
	public static string swipe(string pDirection)
	{
		Vector2 aFrom = new Vector2(Screen.width / 2f, Screen.height / 2f);
		Vector2 aTo = aFrom;
		if (pDirection == "left") aTo.x -= SWIPE_LENGTH;
		else if (pDirection == "right") aTo.x += SWIPE_LENGTH;
		else if (pDirection == "up") aTo.y += SWIPE_LENGTH;
		else if (pDirection == "down") aTo.y -= SWIPE_LENGTH;
		else return "swipe left, right, up or down";
		stroke(aFrom, aTo, 1);
		return null;
	}

	// The screen: the camera's position and the text of every shown TextMesh, by object name.
	public static string show()
	{
		StringBuilder aScreen = new StringBuilder("camera " + Camera.current.transform.position);
		foreach (TextMesh aText in Host.texts())
		{
			aScreen.Append("\n" + aText.name + ": " + aText.text.Replace("\n", " "));
		}
		return aScreen.ToString();
	}

	// The screen point where the object shows: the middle of the part of its collider (or its spot) in view.
	public static string locate(string pName, out Vector2 pPoint)
	{
		pPoint = new Vector2();
		GameObject aObject = Host.find(pName);
		if (aObject == null) return "no object named " + pName + " in the scene";
		Vector3 aCamera = Camera.current.transform.position;
		Vector3 aSpot = aObject.transform.position;
		Collider aCollider = aObject.GetComponent<Collider>();
		Vector3 aSize = aCollider == null ? new Vector3() : aCollider.size;
		float aHalfWidth = Screen.width / 2f * Camera.UNITS_PER_PIXEL, aHalfHeight = Screen.height / 2f * Camera.UNITS_PER_PIXEL;
		float aLeft = Math.Max(aSpot.x - aSize.x / 2, aCamera.x - aHalfWidth), aRight = Math.Min(aSpot.x + aSize.x / 2, aCamera.x + aHalfWidth);
		float aBottom = Math.Max(aSpot.y - aSize.y / 2, aCamera.y - aHalfHeight), aTop = Math.Min(aSpot.y + aSize.y / 2, aCamera.y + aHalfHeight);
		if (aLeft > aRight || aBottom > aTop) return pName + " is not on the screen";
		pPoint = new Vector2(((aLeft + aRight) / 2 - aCamera.x) / Camera.UNITS_PER_PIXEL + Screen.width / 2f, ((aBottom + aTop) / 2 - aCamera.y) / Camera.UNITS_PER_PIXEL + Screen.height / 2f);
		return null;
	}

	// A finger down at pFrom, moved to pTo for pMoves frames, lifted there: one frame each.
	private static void stroke(Vector2 pFrom, Vector2 pTo, int pMoves)
	{
		Host.frame(new Touch { position = pFrom, phase = TouchPhase.Began });
		for (int i = 0; i < pMoves; i++) Host.frame(new Touch { position = pTo, phase = TouchPhase.Moved });
		Host.frame(new Touch { position = pTo, phase = TouchPhase.Ended });
	}
}
