namespace game
{
    /// <summary>
    /// NetChatRoomId.type: a global room (partitioned by locale), a private room of two players or
    /// a guild room.
    /// </summary>
    public enum ChatRoomType
    {
        None = 0,
        Global = 1,
        Private = 2,
        Guild = 3,
    }
}
