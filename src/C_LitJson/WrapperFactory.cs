/*
 * Factory delegate that takes no arguments and returns an IJsonWrapper.
 */
namespace C_LitJson
{
    public delegate IJsonWrapper WrapperFactory();
}
