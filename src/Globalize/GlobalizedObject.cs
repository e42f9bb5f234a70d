/*
 * Lets property grids show options under translated names. Because it implements
 * ICustomTypeDescriptor, TypeDescriptor asks the object itself for its properties, and
 * GetProperties wraps each one in a GlobalizedPropertyDescriptor. That descriptor looks up the
 * display name, category and description once, in its constructor, then serves them; reads, writes
 * and resets pass to the wrapped descriptor, so the real property changes. All other members
 * return the default description.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace Shared.Tools.Globalize
{
	/// <summary>
	/// Base class of objects edited in a property grid. Each property that carries a
	/// GlobalizedPropertyAttribute shows the display name, category and description found under
	/// its keys in the named resource table of the object's assembly. Values are read from and
	/// set on the real property.
	/// </summary>
	public class GlobalizedObject : ICustomTypeDescriptor
	{
		// properties wrapped in globalized descriptors
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
			// The true argument makes TypeDescriptor skip this class's own ICustomTypeDescriptor
			// members; without it this call would come back into GetProperties.
			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(this, attributes, true))
			{
				// Every property is wrapped; one without the attribute keeps the texts of its
				// default descriptor.
				props.Add(new GlobalizedPropertyDescriptor(prop));
			}
			return props;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			// A null filter returns all properties.
			return GetProperties(null);
		}

		// the rest is the default description of the object
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The properties belong to this object itself, so it is the owner for every
			// descriptor.
			return this;
		}

		// property descriptor that reads its texts from the resources
		private class GlobalizedPropertyDescriptor : PropertyDescriptor
		{
			private PropertyDescriptor basePropertyDescriptor;
			private string displayName;
			private string category;
			private string description;

			public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
				: base(basePropertyDescriptor)
			{
				this.basePropertyDescriptor = basePropertyDescriptor;
				// The fallback display name is the property's Name, not its DisplayName.
				displayName = basePropertyDescriptor.Name;
				category = basePropertyDescriptor.Category;
				description = basePropertyDescriptor.Description;
				// The type indexer yields null for a property without the attribute, because this
				// attribute has no Default field and no parameterless constructor to build a
				// default from.
				GlobalizedPropertyAttribute attr = (GlobalizedPropertyAttribute)basePropertyDescriptor.Attributes[typeof(GlobalizedPropertyAttribute)];
				if(attr != null)
				{
					// Each wrapped property makes its own ResourceManager over the table in the
					// assembly that declares the property; lookups use the current UI culture.
					ResourceManager resStrings = new ResourceManager(attr.Table, basePropertyDescriptor.ComponentType.Assembly);
					displayName = GetString(resStrings, attr.Name, displayName);
					category = GetString(resStrings, attr.Category, category);
					description = GetString(resStrings, attr.Description, description);
				}
			}

			// the string under key, fallback where the key is missing
			private static string GetString(ResourceManager resStrings, string key, string fallback)
			{
				// A key not found in the table returns null and so the fallback; a table that
				// exists in no culture throws MissingManifestResourceException instead.
				string str = resStrings.GetString(key);
				return str == null ? fallback : str;
			}

			public override string DisplayName
			{
				get { return displayName; }
			}

			public override string Category
			{
				get { return category; }
			}

			public override string Description
			{
				get { return description; }
			}

			public override Type ComponentType
			{
				get { return basePropertyDescriptor.ComponentType; }
			}

			public override bool IsReadOnly
			{
				get { return basePropertyDescriptor.IsReadOnly; }
			}

			public override Type PropertyType
			{
				get { return basePropertyDescriptor.PropertyType; }
			}

			public override bool CanResetValue(object component)
			{
				return basePropertyDescriptor.CanResetValue(component);
			}

			public override object GetValue(object component)
			{
				// Values go through the wrapped descriptor, so setting a value through this
				// descriptor changes the real property.
				return basePropertyDescriptor.GetValue(component);
			}

			public override void ResetValue(object component)
			{
				basePropertyDescriptor.ResetValue(component);
			}

			public override void SetValue(object component, object value)
			{
				basePropertyDescriptor.SetValue(component, value);
			}

			public override bool ShouldSerializeValue(object component)
			{
				return basePropertyDescriptor.ShouldSerializeValue(component);
			}
		}
	}
}
