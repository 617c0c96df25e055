// Stand-in for Google Play Games real-time multiplayer (GooglePlayRTM and its GP_ types). No
// server is reached: FindMatch makes a room that waits for its opponent, what is sent is kept, and
// the opponent is a stand-in too, moved by OpponentJoins, OpponentSends and OpponentLeaves (the
// example's typed lines or a test call them).
using System;
using System.Collections.Generic;
using System.Text;
using SA.Common.Pattern;

public enum GP_RTM_RoomStatus { ROOM_STATUS_DELETED, ROOM_STATUS_WAITING, ROOM_STATUS_ACTIVE }

public enum GP_GamesStatusCodes { STATUS_OK }

public enum GP_RTM_PackageType { RELIABLE }

public class GP_RTM_Room
{
    public GP_RTM_RoomStatus status;
}

public class GP_RTM_Network_Package
{
    public byte[] buffer;
}

public class GooglePlayRTM : Singleton<GooglePlayRTM>
{
    public static event Action<GP_RTM_Network_Package> ActionDataRecieved;
    public static event Action ActionDisconnectedFromRoom;
    public static event Action<GP_GamesStatusCodes> ActionRoomCreated;

    public GP_RTM_Room currentRoom = new GP_RTM_Room();

    /// <summary>Every package sent to the room, in order.</summary>
    public readonly List<byte[]> sent = new List<byte[]>();

    internal static void Reset()
    {
        ActionDataRecieved = null;
        ActionDisconnectedFromRoom = null;
        ActionRoomCreated = null;
    }

    public void FindMatch(int minPlayers, int maxPlayers)
    {
        currentRoom = new GP_RTM_Room { status = GP_RTM_RoomStatus.ROOM_STATUS_WAITING };
        ActionRoomCreated?.Invoke(GP_GamesStatusCodes.STATUS_OK);
    }

    public void SendDataToAll(byte[] data, GP_RTM_PackageType sendType) { sent.Add(data); }

    public void LeaveRoom() { currentRoom = new GP_RTM_Room(); }

    /// <summary>An opponent joins the room that waits for one, so the room turns active.</summary>
    public void OpponentJoins()
    {
        if (currentRoom.status == GP_RTM_RoomStatus.ROOM_STATUS_WAITING) currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE;
    }

    /// <summary>The opponent sends this text to the room.</summary>
    public void OpponentSends(string message)
    {
        if (currentRoom.status != GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE) return;
        ActionDataRecieved?.Invoke(new GP_RTM_Network_Package { buffer = Encoding.UTF8.GetBytes(message) });
    }

    /// <summary>The opponent leaves the room.</summary>
    public void OpponentLeaves()
    {
        if (currentRoom.status != GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE) return;
        ActionDisconnectedFromRoom?.Invoke();
    }
}
