namespace SoulGame
{
    /// <summary>
    /// One action of the hero, from an action_info row: up to three animations, their fade and loop,
    /// a lobby sound (0 = none) and the actor state that plays it. actionType ("text", "song", "story")
    /// and textSpeak (text or audio URL) are filled in from the server's answer.
    /// </summary>
    public class Action
    {
        public int actionID;
        public string actionType;
        public string textSpeak;
        public string[] animationNames;
        public float fadeTime;
        public bool isLoop;
        public int soundID;
        public string actionState;
    }
}
