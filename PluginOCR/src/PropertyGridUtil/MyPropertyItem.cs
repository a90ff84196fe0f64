using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;

namespace PropertyGridUtil
{
    /// <summary>
    /// One property of an object as a PropertyGrid shows it, with a display name, description and
    /// category of its own. Reading and writing the item reads and writes the property on the object.
    /// </summary>
    public class MyPropertyItem
    {
        private readonly object _target;
        private readonly PropertyInfo _property;

        public MyPropertyItem(object target, PropertyInfo property, string name, string displayName, string description,
                              bool readOnly, object defaultValue, string category, UITypeEditor editor,
                              TypeConverter converter, Attribute[] attributes)
        {
            _target = target;
            _property = property;
            Name = name;
            DisplayName = displayName;
            Description = description;
            ReadOnly = readOnly;
            DefaultValue = defaultValue;
            Category = category;
            Editor = editor;
            Converter = converter;
            Attributes = attributes;
        }

        public string Name { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public bool ReadOnly { get; private set; }
        /// <summary>
        /// The value that the grid shows as not changed.
        /// </summary>
        public object DefaultValue { get; private set; }
        public UITypeEditor Editor { get; private set; }
        public TypeConverter Converter { get; private set; }
        public Attribute[] Attributes { get; private set; }
        public Type PropertyType { get { return _property.PropertyType; } }

        public object Value
        {
            get { return _property.GetValue(_target, null); }
            set { _property.SetValue(_target, value, null); }
        }
    }
}
