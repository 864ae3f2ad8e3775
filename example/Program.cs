/*
 * Prints the first screen, then handles each console line and reprints the screen until input
 * ends.
 */
using System;

var host = new Host();
Console.WriteLine(host.Screen());
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    host.HandleLine(line);
    Console.WriteLine(host.Screen());
}
