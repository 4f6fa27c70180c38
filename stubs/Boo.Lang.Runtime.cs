// Stand-in for the Boo runtime, which is not served here: the one method that the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// UnityScript's + of a string and any value: the value's text is appended.
		/// </summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
