// Stand-in for the engine's UnityEngine.Serialization attribute.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed partial class FormerlySerializedAsAttribute : Attribute
    {
        /// <summary>
        /// Drops oldName, which Unity's attribute keeps.
        /// </summary>
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
