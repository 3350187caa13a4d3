// Stand-in for the game's server: logs what would be sent.
using UnityEngine;

public class cServerController
{
	public void SendBadData(gConstants.ErrorCodes code, string data)
	{
		Debug.Log("server: bad data " + code + " " + data);
	}

	public void SetIAPData(string pid)
	{
		Debug.Log("server: purchase " + pid);
	}
}
