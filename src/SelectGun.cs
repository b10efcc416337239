/*
 * Grants purchased weapons at start from saved flags and adds ammo to the gun GuiController names.
 */
using UnityEngine;

public class SelectGun : MonoBehaviour 
{
	public WeaponBehavior ak47;
	public WeaponBehavior mp5;
	public WeaponBehavior M1911_2;
	public WeaponBehavior M1911_3;


	// Use this for initialization
	void Start ()
	{
		// Purchase slots map as 1 and 2 to the pistols, 3 to ak47 and 4 to mp5.
		if(PlayerPrefs.GetInt("isGun"+1+"Purchased")==1)
		{
			M1911_2.haveWeapon=true;
		}
		if(PlayerPrefs.GetInt("isGun"+2+"Purchased")==1)
		{
			M1911_3.haveWeapon=true;
		}
		if(PlayerPrefs.GetInt("isGun"+3+"Purchased")==1)
		{
			ak47.haveWeapon=true;
		}
		if(PlayerPrefs.GetInt("isGun"+4+"Purchased")==1)
		{
			mp5.haveWeapon=true;
		}


	}
	

	public void WeaponAmmoAddedOnWatchVideo()
	{
		// Only the ak47 and mp5 match by object name; any other gun gets no ammo.
		if(GuiController.gunName==ak47.gameObject.name)
		{
			ak47.GetComponent<AmmoPickup>().AddAmmo();
		}
		else if(GuiController.gunName==mp5.gameObject.name)
		{
			mp5.GetComponent<AmmoPickup>().AddAmmo();	
		}
	}


}
