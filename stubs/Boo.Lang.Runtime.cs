// Stand-in for Boo's runtime, which no registry serves: only the call that the scripts make.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
