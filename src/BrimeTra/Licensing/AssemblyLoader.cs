using System;
using System.Reflection;

namespace BrimeTra.Licensing
{
	internal static class AssemblyLoader
	{
		// The assembly of that name (full or simple) already loaded in the application domain, or null.
		internal static Assembly ResolveAssembly(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.FullName == name || assembly.GetName().Name == name) return assembly;
			}
			return null;
		}
	}
}
