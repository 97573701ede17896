using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace MemoryMapComponent
{
	// One shared-memory block holding a T, named after the class that declares T: a map over a file of that name
	// in the temp folder, which every process that opens the block shares (Mono keeps a named map private to its process).
	public abstract class SharedBlock<T> where T : struct
	{
		public static T data;
		private static readonly int size = Marshal.SizeOf(typeof(T));
		private static MemoryMappedFile map;
		private static MemoryMappedViewAccessor view;

		public static void openOrCreate()
		{
			if (map != null)
			{
				return;
			}
			FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), typeof(T).DeclaringType.Name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			if (stream.Length < size)
			{
				stream.SetLength(size);
			}
			map = MemoryMappedFile.CreateFromFile(stream, null, size, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, false);
		}

		public static void initialize()
		{
			if (view == null)
			{
				view = map.CreateViewAccessor(0, size);
			}
		}

		public static void read()
		{
			byte[] bytes = new byte[size];
			view.ReadArray(0, bytes, 0, size);
			GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			try
			{
				data = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
			}
			finally
			{
				handle.Free();
			}
		}

		// The simulator's side: puts data into the block.
		public static void write()
		{
			byte[] bytes = new byte[size];
			GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			try
			{
				Marshal.StructureToPtr(data, handle.AddrOfPinnedObject(), false);
			}
			finally
			{
				handle.Free();
			}
			view.WriteArray(0, bytes, 0, size);
			view.Flush();
		}
	}
}
