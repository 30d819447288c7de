/// <summary>
/// 点击商店之后
/// </summary>
public enum EIAPAction
{
    Nothing = 0,        //无
    RebornPackage = 1,  //重生
    ShieldPackage = 2,  //护盾
    ChocolatePackage = 3, //巧克力
    SmallDiamond = 4,   //钻石
    BigDiamond = 5,     //大钻石
    SuperDiamond = 6,   //超大钻石
    FullLevel = 7,      //解锁
 
    GGPackage = 8,
    MonkeyPackage = 9,
    PetPackage = 10,
    SuperManPackage = 11,
    FeiFeiPackage = 12,
    StupidPackage = 13,
    TeacherPackage = 14,

    NewPackage = 15,    //新手礼包
    LimitTimePackage = 16, //限时礼包

    //WeiXin
    WeiXinPacageFirst = 20,
    WeiXinPacageSecond = 21,
    WeiXinPacageThird = 22,
    WeiXinPacageFourth = 23,
}
