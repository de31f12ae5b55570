/*
 * Plays the whole scene once in the static constructor with console output captured. Each case
 * then checks that one expected line appears anywhere in that output, so line order is not checked
 * and an exception in Main fails every case.
 */
using System;
using System.IO;
using Xunit;

// Checks each job's line from dotnet run.
public class JobTests {
	static StringWriter played = new StringWriter();

	static JobTests() {
		// The redirect must come before Scene.Main, so that every line Main prints lands in
		// played.
		Console.SetOut(played);
		Scene.Main();
	}

	[Theory]
	[InlineData("Balloon: 2.00 1.00")]
	[InlineData("Bullet: 3 from Turret, gone True; off-layer at z 9, gone True")]
	[InlineData("Menu opens: help at x 0, banner Middle_Bottom")]
	[InlineData("Menu buttons: game True, menu False")]
	[InlineData("Rating: market://details?id=com.example.game 1")]
	[InlineData("Game-over dialog: True at y 0, box 110")]
	[InlineData("Game-over buttons: x -400")]
	[InlineData("Submit score: Player1\t0")]
	[InlineData("Quit: True")]
	public void JobDoesItsPart(string line) => Assert.Contains(line, played.ToString());
}
