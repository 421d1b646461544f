// Stand-in for Umeng (Umeng game analytics SDK): GA, level events written to the log.
namespace Umeng
{
    public class GA : Analytics
    {
        public static void StartLevel(string level) => Write("StartLevel", level);

        public static void FinishLevel(string level) => Write("FinishLevel", level);
    }
}
