/*
 * Runs the Plugin against stubbed objects: each argument gives one bug holding an item of that
 * name, and 100 frames of 0.1 s are simulated while every use is printed.
 */
using System;
using System.Reflection;
using BepInEx;
using Unity.Netcode;
using UnityEngine;
using ZaldeLin;

var plugin = typeof(Plugin).GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"Loading [{plugin.Name} {plugin.Version}]");
new GameObject("BepInEx").AddComponent<Plugin>();

var bugs = Array.ConvertAll(args, name =>
{
    var bug = new GameObject("HoarderBug");
    bug.AddComponent<NetworkObject>();
    var hoarderBug = bug.AddComponent<HoarderBugAI>();
    var item = new GameObject(name);
    item.AddComponent<GrabbableObject>();
    // An empty argument leaves heldItem null, so the loop below skips that bug.
    if (name != "") hoarderBug.GrabItem(item.AddComponent<NetworkObject>());
    return hoarderBug;
});

Time.deltaTime = 0.1f;
for (int frame = 0; frame < 100; frame++)
{
    foreach (var hoarderBug in bugs)
    {
        hoarderBug.Update();
        var item = hoarderBug.heldItem?.itemGrabbableObject;
        // Counting uses back to zero prints each one once; frame 25 prints 2.5 s.
        for (; item?.uses > 0; item.uses--) Console.WriteLine($"{frame / 10f:0.0} s: {item.gameObject.name} used");
    }
}
