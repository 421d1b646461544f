/*
 * Builds an actor from a numeric code; only code 1 is handled, creating a HeroCharactor kept in a
 * shared static field.
 */
using UnityEngine;

public class ActorFactory
{
    private static BaseActor mBaseCharactor;

    public ActorFactory()
    {

    }

    public static BaseActor CreateCharator(int value)
    {
        switch (value)
        {
            case 1:
                mBaseCharactor = new HeroCharactor();
                break;
        }
        return mBaseCharactor;
    }
}
