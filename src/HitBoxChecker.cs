/*
 * Melee hit box for the player. When an Item-tagged collider enters, it reads the current attack
 * from GameData and scales it by this box's tag. It then applies the attack with a knockback to
 * the ObstacleBase found on the collider or its parent. An accepted hit triggers the attack effect
 * with spacing 1, a rejected one with 6. Init gives atk3 boxes knockback 9 and all others 8.
 */
using UnityEngine;

public class HitBoxChecker : MonoBehaviour {
	int roleAtk ;

	Camera MainCamera;

	NormalMoveFSM normalFsm;

	ObstacleBase item;
	const int WHITE = -1;
	int spacetime=WHITE;
	int MaxSpaceTime = 6;
	int SpaceTime = 1;
	float HitBack = 8;
	// Use this for initialization
	public void Start () {
	}

	public void Init()
	{
		roleAtk = GameData.Instance.Atk;
		if (this.transform.CompareTag ("BoxType_atk3")) {
			HitBack = 9;
		} else {
			HitBack = 8;
		}
	}


	public void SetBoxEnable(bool isEnable) {
	}

	void OnTriggerEnter (Collider col) {
		// Attack is read again on every contact, so the value taken in Init does not last.
		roleAtk=GameData.Instance.Atk;
		roleAtk = SetRoleAtkAdd (roleAtk);
		if (col.CompareTag ("Item")) {
			
			if ((item = col.transform.GetComponent<ObstacleBase> ()) != null) {
				if (item.BeAttack (roleAtk, HitBack)) {
					GameData.Instance.normalFsm.AttackEffect (SpaceTime, 4);//受击音效
				} else
					GameData.Instance.normalFsm.AttackEffect (MaxSpaceTime, 4);
			} else {

				// Falls back to the parent for colliders that sit on a child of the obstacle.
				if (col.transform.parent != null)
				if ((item = col.transform.parent.GetComponent<ObstacleBase> ()) != null) {
					if (item.BeAttack (roleAtk, HitBack)) {
						GameData.Instance.normalFsm.AttackEffect (SpaceTime, 4);//受击音效
					} else
						GameData.Instance.normalFsm.AttackEffect (MaxSpaceTime, 4);
				}
			}
		}
			


		}

	void OnTriggerExit(Collider col)
	{
	}

	int SetRoleAtkAdd(int nowatk)
	{

		float mScale = 1;

		if (this.transform.CompareTag ("BoxType_atk1")) {
			mScale = 1f;
		} else if (this.transform.CompareTag ("BoxType_atk2")) {
			mScale = 1.1f;
		} else if (this.transform.CompareTag ("BoxType_atk3")) {
			mScale = 1.5f;
		}


		// The cast truncates, so with Atk 15 an atk2 box deals 16.5 → 16, and an untagged box
		// keeps 15.
		nowatk = (int)(nowatk * mScale);

		return nowatk;
	}

}
