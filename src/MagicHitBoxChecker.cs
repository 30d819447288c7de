/*
 * Projectile or skill hit box following the melee checker's flow. On each Item contact, it scales
 * attack by the skill's configured skillHurt, then hits the ObstacleBase on the collider or its
 * parent. The skill id comes from a SkillInterface or Bullet on the same object, and an id of 0
 * keeps the attack unchanged. After every found obstacle, whether or not it accepted the hit,
 * OnHitTarget lets subclasses react.
 */
using UnityEngine;

public class MagicHitBoxChecker : MonoBehaviour {
	int roleAtk ;
	int id;


	ObstacleBase item;
	int MaxSpaceTime = 6;
	int SpaceTime = 1;
	float HitBack = 8;

	public virtual void Init(int id)
	{
		roleAtk = GameData.Instance.Atk;
		this.id = id;
	}


	protected virtual void OnTriggerEnter (Collider col) {
		roleAtk=GameData.Instance.Atk;
		roleAtk = SetRoleAtkAdd (roleAtk);
		if (col.CompareTag ("Item")) {

			if ((item = col.transform.GetComponent<ObstacleBase> ()) != null) {
				if (item.BeAttack (roleAtk, HitBack)) {
					GameData.Instance.normalFsm.AttackEffect (SpaceTime, 4);//受击音效
				} else
					GameData.Instance.normalFsm.AttackEffect (MaxSpaceTime, 4);

				// Runs even when BeAttack rejects the hit.
				OnHitTarget();
			} else {

				if (col.transform.parent != null)
					if ((item = col.transform.parent.GetComponent<ObstacleBase> ()) != null) {
					if (item.BeAttack (roleAtk, HitBack)) {
						GameData.Instance.normalFsm.AttackEffect (SpaceTime, 4);//受击音效
					} else
						GameData.Instance.normalFsm.AttackEffect (MaxSpaceTime, 4);
					OnHitTarget();
				}
			}
		}
	}

	protected virtual void OnHitTarget()
	{}

	int SetRoleAtkAdd(int nowatk)
	{

		float mScale = 1;

		// id is reset and read again from this object's components on every hit, replacing the
		// value stored by Init.
		id = 0;

		if (this.transform.GetComponent<SkillInterface> () != null) {
			id = this.transform.GetComponent<SkillInterface> ().GetID ();
		} else if (this.transform.GetComponent<Bullet> () != null) {
			id = this.transform.GetComponent<Bullet> ().GetID ();
		}

		if (id == 0) {
			mScale = 1f;
		} else {
			// With Atk 100 and skillHurt 2.5, the hit deals 250; fractions are truncated by the
			// cast below.
			mScale = ConfigDataT<RoleSkill>.dataMap [id].skillHurt;
		}

		nowatk = (int)(nowatk * mScale);

		return nowatk;
	}

}
