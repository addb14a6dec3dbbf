/*
 * Wraps any object so a PropertyGrid shows its public fields as read-only properties.
 * GetProperties makes one Field descriptor per public field. GetPropertyOwner returns the wrapper,
 * so the grid passes it as the component to Field.GetValue, which reads the wrapped record. A
 * value that is neither primitive nor a string is wrapped again and given an
 * ExpandableObjectConverter, so nested records expand level by level; null stays null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace IxneLia.SharedCodeUI.Util
{
	/// <summary>
	/// A service record for a PropertyGrid: the service types hold public fields, which a
	/// PropertyGrid does not show; here they are read-only properties, and records inside
	/// the record expand.
	/// </summary>
	internal class FieldsDescriptor : CustomTypeDescriptor
	{
		private object record;

		public FieldsDescriptor(object record)
		{
			this.record = record;
		}

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			ArrayList fields = new ArrayList();
			foreach (FieldInfo fi in record.GetType().GetFields())
				fields.Add(new Field(fi));
			// The attribute filter is ignored; every public field is listed.
			return new PropertyDescriptorCollection((PropertyDescriptor[])fields.ToArray(typeof(PropertyDescriptor)));
		}

		public override PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public override object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		/// <summary>
		/// The type name is the collapsed text a nested record shows before it is expanded.
		/// </summary>
		public override string ToString()
		{
			return record.GetType().Name;
		}

		private class Field : PropertyDescriptor
		{
			private FieldInfo fi;

			public Field(FieldInfo fi) : base(fi.Name, null)
			{
				this.fi = fi;
			}

			private bool Plain
			{
				// decimal, DateTime and enums are not primitive, so they too are wrapped and shown
				// as expandable records of their public fields.
				get { return fi.FieldType.IsPrimitive || fi.FieldType == typeof(string); }
			}

			public override object GetValue(object component)
			{
				object value = fi.GetValue(((FieldsDescriptor)component).record);
				// Each read builds a new wrapper around the current field value.
				return value == null || Plain ? value : new FieldsDescriptor(value);
			}

			public override TypeConverter Converter
			{
				get { return Plain ? base.Converter : new ExpandableObjectConverter(); }
			}

			public override bool IsReadOnly { get { return true; } }
			public override Type ComponentType { get { return typeof(FieldsDescriptor); } }
			public override Type PropertyType { get { return Plain ? fi.FieldType : typeof(FieldsDescriptor); } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			/// <summary>
			/// Edits are discarded, which matches IsReadOnly.
			/// </summary>
			public override void SetValue(object component, object value) { }
			public override bool ShouldSerializeValue(object component) { return false; }
		}
	}
}
