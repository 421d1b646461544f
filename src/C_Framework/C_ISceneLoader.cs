/*
 * Scene loader that reports its progress and can activate the loaded scene on request.
 */
namespace C_Framework
{
    public interface C_ISceneLoader : C_ILoader
    {
        float GetProgress();
        void ActivationScene();
    }
}
