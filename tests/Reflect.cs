using System.Linq;
using System.Reflection;

// The tests reach the program's private handlers and fields by name: the program joins them through its Designer
// wiring, which a test cannot click.
internal static class Reflect
{
    /// <summary>
    /// Static as well as instance members, public and private, so any handler or field is found
    /// whatever its modifiers.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    // the method of that name and arity whose parameters take the arguments (null takes any)
    public static object Call(object target, string name, params object[] args)
    {
        // First throws when no method fits; a by-ref parameter is matched by its element type, and
        // among overloads that fit, whichever GetMethods lists first is called.
        return target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length
            && m.GetParameters().Select((p, i) => args[i] == null
                || (p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType).IsInstanceOfType(args[i])).All(ok => ok))
            .Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        // A wrong name gives a null FieldInfo and so a NullReferenceException.
        return (T)target.GetType().GetField(name, Any).GetValue(target);
    }
}
