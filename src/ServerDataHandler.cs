using UnityEngine;

/// <summary>
/// Holds the server's data; with no server here, the values are set in the scene.
/// </summary>
public class ServerDataHandler : MonoBehaviour
{
	public static ServerDataHandler Instance;
	public ServerBaseData BaseData = new ServerBaseData();

	void Awake()
	{
		Instance = this;
	}
}
