// Stand-in for the phone's native (Android) side: the hidden object that hands the phone's queued messages to the game
// on the frames they are due (the phone's answers reach Unity between frames).
using UnityEngine;

namespace PhoneStandIn
{
    public class PhoneDeliverer : MonoBehaviour
    {
        void Update()
        {
            Phone.Deliver();
        }
    }
}
