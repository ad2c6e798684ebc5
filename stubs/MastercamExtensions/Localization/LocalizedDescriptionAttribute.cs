// Stand-in for the host application's localization (MastercamExtensions.Localization).
using System;
using System.ComponentModel;
using System.Reflection;

namespace MastercamExtensions.Localization
{
    /// <summary>
    /// A description read from a static string property of a resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly Type resourceType;
        private readonly string resourceName;

        public LocalizedDescriptionAttribute(Type resourceType, string resourceName)
        {
            this.resourceType = resourceType;
            this.resourceName = resourceName;
        }

        public override string Description
        {
            get
            {
                var property = resourceType.GetProperty(resourceName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return (string)property?.GetValue(null) ?? resourceName;
            }
        }
    }
}
