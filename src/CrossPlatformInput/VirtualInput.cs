using System.Collections.Generic;
using UnityEngine;

namespace CrossPlatformInput
{
    // The base of the input classes. A name listed in alwaysUseVirtual is read from its entry in
    // virtualAxes or virtualButtons, which a caller (an on-screen control, say) fills and drives.
    public abstract class VirtualInput
    {
        public enum ButtonAction
        {
            GetButton,
            GetButtonDown,
            GetButtonUp
        }

        public List<string> alwaysUseVirtual = new List<string>();
        public Dictionary<string, VirtualAxis> virtualAxes = new Dictionary<string, VirtualAxis>();
        public Dictionary<string, VirtualButton> virtualButtons = new Dictionary<string, VirtualButton>();

        public abstract float GetAxis(string name, bool raw);

        public abstract bool GetButton(string name, ButtonAction action);

        public abstract Vector3 MousePosition();
    }

    // An axis whose value is the one last given to it.
    public class VirtualAxis
    {
        private float value;

        public float GetValue
        {
            get { return value; }
        }

        public void Update(float newValue)
        {
            value = newValue;
        }
    }

    // A button that is held from Pressed to Released; down and up are true only in the frame
    // (Time.frameCount) of that change.
    public class VirtualButton
    {
        private bool held;
        private int pressedFrame = -1;
        private int releasedFrame = -1;

        public bool GetButton
        {
            get { return held; }
        }

        public bool GetButtonDown
        {
            get { return pressedFrame == Time.frameCount; }
        }

        public bool GetButtonUp
        {
            get { return releasedFrame == Time.frameCount; }
        }

        public void Pressed()
        {
            held = true;
            pressedFrame = Time.frameCount;
        }

        public void Released()
        {
            held = false;
            releasedFrame = Time.frameCount;
        }
    }
}
