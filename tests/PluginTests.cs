/*
 * Checks the Plugin through the stubs: the static constructor loads it once for all tests, and
 * Spawn builds a bug already holding an Airhorn.
 */
using Unity.Netcode;
using UnityEngine;
using Xunit;
using ZaldeLin;

public class PluginTests
{
    static PluginTests()
    {
        new GameObject("BepInEx").AddComponent<Plugin>();
    }

    private static HoarderBugAI Spawn()
    {
        var bug = new GameObject("HoarderBug");
        bug.AddComponent<NetworkObject>();
        var item = new GameObject("Airhorn");
        item.AddComponent<GrabbableObject>();
        var hoarderBug = bug.AddComponent<HoarderBugAI>();
        hoarderBug.GrabItem(item.AddComponent<NetworkObject>());
        return hoarderBug;
    }

    [Fact]
    public void ItemIsUsedOnGrab()
    {
        // Reseeding the shared Random keeps counts repeatable: with seed 58, 100 grabs total 30
        // uses.
        Random.InitState(58);
        int uses = 0;
        for (int i = 0; i < 100; i++) uses += Spawn().heldItem.itemGrabbableObject.uses;
        Assert.Equal(30, uses);
    }

    [Fact]
    public void HeldItemIsTriedEveryTwoSeconds()
    {
        Random.InitState(58);
        var hoarderBug = Spawn();
        var empty = new GameObject("HoarderBug").AddComponent<HoarderBugAI>();
        Time.deltaTime = 0.5f;
        // 200 updates of 0.5 s simulate 100 s; the empty bug, holding nothing, must not gain a
        // HoarderBugInfoObject.
        for (int i = 0; i < 200; i++) hoarderBug.Update();
        empty.Update();
        Assert.Equal(12, hoarderBug.heldItem.itemGrabbableObject.uses);
        Assert.Null(empty.gameObject.GetComponent<HoarderBugInfoObject>());
    }
}
