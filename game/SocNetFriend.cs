namespace game
{
    /// <summary>
    /// A user as a social network reports it: the network-prefixed id, display name and picture URL.
    /// </summary>
    public class SocNetFriend
    {
        public string id;
        public string name;
        public string picture;
    }
}
