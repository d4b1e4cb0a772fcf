// Stand-in for UnityEngine.WaitForSeconds: a coroutine resumes once the time has passed.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
