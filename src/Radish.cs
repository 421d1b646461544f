/*
 * Plain data holder for a carrot's growth stages, days, completion flags and daily eating count.
 * It has no behavior, so callers set and read every public field directly.
 */
using UnityEngine;

public class Radish {
    //生长的一个过程期数，每一期几天等信息
    public int processLevel;
    //生长的当前天数
    public int processTime;
    //生长完成需要的天数
    public int carrotGrowUpTime;
    //生长完成的提示语
    public string carrotGrowUpCompletedPrompt;
    //当期是否完成
    public bool currentCompleted;
    //萝卜是否完全生长完成
    public bool taskCompleted;
    //生长状态图片个数
    public int carrotGrowUpStateCount;
    //一天中吃萝卜的数量
    public int oneDayEatCarrotCount;
}
