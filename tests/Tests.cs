// Runs the example with a case's commands; it must show the given lines, in order.
using System;
using System.Diagnostics;
using Xunit;

public class Tests {
	/// <summary>
	/// Each case is a name, commands joined by ';', and texts that the output must contain in this
	/// order. A text may span lines, as "alpha 0.5 buttons 0.5\nmenu x -500" covers the splash and
	/// menu lines of one screen.
	/// </summary>
	[Theory]
	[InlineData("splash intro", "wait 2;wait 1;wait 1", "icon (0, 83, 0) alpha 1 buttons 0\n", "icon (0, 166, 0) alpha 1 buttons 0.5\n", "buttons 1\n")]
	[InlineData("start and ads", "wait 4;start;wait 2.5;wait 1", "interstitial ad 1", "splash on icon (0, 166, 0) alpha 0.23 buttons 0.23", "splash off icon (0, 166, 0) alpha 0 buttons 0\n")]
	[InlineData("rating", "rate", "open URL https://play.google.com/store/apps/details?id=")]
	[InlineData("home", "wait 4;start;wait 4;menu;wait 1;home;wait 1;wait 1", "ad 1", "menu x 0 ", "on icon (0, 166, 0) alpha 0 ", "alpha 0.5 buttons 0.5\nmenu x -500", "ad 2\nsplash on icon (0, 166, 0) alpha 1 buttons 1")]
	[InlineData("content", "wait 0", "menu x -500 entries 2\ncontent A | one\\ntwo | scroll 1")]
	[InlineData("menu entry", "menu;wait 1;item 2;wait 0.2;item 1;wait 1.5", "ad 1\n", "content B | three\\nfour", "menu x 0 ", "content A", "menu x -500")]
	[InlineData("menu", "menu;wait 0.5;wait 0.5;menu;wait 1", "x -500", "x -250", "x 0 ", "x 0 ", "x -500")]
	[InlineData("back key", "menu;wait 1;back;wait 1;back", "x 0 ", "x -500", "interstitial ad 1\nquit\n")]
	[InlineData("tween demo", "wait 0.5;wait 0.5;wait 1.5", "cubeA (-1, 1, 0) cubeB (-1, 1, 0)", "cubeA (-2, 2, 0) cubeB (-2, 2, 0)", "cubeA (-1, 1, 0) cubeB (-1, 1, 0)")]
	[InlineData("sequence demo", "wait 0.5;wait 1.5;wait 7", "target (1, 1, 0) rotation (0, 67.5, 0) scale (1, 1, 1)", "target (4, 2, 0) rotation (0, 135, 0) scale (1, 0.2, 1)", "target (0, 0, 0) rotation (0, 0, 0) scale (1, 1, 1)")]
	[InlineData("home with the menu shut", "home;wait 1", "x -500", "x -500")]
	public void Shows(string job, string commands, params string[] shown)
	{
		// Two entries are passed. The content case expects the first to be shown as "one\ntwo",
		// that is, with a line break where *newline* stands.
		var p = Process.Start(new ProcessStartInfo("dotnet", [AppContext.BaseDirectory + "Example.dll", "A|one*newline*two", "B|three*newline*four"]) { RedirectStandardInput = true, RedirectStandardOutput = true });
		p.StandardInput.Write(commands.Replace(';', '\n'));
		// Closing input makes ReadLine return null, which ends the example's loop so that
		// ReadToEnd returns.
		p.StandardInput.Close();
		var output = p.StandardOutput.ReadToEnd();
		int at = 0;
		// IndexOf gives -1 for a missing text, which makes at 0 and fails the assertion; otherwise
		// the next search starts one past this match's start.
		foreach (var s in shown) Assert.True((at = output.IndexOf(s, at) + 1) > 0, $"{job}: no {s} in\n{output}");
	}
}
