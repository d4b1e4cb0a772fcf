// Stand-in for UnityEngine.EventSystems.EventTrigger: entries run when the EventSystem delivers their
// pointer event to this object.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public class EventTrigger : MonoBehaviour
    {
        public List<Entry> triggers = new List<Entry>();

        internal void Run(EventTriggerType type)
        {
            foreach (var entry in triggers.ToArray())
            {
                // Unity passes a PointerEventData; this stub passes an empty BaseEventData.
                if (entry.eventID == type) entry.callback.Invoke(new BaseEventData());
            }
        }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }
    }
}
