/*
 * Marks a class with one read-only name, stored exactly as given, with no null or empty check.
 */
using System;

namespace IronSoftware.Licenses.Common.Caching.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CacheNameAttribute : Attribute
    {
        public string Name { get; }

        public CacheNameAttribute(string name) 
        {
            Name = name;
        }
    }
}
