/*
 * A collection of MyPropertyItem objects that describes itself to the component model, so a
 * PropertyGrid given the collection as its selected object shows one row per item, in collection
 * order. GetProperties wraps each item in an ItemDescriptor, and the grid's reads and writes go
 * through that descriptor to the item's Value. The remaining ICustomTypeDescriptor members return
 * the ordinary type description of the collection itself.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PropertyGridUtil
{
    /// <summary>
    /// Items that a PropertyGrid shows as the properties of this collection.
    /// </summary>
    public class MyPropertyCollection : Collection<MyPropertyItem>, ICustomTypeDescriptor
    {
        /// <summary>
        /// The item of that name, or null.
        /// </summary>
        public MyPropertyItem this[string name]
        {
            // The names are compared with ==, which is ordinal and case-sensitive; when two items
            // share a name, the first one added is returned.
            get { return this.FirstOrDefault(item => item.Name == name); }
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored, so every item is returned whatever the grid asks
            // for. The descriptors are built anew on each call, so items added or removed later
            // appear on the grid's next refresh.
            return new PropertyDescriptorCollection(this.Select(item => (PropertyDescriptor)new ItemDescriptor(item)).ToArray());
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor ignores the component it is given and reads its own item, so
            // returning the collection is enough.
            return this;
        }

        /// <summary>
        /// Passing true for noCustomTypeDesc makes TypeDescriptor bypass this class's own
        /// ICustomTypeDescriptor implementation, which would otherwise call back into these members
        /// without end.
        /// </summary>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }

        private class ItemDescriptor : PropertyDescriptor
        {
            private readonly MyPropertyItem _item;

            public ItemDescriptor(MyPropertyItem item)
                : base(item.Name, item.Attributes)
            {
                _item = item;
            }

            public override string DisplayName { get { return _item.DisplayName; } }
            public override string Description { get { return _item.Description; } }
            public override string Category { get { return _item.Category; } }
            public override bool IsReadOnly { get { return _item.ReadOnly; } }
            public override Type ComponentType { get { return typeof(MyPropertyCollection); } }
            public override Type PropertyType { get { return _item.PropertyType; } }
            /// <summary>
            /// An item without a converter or editor falls back to the default for its
            /// PropertyType.
            /// </summary>
            public override TypeConverter Converter { get { return _item.Converter ?? base.Converter; } }

            public override object GetEditor(Type editorBaseType)
            {
                return _item.Editor ?? base.GetEditor(editorBaseType);
            }

            public override object GetValue(object component) { return _item.Value; }
            public override void SetValue(object component, object value) { _item.Value = value; }
            /// <summary>
            /// No reset is offered. The grid uses ShouldSerializeValue to show a value in bold when
            /// it differs from the item's DefaultValue by Equals.
            /// </summary>
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return !Equals(_item.Value, _item.DefaultValue); }
        }
    }
}
