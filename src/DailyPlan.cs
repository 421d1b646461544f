/// <summary>
/// 小红帽第一章的一日作息。
/// </summary>
public enum DailyPlan
{
    /// <summary>
    /// The implicit values follow this order, from GetUp at 0 to Sleep at 10.
    /// </summary>
    GetUp,
    Breakfast,
    TakeClass,
    Lunch,
    MiddayRest,
    AfternoonTea,
    OutdoorActivity,
    AfterSchool,
    Dinner,
    ReadBook,
    Sleep,
}
