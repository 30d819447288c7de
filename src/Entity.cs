/*
 * Base for pooled game objects: Init stores an id, Pos reads the transform, and the remaining
 * hooks are empty overrides.
 */
using UnityEngine;

/// <summary>
/// 游戏对象的基类，对象池系统对对象的要求
/// </summary>
public class Entity : MonoBehaviour
{
	public int Id;

	public Vector3 Pos
	{
		get { return transform.position; }
	}

	public virtual void Init(int id)
	{
		Id = id;
	}
	
	public virtual void Init(int id, Transform parent)
	{
	}
	
	public virtual void Execute()
	{
	}

	public virtual void Exit()
	{
	}
}
