using UnityEngine;

// Loads the scene, runs its first frame, then delivers each line "ObjectName Method [argument]" from standard
// input with SendMessage, as a UI button or the Java side does, until the input ends.
Scene.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (parts.Length < 2)
        continue;
    var target = GameObject.Find(parts[0]);
    if (target == null)
        Console.WriteLine("No GameObject named " + parts[0]);
    else
        target.SendMessage(parts[1], parts.Length > 2 ? parts[2] : null);
}
