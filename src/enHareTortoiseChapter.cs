/// <summary>
/// Eleven chapter values numbered 1 to 11; 0 is not a member.
/// </summary>
public enum enHareTortoiseChapter
{
    Chapter1 = 1,
    Chapter2,
    Chapter3,
    Chapter4,
    Chapter5,
    Chapter6,
    Chapter7,
    Chapter8,
    Chapter9,
    Chapter10,
    Chapter11,
}
