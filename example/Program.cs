// Example host: adds the plugin as the loader does, makes a skull as the game does for each
// item type named on the command line, and prints what it shows.
using System;
using UnityEngine;

new GameObject().AddComponent<CoolMod.Plugin>();
foreach (var type in args)
{
    var skull = new GameObject();
    var renderer = skull.AddComponent<Renderer>();
    skull.AddComponent<ItemIdentifier>().itemType = Enum.Parse<ItemType>(type);
    skull.AddComponent<Skull>();
    Console.WriteLine($"{type}: renderer enabled {renderer.enabled}");
    foreach (var child in skull.transform.children)
        Console.WriteLine($"  {child.name} at {child.transform.localPosition}, rotated {child.transform.localRotation}, scaled {child.transform.localScale}");
}
