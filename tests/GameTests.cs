/*
 * Each test plays whole games through Program.Main, feeding lines on standard input and asserting
 * on the lines it prints. Play redirects the console, so each line given becomes one frame. Shown
 * reduces a screen to the dialogue lines seen.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// one test a job: each plays the example on the lines it gives and reads the screen it prints
public class GameTests
{
	static string[] Play (params string[] lines)
	{
		StringWriter output = new StringWriter ();
		Console.SetIn (new StringReader (string.Join ("\n", lines) + "\n"));
		Console.SetOut (output);
		Program.Main ();
		return output.ToString ().TrimEnd ().Split ('\n');
	}

	// the dialogue lines shown, in order
	static string[] Shown (string[] screen)
	{
		return screen.Where (s => s.StartsWith ("[Line")).Select (s => s.Substring (1, s.IndexOf (" |") - 1)).Distinct ().ToArray ();
	}

	[Fact]
	public void OpeningDialogueFreezesThePlayerUntilItCloses ()
	{
		string[] screen = Play ("Horizontal=1 Jump Return", "Return", "Return", "Horizontal=1");
		Assert.Equal ("[Line 0 | Press [enter] to continue...] Candy: 0 velocity=(0, 0)", screen[0]);
		Assert.Equal (screen[0], screen[1]);
		Assert.StartsWith ("[Line 1 |", screen[2]);
		Assert.StartsWith ("[Line 1 |", screen[3]); // return held on the last line keeps the box up
		// 10 is Horizontal 1 times m_MaxSpeed 10, once the box is gone.
		Assert.Equal ("Candy: 0 velocity=(10, 0)", screen[4]);
	}

	[Fact]
	public void EachZoneShowsItsLinesOnce ()
	{
		string[] screen = Play ("Return", "Return", "",
			"BoundaryBoxEntry", "Return", "",
			"BoundaryBoxEntrySecond", "Return", "Return", "Return", "Return", "",
			"BoundaryBoxEntryThird", "Return", "Return", "",
			"BoundaryBoxEntry BoundaryBoxEntrySecond BoundaryBoxEntryThird Horizontal=1");
		Assert.Equal (Enumerable.Range (0, 9).Select (n => "Line " + n), Shown (screen));
		Assert.Equal ("Candy: 0 velocity=(10, 0)", screen.Last ());
	}

	[Fact]
	public void FinalZoneShowsTheEndPanelAndQuits ()
	{
		string[] screen = Play ("Return", "Return", "",
			"BoundaryBoxEntryFinal", "Return", "Return", "Return", "Return", "Return", "Return", "Return", "Return", "",
			"Horizontal=1");
		Assert.Equal (new [] { "Line 0", "Line 1", "Line 9", "Line 10", "Line 11", "Line 12", "Line 13", "Line 14", "Line 15" }, Shown (screen));
		Assert.Equal ("[final panel] Candy: 0 velocity=(0, 0) quit", screen.Last ());
		// This is the start screen plus 13 frames, so the 14th input line, Horizontal=1, is never
		// read.
		Assert.Equal (14, screen.Length); // the frame after quitting is not played
	}

	[Fact]
	public void PlayerRunsCrouchesAndJumpsOnlyWithNoBoxUp ()
	{
		string[] screen = Play ("Return", "Return", "",
			"Horizontal=1", "Horizontal=1 LeftControl", "Horizontal=-1 Jump", "",
			"BoundaryBoxEntry Horizontal=1 Jump");
		// Crouching gives 1 × 0.5 × 10 = 5. The jump sets x to -1 × 10 and adds 800 × 0.02 = 16 to
		// y. Move keeps y, so y stays 16 on later frames, and the box line leaves the velocity
		// unchanged.
		Assert.Equal (new [] { "Candy: 0 velocity=(10, 0)", "Candy: 0 velocity=(5, 0)", "Candy: 0 velocity=(-10, 16)", "Candy: 0 velocity=(0, 16)",
			"[Line 2 | Press [enter] to continue...] Candy: 0 velocity=(0, 16)" }, screen.Skip (4));
	}

	[Fact]
	public void EachCandyCountsOnce ()
	{
		string[] screen = Play ("Candy1", "Candy1", "Candy2");
		// Skip(1) drops the start screen. Entering Candy1 again adds nothing.
		Assert.Equal (new [] { "Candy grabbed", "[Line 0 | Press [enter] to continue...] Candy: 1 velocity=(0, 0)", "[Line 0 | Press [enter] to continue...] Candy: 1 velocity=(0, 0)",
			"Candy grabbed", "[Line 0 | Press [enter] to continue...] Candy: 2 velocity=(0, 0)" }, screen.Skip (1));
	}
}
