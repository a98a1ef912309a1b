/*
 * Toggles freezing of the held physics item on a configurable key, default M. The first press
 * releases the grabbed item and pins its rigidbody in place with physics and gravity off. The next
 * press restores it using the saved state in _frozen and _wasKinematic.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace FreezeItem
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public class FreezeItemPlugin : BaseUnityPlugin
    {
        public const string GUID = "norlevik.freezeitem";
        public const string MODNAME = "FreezeItem";
        public const string VERSION = "1.3.0";

        private ConfigEntry<KeyCode> _freezeKey;

        private Rigidbody _frozen;
        /// <summary>
        /// Kinematic flag from before freezing, so unfreezing restores it instead of forcing false.
        /// </summary>
        private bool _wasKinematic;

        void Awake()
        {
            _freezeKey = Config.Bind("General", "FreezeKey", KeyCode.M, "Freeze held item in air");
        }

        void Update()
        {
            try
            {
                if (Input.GetKeyDown(_freezeKey.Value))
                {
                    // unfreeze
                    if (_frozen != null)
                    {
                        _frozen.isKinematic = _wasKinematic;
                        // Gravity is turned back on unconditionally; only the kinematic flag was
                        // saved.
                        _frozen.useGravity = true;
                        _frozen = null;
                        return;
                    }

                    PhysGrabber grabber = PhysGrabber.instance;
                    if (grabber == null)
                        return;

                    // Reads the grabber's field by name through reflection; the as-cast gives null
                    // when nothing is held.
                    PhysGrabObject grabbed = AccessTools.Field(typeof(PhysGrabber), "grabbedPhysGrabObject").GetValue(grabber) as PhysGrabObject;
                    if (grabbed == null)
                        return;

                    Rigidbody rb = grabbed.GetComponent<Rigidbody>();
                    if (rb == null)
                        return;

                    // Lets go of the item first so the grabber is no longer holding it once it is
                    // frozen.
                    grabber.ReleaseObject(0, 0f);

                    _frozen = rb;
                    _wasKinematic = rb.isKinematic;
                    rb.isKinematic = true;
                    rb.useGravity = false;
                }
            }
            catch { }
        }
    }
}
