/// <summary>
/// Toy props available to the avatar.
/// </summary>
public enum Prop
{
    HuaTong,//滑梯
    PiQiu,//皮球
    BiTiPao,//吹泡泡
    FangDaJing,//放大镜
    FengTiao,//风筝
    HuoJian,//火箭
    MoFaBang,//魔法棒
    QiCaiHua,//七彩花
    ShouYinJi,//收音机
}
