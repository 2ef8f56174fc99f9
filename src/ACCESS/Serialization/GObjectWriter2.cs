using System;
using System.Collections;
using System.IO;

namespace ACCESS.Serialization
{
	/// <summary>
	/// Writes an enum value or a list: the type name, then the value; a list writes its count and then
	/// each item the same way. GObjectReader2 reads it back.
	/// </summary>
	public class GObjectWriter2 : IDisposable
	{
		private MemoryStream stream = new MemoryStream();
		private BinaryWriter writer;

		public GObjectWriter2()
		{
			writer = new BinaryWriter(stream);
		}

		public void WriteObject2(object obj)
		{
			if (obj == null)
			{
				writer.Write(string.Empty);
				return;
			}
			Type type = obj.GetType();
			writer.Write(type.AssemblyQualifiedName);
			if (type.IsEnum)
				writer.Write(Convert.ToInt64(obj));
			else if (obj is IList)
			{
				IList list = (IList)obj;
				writer.Write(list.Count);
				foreach (object item in list)
					WriteObject2(item);
			}
			else
				throw new NotSupportedException(type.FullName);
		}

		public byte[] ToArray()
		{
			writer.Flush();
			return stream.ToArray();
		}

		public void Dispose()
		{
			writer.Dispose();
		}
	}
}
