// Stand-in for UnityEngine.Animator: records the parameters set on it. A trigger may carry an
// animation event (AddEvent) that calls a method by name on its object after a delay.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private Dictionary<string, float> floats = new Dictionary<string, float>();
        private List<string> triggers = new List<string>();
        private List<(string trigger, float delay, string method)> events = new List<(string, float, string)>();
        private List<(float at, string method)> pending = new List<(float, string)>();

        public IReadOnlyList<string> Triggers => triggers;

        public void AddEvent(string trigger, float delay, string method) => events.Add((trigger, delay, method));

        public void SetFloat(string name, float value) => floats[name] = value;

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            foreach (var e in events)
            {
                if (e.trigger == name) pending.Add((Time.time + e.delay, e.method));
            }
        }

        private void Update()
        {
            foreach (var call in pending.ToArray())
            {
                if (Time.time < call.at) continue;
                pending.Remove(call);
                gameObject.SendMessage(call.method);
            }
        }
    }
}
