// Stand-in for Subro.Controls (DataGridViewGrouper): a column of the data items, read as empty on group rows.
using System;
using System.ComponentModel;

namespace Subro.Controls
{
    /// <summary>Wraps a property of the data items so that group rows, bound in the same list, read as empty.</summary>
    internal class GroupPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor _inner;

        public GroupPropertyDescriptor(PropertyDescriptor inner) : base(inner)
        {
            _inner = inner;
        }

        public override Type ComponentType => _inner.ComponentType;
        public override bool IsReadOnly => _inner.IsReadOnly;
        public override Type PropertyType => _inner.PropertyType;
        public override bool CanResetValue(object component) => !(component is GroupRow) && _inner.CanResetValue(component);
        public override object GetValue(object component) => component is GroupRow ? null : _inner.GetValue(component);
        public override void ResetValue(object component) { if (!(component is GroupRow)) _inner.ResetValue(component); }
        public override void SetValue(object component, object value) { if (!(component is GroupRow)) _inner.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
