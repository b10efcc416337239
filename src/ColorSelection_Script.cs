/*
 * In this color picker panel, a button stores its numeric name as the chosen color, and only the
 * matching selection marker stays visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorSelection_Script : MonoBehaviour
{
	public GameObject[] gos_color_Selected;
	public GameObject gos_Menu;

	void OnEnable ()
	{
		SelectedColorEnabled ();
	}

	public void BtnController(string btnName)
	{
		PlayerPrefs.SetInt ("GetColor", int.Parse(btnName));
		SelectedColorEnabled ();
	}

	public void BtnBack()
	{
		gos_Menu.SetActive(true);
		gameObject.SetActive(false);
	}

	void SelectedColorEnabled()
	{
		for(int i=0;i<gos_color_Selected.Length;i++)
		{
			// GetColor is 1-based, so button "3" lights index 2, while an unset value of 0
			// highlights none.
			if(i==PlayerPrefs.GetInt ("GetColor") - 1)
			{
				gos_color_Selected[i].GetComponent<Image>().enabled=true;
			}
			else
			{
				gos_color_Selected[i].GetComponent<Image>().enabled=false;
			}
		}
	}
}
