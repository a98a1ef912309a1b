/*
 * Feeds console lines to the plugin: "grab" puts the crate in hand, each line sets the key for one
 * Update, and the state prints.
 */
#:project ../src/FreezeItem.csproj
using UnityEngine;

var grabber = PhysGrabber.instance = new PhysGrabber();
var plugin = new FreezeItem.FreezeItemPlugin();
plugin.SendMessage("Awake");
var crate = new PhysGrabObject();
var rb = new Rigidbody();
crate.Components.Add(rb);
while (Console.ReadLine() is { } line)
{
    if (line == "grab")
        grabber.grabbedPhysGrabObject = crate;
    // A line that doesn't parse, "grab" included, resets Pressed to None, so that Update sees no
    // key.
    Enum.TryParse(line, out Input.Pressed);
    plugin.SendMessage("Update");
    Console.WriteLine($"held={grabber.grabbedPhysGrabObject == crate} kinematic={rb.isKinematic} gravity={rb.useGravity}");
}
