/*
 * Holds one Google Play real-time multiplayer session across scene loads. findMatch hooks the
 * room, data and disconnect events and starts a search. When a room is created, LateUpdate waits
 * for it to become active and then starts the menu's multiplayer flow once. While
 * multiplayerbasladimi is true, sendmesseage sends text as UTF-8 to every peer, and each packet
 * received is parsed as an integer and passed to velocitytest.
 */
using UnityEngine;
using System.Text;
using SA.Common.Models;


public class multiplayeryeni : MonoBehaviour {
	
	private bool pauseislemi = false;
	
	private static bool setuprogrestemi = false;
	
	public static bool multiplayerbasladimi = false;
	
	private static bool showingWaitingRoom = false;
	
	private bool simdi = false;
	
	
	string gelenmesaj = string.Empty;
	
	
	
	string xkonum = string.Empty;
	string zkonum = string.Empty;
	string finishmi = string.Empty;
	string hangiaraba = string.Empty;
	string hangirenk = string.Empty;
	
	string xkonumgercek;
	string zkonumgercek;
	string gercekfinishmi;
	string gercekhangiaraba;
	string gercekhangirenk;
	
	byte[] bArray;
	int kacinciarti = 0;
	
	int multiplayeroyunmu=  2;

	
	/// <summary>
	/// The first copy becomes Instance and survives scene changes; any later copy destroys itself,
	/// so the static event handlers are hooked from one object only.
	/// </summary>
	void Awake (){
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad (gameObject);
		} else if (Instance != this) {
			Destroy (gameObject);
		}
	}
	
	public static multiplayeryeni Instance = null;
	
	/// <summary>
	/// Only a stored value of 3 turns multiplayerbasladimi on, and 0, 1 or 2 turn it off. Any other
	/// value, such as the 5 that splashscreen writes, changes multiplayeroyunmu but leaves the flag
	/// as it was; a missing key changes neither.
	/// </summary>
	public void ilkgiris(){
		if(PlayerPrefs.HasKey("multiplayeroyunmu")){
			multiplayeroyunmu = PlayerPrefs.GetInt("multiplayeroyunmu");
			
			if(multiplayeroyunmu==0){
				multiplayerbasladimi = false;

			}
			
			if(multiplayeroyunmu==1){
				multiplayerbasladimi = false;
				
			}
			
			else if(multiplayeroyunmu==2){
				multiplayerbasladimi =false;
			} else if(multiplayeroyunmu==3){
				multiplayerbasladimi =true;
			}
		}
		
	}
	
	/// <summary>
	/// Starts true so LateUpdate does nothing until OnRoomCreated clears it.
	/// </summary>
	bool multiplayerbaslatbikere = true;
	
	void LateUpdate(){
		// Setting the flag back before the call means multiplayerbaslat runs once for each room
		// created.
		if(multiplayerbaslatbikere == false && SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status == GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE){
			multiplayerbaslatbikere = true;
			UIManagerMenu.Instance.multiplayerbaslat();
		}
	}
	
	public void multiayarlar(){
	
	}

	void ShowWatingRoom() {
	



	}
	public void findMatch() {
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
		
			// The handlers are taken off first, so a second search does not deliver every event twice.
			GooglePlayRTM.ActionDataRecieved -= OnGCDataReceived;
			GooglePlayRTM.ActionDataRecieved += OnGCDataReceived;
			GooglePlayRTM.ActionDisconnectedFromRoom -=	GooglePlayRTM_ActionDisconnectedFromRoom;
			GooglePlayRTM.ActionDisconnectedFromRoom +=	GooglePlayRTM_ActionDisconnectedFromRoom;
			
			GooglePlayRTM.ActionRoomCreated -= OnRoomCreated;
			GooglePlayRTM.ActionRoomCreated += OnRoomCreated;
			SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.FindMatch(1, 2);
		}
	}
	
	private void GooglePlayRTM_ActionDisconnectedFromRoom () {
		// Mode 3 tells velocitytest that the other player left, mode 1 has the menu check again,
		// and other modes ignore the event.
		if(multiplayeroyunmu==3){
			velocitytest.Instance.oyuncuayrildi();
		}
		
		if(multiplayeroyunmu==1){
			UIManagerMenu.Instance.multiplayerkontrol();
		}
	}
	public void LeaveRoomInstance () {
		
		
		// Clearing both flags stops sending and receiving and keeps LateUpdate from starting a
		// match for the room being left.
		multiplayerbasladimi = false;
		multiplayerbaslatbikere = true;
		
		SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
		
	}
	
	
	
	/// <summary>
	/// The status code is not checked, so any room-created callback arms the check in LateUpdate.
	/// </summary>
	void OnRoomCreated(GP_GamesStatusCodes code){
		multiplayerbaslatbikere = false;
	}
	
	public void sendmesseage(string z){
		if (multiplayerbasladimi) {
			
			
			// For example, "42" becomes the two bytes of its UTF-8 text, which are sent reliably
			// to all peers.
			bArray = Encoding.UTF8.GetBytes(z);
			SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.SendDataToAll(bArray, GP_RTM_PackageType.RELIABLE);
		}
		
	}
	
	void OnGCDataReceived(GP_RTM_Network_Package data) {
		if(multiplayerbasladimi){
			gelenmesaj = Encoding.UTF8.GetString(data.buffer);
			// A payload that is not integer text makes int.Parse throw before velocitytest is
			// called.
			velocitytest.Instance.multiplayerarabadeger(int.Parse(gelenmesaj));
		
		}
	}
}
