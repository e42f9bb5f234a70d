using System;

namespace Shared.Tools.Globalize
{
	/// <summary>
	/// Names the resource keys of a property's display name, category and description, and the
	/// resource table that holds them. Read by GlobalizedObject.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class GlobalizedPropertyAttribute : Attribute
	{
		// private backup members
		private string name;
		private string category = String.Empty;
		private string description = String.Empty;
		private string table = String.Empty;

		// constructor, sets the key of the display name
		public GlobalizedPropertyAttribute(string name)
		{
			this.name = name;
		}

		// key of the display name
		public string Name
		{
			get { return name; }
		}

		// key of the category
		public string Category
		{
			get { return category; }
			set { category = value; }
		}

		// key of the description
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		// name of the resource table, e.g. "Shared.Tools.ListView.strings"
		public string Table
		{
			get { return table; }
			set { table = value; }
		}
	}
}
