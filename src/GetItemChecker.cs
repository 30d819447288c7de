/*
 * On trigger contact, it collects items tagged Item through their ItemBase and reports to the
 * running role when a RoadDeadLine is touched.
 */
using UnityEngine;

public class GetItemChecker : MonoBehaviour {

	ItemBase item;
	void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag ("Item")) {
			
			if ((item = col.transform.GetComponent<ItemBase> ()) != null) {
				item.GetItem ();
			}

		}

		if (col.CompareTag ("RoadDeadLine")) {

			SingletonNoMono<RoleService>.Instance.GetRunningRole ().OutOfRoad ();
		}
	}
	
}
