/*
 * Feeds standard input to one Session line by line, and stops at end of input or once Run returns
 * false.
 */
using System;

public static class Program
{
    public static void Main()
    {
        var session = new Session(Console.Out);
        Console.WriteLine("Level One loaded. Commands: key NAME, hold NAME, release NAME, click X Y, rclick X Y, dblclick X Y, "
            + "drag X1 Y1 X2 Y2, rdrag X1 Y1 X2 Y2, hover OBJECT, unhover, button OBJECT, wait SECONDS, look [NAME], quit");
        string line;
        while ((line = Console.ReadLine()) != null && session.Run(line))
        {
        }
    }
}
