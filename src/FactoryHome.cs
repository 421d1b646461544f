/// <summary>
/// Turns a numeric chapter id into a new chapter object for one of three chapter sets. CreateHome,
/// CreateRed and CreateHareTortoise each cast the int to their own enum and switch over eleven
/// cases, building a fresh instance whenever a case matches. All three write into one static field,
/// mHomeChapter, and return it, so that field holds whichever chapter any of them built last.
/// </summary>
public class FactoryHome
{
    /// <summary>
    /// Shared by all three factory methods and never cleared, so it keeps the last chapter built
    /// until a later matching call replaces it.
    /// </summary>
    static HomeChapter mHomeChapter;
    
    public static HomeChapter CreateHome(int chapterId)
    {
        // The cast is not range-checked. An id that matches no case skips every branch and returns
        // the previous contents of mHomeChapter, or null if no chapter has been built yet.
        switch ((enHomeChapter)chapterId)
        {
            case enHomeChapter.Chapter1:
                // Every matching case constructs a new instance, so calling twice with the same id
                // gives two separate objects.
                mHomeChapter = new HomeChapter1();
                break;

            case enHomeChapter.Chapter2:
                mHomeChapter = new HomeChapter2();
                break;

            case enHomeChapter.Chapter3:
                mHomeChapter = new HomeChapter3();
                break;

            case enHomeChapter.Chapter4:
                mHomeChapter = new HomeChapter4();
                break;

            case enHomeChapter.Chapter5:
                mHomeChapter = new HomeChapter5();
                break;

            case enHomeChapter.Chapter6:
                mHomeChapter = new HomeChapter6();
                break;

            case enHomeChapter.Chapter7:
                mHomeChapter = new HomeChapter7();
                break;

            case enHomeChapter.Chapter8:
                mHomeChapter = new HomeChapter8();
                break;

            case enHomeChapter.Chapter9:
                mHomeChapter = new HomeChapter9();
                break;

            case enHomeChapter.Chapter10:
                mHomeChapter = new HomeChapter10();
                break;


            case enHomeChapter.Chapter11:
                mHomeChapter = new HomeChpater11();
                break;

        }
        // Returns the shared field rather than a local, so the result may come from an earlier
        // call.
        return mHomeChapter;
    }
    public static HomeChapter CreateRed(int chapterId)
    {
        // Same pattern as CreateHome, but reads the id through enRedChapter. Because the field is
        // shared, CreateRed with an unmatched id after CreateHome built a HomeChapter3 returns
        // that HomeChapter3.
        switch ((enRedChapter)chapterId)
        {
            case enRedChapter.Chapter1:
                mHomeChapter = new RedChapter1();
                break;

            case enRedChapter.Chapter2:
                mHomeChapter = new RedChapter2();
                break;

            case enRedChapter.Chapter3:
                mHomeChapter = new RedChapter3();
                break;

            case enRedChapter.Chapter4:
                mHomeChapter = new RedChapter4();
                break;

            case enRedChapter.Chapter5:
                mHomeChapter = new RedChapter5();
                break;

            case enRedChapter.Chapter6:
                mHomeChapter = new RedChapter6();
                break;

            case enRedChapter.Chapter7:
                mHomeChapter = new RedChapter7();
                break;

            case enRedChapter.Chapter8:
                mHomeChapter = new RedChapter8();
                break;

            case enRedChapter.Chapter9:
                mHomeChapter = new RedChapter9();
                break;

            case enRedChapter.Chapter10:
                mHomeChapter = new RedChapter10();
                break;


            case enRedChapter.Chapter11:
                mHomeChapter = new RedChpater11();
                break;

        }
        // Whatever is returned here is also what the other two factories return on an unmatched
        // id.
        return mHomeChapter;
    }
    public static HomeChapter CreateHareTortoise(int chapterID)
    {
        // Same pattern again, reading the id through enHareTortoiseChapter and building the
        // HareTortoise chapter classes.
        switch ((enHareTortoiseChapter)chapterID)
        {
            case enHareTortoiseChapter.Chapter1:
                mHomeChapter = new HareTortoiseChapter1();
                break;
            case enHareTortoiseChapter.Chapter2:
                mHomeChapter = new HareTortoiseChapter2();
                break;
            case enHareTortoiseChapter.Chapter3:
                mHomeChapter = new HareTortoiseChapter3();
                break;
            case enHareTortoiseChapter.Chapter4:
                mHomeChapter = new HareTortoiseChapter4();
                break;
            case enHareTortoiseChapter.Chapter5:
                mHomeChapter = new HareTortoiseChapter5();
                break;
            case enHareTortoiseChapter.Chapter6:
                mHomeChapter = new HareTortoiseChapter6();
                break;
            case enHareTortoiseChapter.Chapter7:
                mHomeChapter = new HareTortoiseChapter7();
                break;
            case enHareTortoiseChapter.Chapter8:
                mHomeChapter = new HareTortoiseChapter8();
                break;
            case enHareTortoiseChapter.Chapter9:
                mHomeChapter = new HareTortoiseChapter9();
                break;
            case enHareTortoiseChapter.Chapter10:
                mHomeChapter = new HareTortoiseChapter10();
                break;
            case enHareTortoiseChapter.Chapter11:
                mHomeChapter = new HareTortoiseChpater11();
                break;
        }
        // On an unmatched id this may return a chapter from another set, or null.
        return mHomeChapter;
    }
}
