// Stand-in for UnityEngine.SerializeField: marks a private field the scene data sets.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
