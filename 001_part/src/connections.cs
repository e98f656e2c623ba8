/*
 * Shows combo connection lines as active or inactive sprites. Awake paints them from mainData's
 * enabled count per line, and getConnectionsValueActive_f reads the state back by comparing
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class connections : MonoBehaviour {
	public Sprite activeConnection_v;
	public Sprite inativeConnection_v;
	public mainData maindata_s;
	public dataConnections[] connectionsLines;
	[System.Serializable]
	public class dataConnections{
		 public Connection[] connection;
	}
	[System.Serializable]
	public class Connection {
		public Image spriteConnection;
	}
	void Awake () {
		checkConnection_f();
	}
	public bool getConnectionsValueActive_f(int line,int cn){
		bool result=false;
		if (connectionsLines[line].connection[cn].spriteConnection.sprite==activeConnection_v) {
			result=true;
		}
		return result;
	}
	public void checkConnection_f(){
		for (int x = 0; x < connectionsLines.Length; x++) {
			for (int c = 0; c < connectionsLines[x].connection.Length; c++) {
				// Connection c lights once its line's enabled count reaches c+1, so a count of 2
				// activates connections 0 and 1 only.
				int aux= c+1;
				if (maindata_s.getComboTypeEnableNum_f(x)>= aux) {
					connectionsLines[x].connection[c].spriteConnection.sprite=activeConnection_v;
				}else{
					connectionsLines[x].connection[c].spriteConnection.sprite=inativeConnection_v;
				}
			}
		}
	}
}
