/*
 * Feeds each console line to Commands.Do until input ends or Do returns false.
 */
using System;

Commands.Start();
string line;
while ((line = Console.ReadLine()) != null && Commands.Do(line))
{
}
