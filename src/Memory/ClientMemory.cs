namespace Memory
{
    /// <summary>
    /// When SessionHash is set, starting the main scene deals no card.
    /// </summary>
    public static class ClientMemory
    {
        // The multiplayer session joined, null when none.
        public static string SessionHash;
    }
}
