/*
 * Delegates that convert an input value during import; the untyped form is internal and the typed
 * form is public.
 */
namespace C_LitJson
{
    internal delegate object ImporterFunc(object input);
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
}
