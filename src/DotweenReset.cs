/*
 * Starts one of four endless DOTween path animations on this object, chosen by the integer passed
 * to OnComplete. Each case first snaps the object to a fixed start point. It then moves the object
 * through a fixed waypoint list over a set number of seconds, turning it along the path. The tween
 * restarts from the beginning after every pass.
 */
using DG.Tweening;
using UnityEngine;

public class DotweenReset : MonoBehaviour
{

    /// <summary>
    /// One tween handle per case, 0 through 3, holding the tween that the case starts.
    /// </summary>
    Tween t;
    Tween huaT;
    Tween tweenX;
    Tween tweenC;
    Vector3 postion0 = new Vector3(6.24f, 3.8f, 2.72f);
    /// <summary>
    /// Five points for case 0. The first point equals postion0, so the path begins exactly where
    /// the object is placed.
    /// </summary>
    Vector3[] waypoints = new Vector3[] { new Vector3(6.24f, 3.8f, 2.72f), new Vector3(2.81f, 4.37f, 2.72f), new Vector3(-0.54f, 4.37f, 2.72f), new Vector3(-3.69f, 4.1f, 2.66f), new Vector3(-6.16f, 3.49f, 2.66f) };

    Vector3 position1 = new Vector3(6.77f, 0.72f, -4.42f);

    Vector3[] waypointsH = new Vector3[] { new Vector3(6.77f, 0.72f, -4.42f), new Vector3(4.68f, 1.14f, -4.42f), new Vector3(2.67f, 1.53f, -4.42f),
            new Vector3(0.56f, 1.66f, -4.42f),
            new Vector3 (-2.39f, 1.54f, -4.42f),
            new Vector3(-6.557f, 0.66f, -4.42f)
    };
    Vector3 position2 = new Vector3(6.56f, 0.96f, -4.17f);


    Vector3[] waypointsX = new Vector3[] { new Vector3(6.56f, 0.96f, -4.17f),
                                            new Vector3 (3.96f, 1.57f, -4.17f),
                                            new Vector3(1.21f, 1.85f, -4.17f),
                                            new Vector3(-1.25f, 1.87f, -4.17f),
                                            new Vector3(-3.38f, 1.66f, -4.17f),
                                            new Vector3(-5.09f, 1.18f, -4.17f)
};


    Vector3 position3 = new Vector3(7.53f, 0.53f, -4.05f);
    /// <summary>
    /// Seventeen points for case 3, all at z = -4.05, running from x = 6.28 down to x = -6.58.
    /// </summary>
    Vector3[] waypointsC = new Vector3[]{

        new Vector3(6.28f, 0.75f, -4.05f),
new Vector3(5.62f, 0.92f, -4.05f),
new Vector3(4.92f, 1.09f, -4.05f),
new Vector3(4.00f, 1.25f, -4.05f),
new Vector3 (3.16f, 1.43f, -4.05f),
new Vector3(2.32f, 1.52f, -4.05f),
new Vector3 (1.69f, 1.59f, -4.05f),
new Vector3(1.06f, 1.62f, -4.05f),
new Vector3(0.60f, 1.62f, -4.05f),
new Vector3 (0.03f, 1.62f, -4.05f),
new Vector3(-0.88f, 1.62f, -4.05f),
new Vector3 (-1.94f, 1.51f, -4.05f ),
new Vector3( -3.15f, 1.34f, -4.05f),
new Vector3(-4.20f, 1.08f, -4.05f),
new Vector3 (-5.33f, 0.71f, -4.05f),
 new Vector3(-6.01f, 0.42f, -4.05f),
 new Vector3( -6.58f, 0.11f, -4.05f)};

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnComplete(int num)
    {
        switch (num)
        {


            case 0:
                gameObject.transform.position = postion0;

                // CatmullRom smooths the path through the points over 5 seconds, with path
                // resolution 10. SetLookAt(0.001f) keeps the object facing a point just ahead on
                // the path.
                t = gameObject.transform.DOPath(waypoints, 5f, PathType.CatmullRom, PathMode.Sidescroller2D, 10).SetLookAt(0.001f);
                // A loop count of -1 repeats forever. Restart jumps back to the first point each
                // cycle instead of reversing.
                t.SetLoops(-1, LoopType.Restart);
                break;
            case 1:
                gameObject.transform.position = position1;

                huaT = gameObject.transform.DOPath(waypointsH, 6f, PathType.CatmullRom, PathMode.Sidescroller2D, 10).SetLookAt(0.001f);
                huaT.SetLoops(-1, LoopType.Restart);
                break;
            case 2:
                gameObject.transform.position = position2;
                // Case 2 alone uses a Linear path, so the object moves in straight segments
                // between its six points.
                tweenX = gameObject.transform.DOPath(waypointsX, 5.0f, PathType.Linear, PathMode.Sidescroller2D, 10).SetLookAt(0.001f);
                tweenX.SetLoops(-1, LoopType.Restart);
                break;
            case 3:
                gameObject.transform.position = position3;
                tweenC = gameObject.transform.DOPath(waypointsC, 5.6f, PathType.CatmullRom, PathMode.Sidescroller2D, 10).SetLookAt(0.001f);
                tweenC.SetLoops(-1, LoopType.Restart);
                break;
            // Case 4 and any other value start no tween and leave the object where it is.
            case 4:

                break;
            default:
                break;
        }
    }

}
