// Stand-in for UnityEngine.UI.Button: onClick runs on a click while interactable (EventSystem).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;

        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}
