using System;
using System.Data.SQLite;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace SolneTro.Metadata
{
	internal partial class ModuleTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// Throws if the token is not a valid type token in the cached module.
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			// Throws if the token is not a valid field token in the cached module.
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModuleTokenResolver()
		{
			ans(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ModuleTokenResolver()
		{
			// The static constructor caches the handle of the first module of this class's own
			// assembly, so every token given to the resolve methods must belong to that module.
			object[] modules = (object[])GetModules(GetTypeFromHandle(typeof(ModuleTokenResolver).TypeHandle).Assembly);
			moduleHandle = GetModuleHandle(modules[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModules(object e)
		{
			return ((Assembly)e).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object e)
		{
			return ((Module)e).ModuleHandle;
		}

		internal static ModuleHandle moduleHandle;
	}
}
