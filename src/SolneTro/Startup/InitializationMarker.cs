using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace SolneTro.Startup
{
	internal partial class InitializationMarker
	{
		/// <summary>
		/// Nothing here sets or reads this flag; Initialize has an empty body.
		/// </summary>
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InitializationMarker()
		{
			// The constructor passes the new instance to prftSLGXai6GR8UwhPK9 before returning.
			prftSLGXai6GR8UwhPK9(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static InitializationMarker()
		{
		}
	}
}
