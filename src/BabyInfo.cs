using LitJson;

/// <summary>
/// 宝宝档案。sex: 1 男孩，2 女孩；birth 形如 yyyy-MM-dd。
/// </summary>
public class BabyInfo
{
    public string babyId;
    public string name;
    public string birth;
    public int sex;
    public string nameVoiceUrl;

    //请求体
    public string ToJson()
    {
        return JsonMapper.ToJson(this);
    }
}
