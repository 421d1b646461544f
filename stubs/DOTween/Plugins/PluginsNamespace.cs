// Stand-in for DOTween (DG.Tweening.Plugins): the code imports the namespace but uses no type from it.
namespace DG.Tweening.Plugins
{
    internal static class PluginsNamespace { }
}
