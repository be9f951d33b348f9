using System;

namespace CoreFramework.InstanceService
{
    /// <summary>
    /// Caps how many instances of the class the pool creates in the whole process.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InstanceSettingAttribute : Attribute
    {
        public int MaxInstanceGlobal { get; set; }
    }
}
