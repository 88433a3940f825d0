/*
 * Answers ResourceResolve requests that come from this assembly by looking the resource name up in
 * a map and loading the assembly recorded for it. Register hooks Interpose into the current
 * AppDomain, and Interpose filters requests before passing the name to Resolve. Resolve builds the
 * map lazily, once, through _Populate, then looks the name up and asks the matching entry for its
 * assembly. A thread-static flag makes requests raised on the same thread during that work return
 * null instead of re-entering the resolver.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using BrimeTra.Licensing;

internal static partial class EmbeddedAssemblyResolver
{
	private static readonly Assembly _queryingAssembly;
	/// <summary>
	/// Stays null until _Populate publishes a fully built map; volatile so other threads reading it
	/// see the finished dictionary.
	/// </summary>
	private static volatile Dictionary<string, AssemblyEntry> _retrievalMap;

	[ThreadStatic]
	private static bool _resolving;

	static EmbeddedAssemblyResolver()
	{
		_queryingAssembly = typeof(EmbeddedAssemblyResolver).Assembly;
	}

	internal static void Register()
	{
		AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(Interpose);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Assembly Interpose(object sender, ResolveEventArgs e)
	{
		// Requests from other assemblies are ignored first, so the guard and the map are only
		// touched for this assembly's own lookups.
		if ((object)e.RequestingAssembly != (object)_queryingAssembly)
		{
			return null;
		}
		else if (_resolving)
		{
			return null;
		}
		else
		{
			return Resolve(e.Name);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Assembly Resolve(string res)
	{
		Assembly result;
		// Set before the map is built so nested ResourceResolve events on this thread return null;
		// the finally clears it even when loading throws.
		_resolving = true;

		try
		{
			_Populate();
			if (!_retrievalMap.TryGetValue(res, out var data))
			{
				result = null;
			}
			else
			{
				result = data.GetAssembly();
			}
		}
		finally
		{
			_resolving = false;
		}

		return result;
	}

	private static void _Populate()
	{
		// Double-checked locking on the assembly object: the unlocked check skips the lock once
		// built, and the locked check stops two threads building the map.
		if (_retrievalMap == null)
		{
			var _lock = _queryingAssembly;
			lock (_lock)
			{
				if (_retrievalMap == null)
				{
					string data = StringDecryptor.GetString(-1958937613);
					// Records are separated by ':' and fields by '|': the first field is the load
					// location and the rest are resource names, so "A|x|y" maps both x and y to
					// one entry for A; a name repeated anywhere makes Add throw.
					var subdata = data.Split(':');
					var retrievalMap = new Dictionary<string, AssemblyEntry>(16, StringComparer.Ordinal);

					int i, len;
					for (i = 0, len = subdata.Length; i != len; i++)
					{
						var recDatas = subdata[i].Split('|');
						var recData = new AssemblyEntry(recDatas[0]);
						int j, len2;
						for (j = 1, len2 = recDatas.Length; j != len2; j++)
						{
							var recResku = recDatas[j];
							retrievalMap.Add(recResku, recData);
						}
					}

					_retrievalMap = retrievalMap;
				}
			}
		}
	}

	private sealed partial class AssemblyEntry
	{
		private readonly string _loc;

		private volatile Assembly _assembly;

		internal AssemblyEntry(string a)
		{
			_loc = a;
		}

		/// <summary>
		/// Tries AssemblyLoader.ResolveAssembly first and falls back to Assembly.Load with the same
		/// string only when that returns null.
		/// </summary>
		private static Assembly _Load(string a)
		{
			var assembly = AssemblyLoader.ResolveAssembly(a);
			if (assembly == null)
			{
				assembly = Assembly.Load(a);
			}

			return assembly;
		}
	}
}
