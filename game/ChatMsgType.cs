namespace game
{
    /// <summary>
    /// NetChatMsg.type: a message a player wrote.
    /// </summary>
    public enum ChatMsgType
    {
        Chat = 0,
    }
}
