namespace Communication
{
    /// <summary>
    /// Outcome of a relayed DALI frame (FTDIPRGWapper.SendYftCmdPacket). Values are compared with
    /// "&lt;": everything below OK is a failure, and failures below ErrorLimit are reported as
    /// "Error", the others as "N/A".
    /// </summary>
    public enum yftCmd_ResponseStatus : byte
    {
        FunctionException = 0,
        InvalidResponse,
        InvalidResponseWithoutEcho,
        ResponseNotChanged,
        ResponseUnchanged,
        ErrorLimit,
        NoEcho,
        NoResponse,
        NoResponseWithoutEcho,
        ResponseNotExpected,
        OK,
        FunctionStarted
    }
}
