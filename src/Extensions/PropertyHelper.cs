using System;
using System.Reflection;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Reads fields that a type keeps private (for example the items of a grid's group row).
    /// </summary>
    public static class PropertyHelper
    {
        /// <summary>
        /// The value of the instance field of that name, declared on the object's type or a base
        /// type; ArgumentOutOfRangeException when there is none.
        /// </summary>
        public static T GetPrivateFieldValue<T>(this object obj, string fieldName)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));

            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(obj);
                }
            }

            throw new ArgumentOutOfRangeException(nameof(fieldName), $"Field {fieldName} was not found in type {obj.GetType().FullName}");
        }
    }
}
