using System.Reflection;

internal static partial class EmbeddedAssemblyResolver
{
	private sealed partial class AssemblyEntry
	{
		// Loads the assembly the entry names once, on first use.
		internal Assembly GetAssembly()
		{
			if (_assembly == null)
			{
				lock (this)
				{
					if (_assembly == null) _assembly = _Load(_loc);
				}
			}
			return _assembly;
		}
	}
}
