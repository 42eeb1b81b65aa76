/*
 * Initialize and the static constructor have empty bodies; the only work happens in the instance
 * constructor's single call.
 */
using System.Runtime.CompilerServices;
namespace RuntimeSupport
{
	internal partial class RuntimeGuard
	{
		private static bool initialized;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize() {}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeGuard()
		{
			Ca72DABb9jyBaEX1GC6(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeGuard()
		{
		}
	}
}
