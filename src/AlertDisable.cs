/*
 * Hides its object timeToActiveFalse seconds after each activation; re-enabling restarts the
 * countdown.
 */
using UnityEngine;

public class AlertDisable : MonoBehaviour
{
    public float timeToActiveFalse = 4f;

    void OnEnable()
    {
        CancelInvoke("disableAlert");
        Invoke("disableAlert",timeToActiveFalse);
    }
	
    void disableAlert()
    {
        gameObject.SetActive(false);
    }
}
