using UnityEngine;


namespace EnumDataDef
{
    /// <summary>
    /// States are numbered contiguously from 0 to 26, and Normal is the default 0. Appending new
    /// states keeps the existing numbers unchanged.
    /// </summary>
    public enum AnimState
    {
        /// <summary>
        /// 普通，最初始的状态
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 下降第一阶段
        /// </summary>
        Drop1 = 1,
        /// <summary>
        /// 下降第二阶段
        /// </summary>
        Drop2 = 2,
        /// <summary>
        /// 重生
        /// </summary>
        Born = 3,
        /// <summary>
        /// 重生结束
        /// </summary>
        BornOver = 4,
        /// <summary>
        ///  冲刺状态
        /// </summary>
        Dash = 5,
        /// <summary>
        /// 飞天乱舞
        /// </summary>
        FlyDrop = 6,
        /// <summary>
        /// 护盾碰撞
        /// </summary>
        ShieldProp = 7,
        /// <summary>
        /// 变大
        /// </summary>
        Bigger = 8,
        /// <summary>
        /// 超级状态，也是上面变大状态的结束
        /// </summary>
        AnimOver = 9,
        /// <summary>
        /// 吸铁石
        /// </summary>
        Magnet = 10,
        /// <summary>
        /// 火焰
        /// </summary>
        Shield = 11,
        /// <summary>
        /// 魔法棒
        /// </summary>
        MagicWand = 12,
        /// <summary>
        /// 充气蛋糕变排球
        /// </summary>
        Conversion = 13,
        SkillState = 14,
        Jump = 15,
        /// <summary>
        /// 攻击
        /// </summary>
        Attack = 16,
        /// <summary>
        /// 受击
        /// </summary>
        Behit = 17,
        /// <summary>
        /// 胜利
        /// </summary>
        Win = 18,
        /// <summary>
        /// 顶部碰撞
        /// </summary>
        Peak1 = 19,
        /// <summary>
        /// 底部碰撞
        /// </summary>
        Peak2 = 20,
        
        /// <summary>
        /// 第一个拳头
        /// </summary>
        Attack1 = 21,
        /// <summary>
        /// 第二个拳头
        /// </summary>
        Attack2 = 22,
        /// <summary>
        /// 第三个拳头
        /// </summary>
        Attack3 = 23,
        /// <summary>
        /// 第一个拳头回调
        /// </summary>
        Attack1Back = 24,
        /// <summary>
        /// 第二个拳头回调
        /// </summary>
        Attack2Back = 25,
        /// <summary>
        /// 第三个拳头回调
        /// </summary>
        Attack3Back = 26
    }

    // 角色的各大道具
    public enum PropDataName
    {
        /// <summary>
        /// Ids are sparse: gaps such as 10004 and 10006 to 10008 are not members. Casting an
        /// arbitrary int can yield an unnamed value.
        /// </summary>
        GoldStar = 10001,
        SilverStar = 10002,
        BronzeStar = 10003,
        HeartInGame = 10005,
        OwnMagnet = 10009,
        Lock = 10018,
        Gold = 10027,
        Diamond = 10029,
        OwnEnergy = 10040, //自己的体力
        OwnGold = 10041, // 自己的游戏币
        OwnDiamond = 10042, // 自己拥有的钻石
        OwnReborn = 10043, // 自己的重生道具
        OwnShield = 10044, // 自己的盾道具
        RealMoney = 10045, // 点券
        OwnTotem = 10046, // 图腾
        SmallDiamond = 11011, // 小钻石
        BigDiamond = 11012, //大钻石
        SuperDiamond = 11013, // 超大钻石
        /// <summary>
        /// These package ids share names with EIAPAction but not numbers. Teacher comes before
        /// Stupid here, while EIAPAction has the reverse order, so convert by name, never by
        /// casting.
        /// </summary>
        GGPackage = 11014, // GG礼包
        MonkeyPackage = 11015,  // 猴子礼包
        PetPackage = 11016, // 综合宠物包
        SuperManPackage = 11017, // 超人礼包
        FeiFeiPackage = 11019, // 菲菲礼包
        TeacherPackage = 11020, // 老师礼包
        StupidPackage = 11021, // 傻柱子礼包
        Bill10 = 11031,
        Bill30 = 11032,
        Bill50 = 11033,
        Bill100 = 11034,
        /// <summary>
        /// The owned food items use a separate 54001 to 54004 range.
        /// </summary>
        OwnCarrot = 54001, // 自己的胡萝卜
        OwnDonuts = 54002, // 自己的甜甜圈
        OwnCake = 54003, // 自己的多层蛋糕
        OwnChocolate = 54004, // 自己的松露巧克力
    }

    /// <summary>
    /// 在线活动的枚举
    /// </summary>
    public enum OnlineActivity
    {
        /// <summary>
        /// No explicit values are given, so entries number 0 to 4 in declaration order. Inserting
        /// an entry renumbers every entry after it.
        /// </summary>
        OnlineDay, //连续登陆
        RoundZhuanPan, //转盘活动
        CubeZhuanPan, //九宫格转盘活动
        Exchange, // 神秘道具兑换
        OnlineTime, // 在线时长赠送活动
    }

    /// <summary>
    /// 商品页
    /// </summary>
    public enum ShopPage
    {
        /// <summary>
        /// Pages start at 1, so 0 is not a page.
        /// </summary>
        Physic = 1,
        Gold = 2,
        Diamond = 3,
        Gift = 4,
        WeiXin = 5,
    }

    /// <summary>
    /// 声音类型
    /// </summary>
    public enum AudioType
    {
        Sound,
        BgMusic,
    }

    /// <summary>
    /// 提示框类型
    /// </summary>
    public enum TipType
    {
        Confirm,
        ConfirmCancle,
        Activity,
    }

    /// <summary>
    /// 道具消息的子类型
    /// </summary>
    public enum GameOtherInfo
    {
        ModeBarInfo,
        RoleAppear,
    }

    /// <summary>
    /// 无尽模式任务类型
    /// </summary>
    public enum EndlessTaskType
    {
        SprintCnt,
    }

    /// <summary>
    /// 界面类型
    /// </summary>
    public enum EUI_TYPE
    {
        Normal,
        PopUp,
    }
}

/// <summary>
/// Boss逻辑类型
/// </summary>
public enum EBossLogicType
{
    Normal,
    Dead,
}

/// <summary>
/// Boss动画状态
/// </summary>
public enum EMonsterState
{
    Stand,
    Run,
    Attack,
    Taunt,
    Dead,
}

/// <summary>
/// Boss突刺状态
/// </summary>
public enum EStabState
{
    None,
    Attack,
    End,
}

/// <summary>
/// 游戏状态
/// </summary>
public enum EGameState
{
    GSMain,
    GSEndless,
    GSBattleSpace,
}

/// <summary>
/// 角色按钮的模式：升级，使用，购买
/// </summary>
public enum UIButtonDotMode
{
    Stronger,
    Using,
    Get,
}

/// <summary>
/// 任务按钮状态：前往，领取，已完成
/// </summary>
public enum BtnState
{
    Go,
    Get,
    Done,
}
