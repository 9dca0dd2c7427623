/*
 * Starts the game, then feeds it console lines until input ends.
 */
using System;

var game = new Game(Console.Out);
game.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    game.Run(line);
}
