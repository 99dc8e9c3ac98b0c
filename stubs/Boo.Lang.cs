// Stand-in for the Boo runtime (Boo.Lang): Hash is a Hashtable; Boo.Lang.Runtime is named by level_lock_status.
namespace Boo.Lang
{
    public class Hash : System.Collections.Hashtable { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices { }
}
