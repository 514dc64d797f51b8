/*
 * Marks a class with a single name string, assigned once in the constructor and never changed
 * afterward.
 */
using System;

namespace IronSoftware.Licenses.Common.Data.Analytics.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AnalyticsDataNameAttribute : Attribute
    {
        public string Name { get; }

        public AnalyticsDataNameAttribute(string name) 
        {
            Name = name;
        }
    }
}
