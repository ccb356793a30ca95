namespace game
{
    /// <summary>
    /// Handler that receives one ConfEntry and returns nothing.
    /// </summary>
    public delegate void ConfigCb(ConfEntry ce);
}
