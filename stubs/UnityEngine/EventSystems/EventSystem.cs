// Stand-in for UnityEngine.EventSystems.EventSystem: delivers the host's pointer to UI objects.
// Enter, exit and click (entering first) run the object's EventTrigger entries, a click then its
// Button's onClick.
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        private GameObject pointerOn;

        public static EventSystem current { get; private set; }

        public bool IsPointerOverGameObject() => pointerOn != null && pointerOn.activeInHierarchy;

        public void PointerEnter(GameObject target)
        {
            if (pointerOn != null && pointerOn != target) PointerExit(pointerOn);
            pointerOn = target;
            target.GetComponent<EventTrigger>()?.Run(EventTriggerType.PointerEnter);
        }

        public void PointerExit(GameObject target)
        {
            if (pointerOn == target) pointerOn = null;
            target.GetComponent<EventTrigger>()?.Run(EventTriggerType.PointerExit);
        }

        public void Click(GameObject target)
        {
            if (pointerOn != target) PointerEnter(target);
            target.GetComponent<EventTrigger>()?.Run(EventTriggerType.PointerDown);
            target.GetComponent<EventTrigger>()?.Run(EventTriggerType.PointerUp);
            var button = target.GetComponent<Button>();
            if (button != null && button.interactable) button.onClick.Invoke();
        }

        /// <summary>
        /// The pointer leaves the UI for the world.
        /// </summary>
        public void PointerOffUI()
        {
            if (pointerOn != null) PointerExit(pointerOn);
            pointerOn = null;
        }

        private void OnEnable() => current = this;

        private void OnDisable()
        {
            if (current == this) current = null;
        }
    }
}
