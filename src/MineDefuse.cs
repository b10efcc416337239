using UnityEngine;

/// <summary>
/// The bomb prefab's script: bombCheck holds while a bomb stands in the scene.
/// </summary>
public class MineDefuse : MonoBehaviour
{
	public static bool bombCheck;

	void OnEnable ()
	{
		bombCheck = true;
	}

	void OnDisable ()
	{
		bombCheck = false;
	}
}
