// The host's part: opens the game's first scene as Unity would, then plays it from taps read one a
// line from standard input, printing what each changed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Print(Host.Start());
        string line;

        while ((line = Console.ReadLine()) != null)
        {
            Print(Host.Tap(line));
        }

        // Unity saves PlayerPrefs on quit.
        PlayerPrefs.Save();
    }

    private static void Print(List<string> lines)
    {
        foreach (string line in lines)
        {
            Console.WriteLine(line);
        }
    }
}
