/// <summary>
/// Explicit values; the animation states start at 101.
/// </summary>
public enum MovementState
{
    /// <summary>
    /// Ear, Hand, Pocket and Leg also serve as the player node names that UI_NewbieGuide looks up.
    /// </summary>
    Idle = 0,
    Welcome = 1,
    Talk = 2,
    Listen = 3,
    Happy = 4,
    Sad1 = 5,
    Sad2 = 6,
    Walk = 7,
    What = 8,
    Rest = 9,
    Sleep = 10,
    Pocket = 11,
    Mouth = 12,
    Hand = 13,
    Leg = 14,
    Ear = 15,
    OpenMouth = 16,
    Radio = 17,
    Recognition = 18,
    A_Animation = 101,
    FlyInAnimation = 102,
    C_Animation = 103,
    D_Animation = 104,
    E_Animation = 105,
    /// <summary>
    /// The value 200 lies outside both the 0–18 block and the 101–105 block.
    /// </summary>
    AnimationPiayByVoice = 200,
}
