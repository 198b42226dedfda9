// The app's start: the host reads typed commands, one a line, until "quit" or the end of input.
using System;

var player = new Player(Console.Out);
player.Start();
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
    player.Run(line);
