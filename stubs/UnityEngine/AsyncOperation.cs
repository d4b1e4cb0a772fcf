// Stand-in for UnityEngine.AsyncOperation: completed fires once the scene is loaded.
using System;

namespace UnityEngine
{
    public class AsyncOperation
    {
        public event Action<AsyncOperation> completed;

        internal void Complete() => completed?.Invoke(this);
    }
}
