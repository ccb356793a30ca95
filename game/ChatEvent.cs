namespace game
{
    /// <summary>
    /// Codes of NetChatEvent: Connected and Disconnected are raised by the client's socket, the
    /// others come from the chat server.
    /// </summary>
    public enum ChatEvent
    {
        None = 0,
        Connected = 1,
        Disconnected = 2,
        LoginOk = 3,
        BadAuth = 4,
        NewPrivateNotification = 5,
    }
}
