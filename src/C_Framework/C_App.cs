namespace C_Framework
{
    /// <summary>
    /// App-wide frame callbacks, and the host of every C_Timer coroutine. The callbacks are plain
    /// fields, so a handler can remove itself while it runs; it is then skipped from the next call on.
    /// </summary>
    public class C_App : C_MonoSingleton<C_App>
    {
        public delegate void LifeCircleCallback();

        public LifeCircleCallback onUpdate;
        public LifeCircleCallback onFixedUpdate;
        public LifeCircleCallback onLatedUpdate;
        public LifeCircleCallback onGUI;
        public LifeCircleCallback onDestroy;
        public LifeCircleCallback onApplicationQuit;

        private void Update()
        {
            if (onUpdate != null)
                onUpdate();
        }

        private void FixedUpdate()
        {
            if (onFixedUpdate != null)
                onFixedUpdate();
        }

        private void LateUpdate()
        {
            if (onLatedUpdate != null)
                onLatedUpdate();
        }

        private void OnGUI()
        {
            if (onGUI != null)
                onGUI();
        }

        public override void OnDestroy()
        {
            if (onDestroy != null)
                onDestroy();
            base.OnDestroy();
        }

        private void OnApplicationQuit()
        {
            if (onApplicationQuit != null)
                onApplicationQuit();
        }
    }
}
