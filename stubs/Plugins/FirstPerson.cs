// Stand-ins for the first-person controller package's scripts that the game's code reaches: the
// player's hit points, a weapon and its ammo, and an ammo pickup. The package itself (movement,
// shooting, damage) is not rebuilt.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100f;
}

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
	public int ammo;

	// Only the weapon in hand is active; it reports its name to the HUD, as the game's weapon code does.
	void Update ()
	{
		GuiController.gunName = gameObject.name;
	}
}

public class AmmoPickup : MonoBehaviour
{
	public int amount = 30;

	public void AddAmmo ()
	{
		GetComponent<WeaponBehavior> ().ammo += amount;
	}
}
