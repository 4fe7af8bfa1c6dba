/*
 * A DescriptionAttribute whose text is looked up from a resource type by key each time Description
 * is read, using the current UI culture.
 */
using System;
using System.Resources;

namespace AlarmConfiguration.Extensions
{
	public class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		private readonly string _resourceKey;
		private readonly ResourceManager _resource;

		public LocalizedDescriptionAttribute(string resourceKey, Type resourceType)
		{
			_resource = new ResourceManager(resourceType);
			_resourceKey = resourceKey;
		}

		public override string Description
		{
			get
			{
				string displayName = _resource.GetString(_resourceKey);
				// A missing or empty entry shows the key in double brackets; for example, key
				// "Zone" gives "[[Zone]]".
				return string.IsNullOrEmpty(displayName) ? string.Format("[[{0}]]", _resourceKey) : displayName;
			}
		}
	}
}
