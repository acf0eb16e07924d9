// Stand-in for the Boo runtime: the one call that the conversion from UnityScript left in src/.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce (object value, System.Type type)
		{
			return System.Convert.ChangeType(value, type);
		}
	}
}
