/*
 * Shows a server message in a singleton built from a prefab; its next action either quits the
 * application or loads the logo scene, depending on the flag given to Active. Inactive destroys
 * the object and clears the static reference that IsActive checks.
 */
using UnityEngine;

public class ServerAlert : MonoBehaviour
{
	#region singleton
	private static ServerAlert s_instance;
	public static ServerAlert instance {
		get {
			if (null == s_instance) {
				GameObject go = Instantiate(Resources.Load("System/ServerAlert")) as GameObject;
				s_instance = go.GetComponent<ServerAlert>();
			}
			
			return s_instance;
		}
	}
	#endregion
	
	#region staticMethod
	public static bool IsActive ()
	{
		return s_instance != null;
	}
	#endregion
	
	public UILabel message;
	bool isQuit;
	
	public void Active (string msg, bool isQuit = false)
	{
		message.text = msg;
		this.isQuit = isQuit;
	}
	
	public void Inactive ()
	{
		if (s_instance) {
			Destroy(gameObject);
			s_instance = null;
		}
	}
	
	private void Awake() {
		if ( null == s_instance ) {
			s_instance = this;
		} else {
			Debug.LogError("ServerAlert is singleton");
			Destroy(gameObject);
		}
	}
	
	
	/// <summary>
	/// The branch follows the isQuit value from the latest Active call, which defaults to false.
	/// </summary>
	private void NextAction ()
	{
		if (isQuit) {
			Application.Quit();
			Debug.Log("Quit!");
		} else {
			SceneLoader.instance.Load("logo");
		}
	}
}
