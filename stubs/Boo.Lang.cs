// Stand-in for the Boo runtime (Boo.Lang): Hash is a Hashtable.
namespace Boo.Lang
{
    public class Hash : System.Collections.Hashtable { }
}
