// Stand-in for UnityEngine.UI.Slider: value kept within min and max; a change fires onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        /// <summary>
        /// Changing the bounds here leaves the value as it is; Unity re-clamps it.
        /// </summary>
        public float minValue;
        public float maxValue = 1;
        public SliderEvent onValueChanged = new SliderEvent();
        private float valueField;

        public float value
        {
            get => valueField;
            set
            {
                var clamped = Mathf.Clamp(value, minValue, maxValue);
                if (clamped == valueField) return;
                valueField = clamped;
                onValueChanged.Invoke(clamped);
            }
        }

        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }
    }
}
