// The USI engine's states and kinds.
namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USIエンジンの状態です。
    /// </summary>
    public enum UsiEngineState
    {
        Null,
        Connected,
        UsiOk,
        ReadyOk,
        InTheGame,
    }

    /// <summary>
    /// USIエンジンの種類です。
    /// </summary>
    public enum UsiEngineType
    {
        Null,
        Player,
        Computer,
        Software,
    }
}
