/*
 * Checks the freeze key through the stubs. xUnit builds a fresh instance for each test, so each
 * one starts with Awake run and the crate, which holds a Rigidbody, in hand. Press sets the stub's
 * key and runs one Update.
 */
#:package xunit.v3@3.2.2
#:project ../src/FreezeItem.csproj
using UnityEngine;
using Xunit;

public class PluginTests
{
    PhysGrabber grabber = PhysGrabber.instance = new();
    FreezeItem.FreezeItemPlugin plugin = new();
    PhysGrabObject crate = new();
    Rigidbody rb = new();

    public PluginTests()
    {
        crate.Components.Add(rb);
        plugin.SendMessage("Awake");
        grabber.grabbedPhysGrabObject = crate;
    }

    void Press(KeyCode key)
    {
        Input.Pressed = key;
        plugin.SendMessage("Update");
    }

    [Fact]
    public void FreezeLetsGoAndPins()
    {
        Press(KeyCode.M);
        Assert.Null(grabber.grabbedPhysGrabObject);
        Assert.True(rb.isKinematic);
        Assert.False(rb.useGravity);
    }

    [Fact]
    public void SecondPressOnlyReleases()
    {
        Press(KeyCode.M);
        var other = new PhysGrabObject();
        other.Components.Add(new Rigidbody());
        grabber.grabbedPhysGrabObject = other;
        // Pressing M again restores the first crate's physics but leaves the newly held object in
        // hand.
        Press(KeyCode.M);
        Assert.False(rb.isKinematic);
        Assert.True(rb.useGravity);
        Assert.Same(other, grabber.grabbedPhysGrabObject);
    }

    [Fact]
    public void OtherKeyOrNoRigidbodyDoesNothing()
    {
        Press((KeyCode)110);
        Assert.Same(crate, grabber.grabbedPhysGrabObject);
        // A grabbed object without a Rigidbody must stay held when M is pressed.
        grabber.grabbedPhysGrabObject = new();
        Press(KeyCode.M);
        Assert.NotNull(grabber.grabbedPhysGrabObject);
    }
}
