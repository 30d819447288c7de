/// <summary>
/// 技能统一接口
/// </summary>
public interface SkillInterface {
    //初始化
    void Init(int id);
    //执行
    void DoSkill(string effectName = null);
    //结束
    void EndSkill();
    //技能id获取
    int GetID();
}
