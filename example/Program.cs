// The start: plays the engine's host for the game with the stand-in engine, reading the player's
// commands from standard input (see README).
using System;

new Host(Console.Out).Run(Console.In);
