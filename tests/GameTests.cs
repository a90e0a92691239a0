/*
 * Drives the scene through Scene.Build and Scene.Do, using the same command strings that Main
 * reads, then checks the returned status line and the tagged objects in the scene. Every test
 * calls Build first, since Build clears the shared object list. The status line is split on
 * spaces, so word 1 is the timer text and word 7 is the bomb count.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void StartDropsBombsThatLandWithTheirMarkers()
    {
        var log = new StringWriter();
        // Console output is redirected before Build so that messages logged during Build's first
        // frame can be checked.
        Console.SetOut(log);
        Scene.Build();
        Assert.Contains("Persistent Data Path: ", log.ToString());
        Assert.Contains("bombs 0", Scene.Do("wait 1"));
        Scene.Do("move 0 -1");
        Scene.Do("click start");
        var screen = Scene.Do("wait 2.5").Split(' ');
        Assert.InRange(float.Parse(screen[1]), 2.4f, 2.6f);
        Assert.Equal("1", screen[7]);
        Assert.Single(GameObject.FindGameObjectsWithTag("fallthingclone"));
    }

    [Fact]
    public void MoveSteersThePlayer()
    {
        Scene.Build();
        Scene.Do("move -3 4");
        Assert.Contains("player -6.0 12.9 alive", Scene.Do("wait 1"));
    }

    [Fact]
    public void HitEndsTheRunAndRetryStartsAgain()
    {
        Scene.Build();
        Assert.Contains("bombs 0 retry False", Scene.Do("click retry"));
        Scene.Do("click start");
        GameObject.FindGameObjectsWithTag("bombclone")[0].transform.position = new Vector3(0, 10, 4.9f);
        var hit = Scene.Do("wait 1");
        Assert.EndsWith("hit bombs 0 retry True", hit);
        Assert.Empty(GameObject.FindGameObjectsWithTag("fallthingclone"));
        Assert.Equal(hit, Scene.Do("wait 1"));
        Assert.Contains("player 0.0 4.9 alive bombs 1 retry False", Scene.Do("click retry"));
        Assert.StartsWith("time 0.", Scene.Do("wait 0.5"));
    }
}
