/*
 * Rebuilds a value from a length-prefixed type name followed by its payload. An empty name gives
 * null, an enum reads a 64-bit integer, and a list reads an item count and then each item
 * recursively. Any other type throws NotSupportedException.
 */
using System;
using System.Collections;
using System.IO;

namespace ACCESS.Serialization
{
	/// <summary>
	/// Reads back what GObjectWriter2 wrote.
	/// </summary>
	public class GObjectReader2 : IDisposable
	{
		private BinaryReader reader;

		public GObjectReader2(byte[] data)
		{
			reader = new BinaryReader(new MemoryStream(data));
		}

		public object ReadObject2()
		{
			string typeName = reader.ReadString();
			if (typeName.Length == 0)
				return null;
			// Passing true makes a name that does not resolve throw rather than give null.
			Type type = Type.GetType(typeName, true);
			if (type.IsEnum)
				return Enum.ToObject(type, reader.ReadInt64());
			if (typeof(IList).IsAssignableFrom(type))
			{
				IList list = (IList)Activator.CreateInstance(type);
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
					list.Add(ReadObject2());
				return list;
			}
			throw new NotSupportedException(type.FullName);
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}
