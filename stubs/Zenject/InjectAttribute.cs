// Stand-in for Zenject.InjectAttribute (Zenject): marks a constructor or method to be called with
// resolved arguments; on a parameter, Id picks a binding made WithId.
using System;

namespace Zenject
{
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Parameter)]
    public class InjectAttribute : Attribute
    {
        public object Id { get; set; }
    }
}
