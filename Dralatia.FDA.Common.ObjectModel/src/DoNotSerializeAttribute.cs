/*
 * Marker attribute for properties, carrying no data or behaviour.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    [AttributeUsage(AttributeTargets.Property)]
    class DoNotSerializeAttribute : Attribute
    {
        public DoNotSerializeAttribute()
        {
        }
    }

}
