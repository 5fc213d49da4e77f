using UnityEngine;
using Nettention.Proud;

/// <summary>
/// User interface net ping indicator.
/// </summary>
public class UIInterfaceNetPingIndicator : MonoBehaviour 
{
	public UILabel[] pingValue;
	
	ServerData serverData;
	Server server;
	
	void Start () 
	{
		this.serverData = ServerData.instance;
		this.server = Server.instance;
	}
}
