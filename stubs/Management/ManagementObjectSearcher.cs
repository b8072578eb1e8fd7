// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException. Only the
// members the Smart Touch port list calls: "select * from Win32_PnPEntity" answers one device per
// serial port present here, named as Windows names a USB serial port, e.g. "USB Serial Port (COM7)".
// Mono opens a port named COM7 as the file COM7 in the working folder, so the ports present are the
// files (or links to a tty) named COM<n> there. Other classes have no objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class PropertyData
	{
		internal PropertyData(object value)
		{
			Value = value;
		}

		public object Value { get; }
	}

	public class PropertyDataCollection
	{
		private readonly Dictionary<string, object> values;

		internal PropertyDataCollection(Dictionary<string, object> values)
		{
			this.values = values;
		}

		public PropertyData this[string propertyName]
		{
			get
			{
				object value;
				if (!values.TryGetValue(propertyName, out value)) throw new ManagementException("Not found");
				return new PropertyData(value);
			}
		}
	}

	public class ManagementBaseObject
	{
		internal ManagementBaseObject(Dictionary<string, object> values)
		{
			Properties = new PropertyDataCollection(values);
		}

		public PropertyDataCollection Properties { get; }
	}

	public class ManagementObjectCollection
	{
		private readonly List<ManagementBaseObject> objects;

		internal ManagementObjectCollection(List<ManagementBaseObject> objects)
		{
			this.objects = objects;
		}

		public List<ManagementBaseObject>.Enumerator GetEnumerator() => objects.GetEnumerator();
	}

	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message)
		{
		}
	}

	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		public ManagementObjectCollection Get()
		{
			Match query = Regex.Match(queryString, @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
			if (!query.Success) throw new ManagementException("Invalid query");
			List<ManagementBaseObject> found = new List<ManagementBaseObject>();
			if (query.Groups[1].Value.Equals("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
			{
				IEnumerable<string> ports = Directory.GetFiles(Directory.GetCurrentDirectory())
					.Select(Path.GetFileName)
					.Where(n => Regex.IsMatch(n, "^COM[0-9]+$"))
					.OrderBy(n => int.Parse(n.Substring(3)));
				foreach (string port in ports)
				{
					found.Add(new ManagementBaseObject(new Dictionary<string, object> { { "Name", "USB Serial Port (" + port + ")" } }));
				}
			}
			return new ManagementObjectCollection(found);
		}

		public void Dispose()
		{
		}
	}
}
