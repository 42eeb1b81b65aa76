/*
 * Resolves metadata tokens to runtime type and field handles within the first module of this
 * class's assembly. The static constructor runs before any static member is used, so moduleHandle
 * is filled in first: it takes this class's Type, then its Assembly, then the module array, and
 * keeps the element at index 0. The small helpers wrap Type, Assembly and Module calls behind
 * object parameters, and AlwaysTrue and AlwaysFalse return fixed constants.
 */
using System;

namespace TokenResolution
{
	internal partial class MetadataTokenResolver
	{
		/// <summary>
		/// Set once by the static constructor, and every token lookup reads it.
		/// </summary>
		internal static System.ModuleHandle moduleHandle;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// The token is looked up only in moduleHandle's metadata, not in whatever module it
			// came from.
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
			InitializeInstance(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MetadataTokenResolver()
		{
			// Index 0 is the assembly's first module, and a single-module assembly has only that
			// one.
			moduleHandle = GetModuleHandle(((object[])GetModules(GetTypeFromHandle(typeof(MetadataTokenResolver).TypeHandle).Assembly))[0]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetModules(object assembly)
		{
			return ((System.Reflection.Assembly)assembly).GetModules();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.ModuleHandle GetModuleHandle(object module)
		{
			return ((System.Reflection.Module)module).ModuleHandle;
		}
	}
}
