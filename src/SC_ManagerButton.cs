using UnityEngine;

public class SC_ManagerButton : MonoBehaviour
{
	// Buttons answer only while this is set; the cross promotion window clears it
	public static bool b_canPushButton = true;
}
