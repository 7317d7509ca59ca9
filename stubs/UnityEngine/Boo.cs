// Stand-in for the Unity engine's Boo.Lang namespace, which Pool.cs imports and uses nothing of.
namespace Boo.Lang
{
	public static class Builtins
	{
	}
}
