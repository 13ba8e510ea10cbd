// Stand-in for the maker's library TaltaVo: marks a method that raises PropertyChanged.
using System;

namespace TaltaVo.Models.Annotations
{
    /// <summary>Marks the method that raises PropertyChanged.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
