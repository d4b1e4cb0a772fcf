// Stand-in for UnityEngine.WaitUntil: a coroutine resumes on the first frame the predicate is true.
using System;

namespace UnityEngine
{
    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }
}
