// Stand-in for UnityEngine.Events.UnityEvent<T0, T1>: listeners called in order with two arguments.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent<T0, T1>
    {
        private List<Action<T0, T1>> listeners = new List<Action<T0, T1>>();

        public void AddListener(Action<T0, T1> call) => listeners.Add(call);

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (var listener in listeners.ToArray()) listener(arg0, arg1);
        }
    }
}
