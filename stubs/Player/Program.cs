// The host example's entry point (stands in for launching the Unity player): boots the game, lets its first second
// run, then reads commands from standard input until quit or the end of input.
using System;

public static class Program {
	public static void Main() {
		var host = new Host();
		host.Boot();
		host.Wait(1); // the first screen is up before a person's first tap
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!host.Command(line)) return;
		host.Quit();
	}
}
