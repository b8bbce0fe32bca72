// The start: builds the scene and runs its first frame, then one typed command a line until input
// ends. The argument is the cross promotion's server address.
using System;

Scene.Build(args.Length > 0 ? args[0] : "http://127.0.0.1:8000/");
string s_Line;
while ((s_Line = Console.ReadLine()) != null)
	Scene.Run(s_Line);
