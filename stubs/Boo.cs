// A stand-in for the Boo and UnityScript runtimes that Unity ships: only the members that the game calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool(object value) => value switch
		{
			null => false,
			bool b => b,
			System.IConvertible n when !(n is string) => n.ToDouble(null) != 0,
			_ => true,
		};
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value) => (int)value;
	}
}
