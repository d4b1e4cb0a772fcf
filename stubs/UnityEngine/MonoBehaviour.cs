// Stand-in for UnityEngine.MonoBehaviour: Awake, OnEnable, Start, Update, OnDisable and OnDestroy
// are called by name by the frame loop (Engine); coroutines run on it.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }
    }
}
