/*
 * Holds the name of the common loading scene as a constant.
 */
namespace C_Framework
{
    public class C_LoadingScene
    {
        /// <summary>
        /// 加载场景
        /// </summary>
        public const string CommonLoadingScene = "CommonLoadingScene";
    }
}
