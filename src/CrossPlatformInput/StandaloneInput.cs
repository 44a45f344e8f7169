using UnityEngine;
using System;

namespace CrossPlatformInput
{
    // A Standalone input class that will return data from UnityEngine.Input.
    // This would be for any build that is not for mobile devices or consoles.
    public class StandaloneInput : VirtualInput
    {
        // provide the same mapping for Standalone as was provided for
        // the Unity input manager for mobile:
        public override float GetAxis(string name, bool raw)
        {
	        // Names in alwaysUseVirtual are read from their virtual axis instead of the input
	        // manager, so each such name needs an entry in virtualAxes.
	        return alwaysUseVirtual.Contains(name) ? virtualAxes[name].GetValue : raw ? UnityEngine.Input.GetAxisRaw(name) : UnityEngine.Input.GetAxis(name);
        }


        public override bool GetButton(string name, ButtonAction action)
        {
            switch (action)
            {
                case ButtonAction.GetButton: return alwaysUseVirtual.Contains(name) ? virtualButtons[name].GetButton : UnityEngine.Input.GetButton(name);
                case ButtonAction.GetButtonDown: return alwaysUseVirtual.Contains(name) ? virtualButtons[name].GetButtonDown : UnityEngine.Input.GetButtonDown(name);
                case ButtonAction.GetButtonUp: return alwaysUseVirtual.Contains(name) ? virtualButtons[name].GetButtonUp : UnityEngine.Input.GetButtonUp(name);
            }
            // Reached only for an action outside the three cases above.
            throw new Exception("Invalid button action.");
        }


        public override Vector3 MousePosition()
        {
            // The pointer position always comes from UnityEngine.Input.
            return UnityEngine.Input.mousePosition;
        }
    }
}
