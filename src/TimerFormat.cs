/// <summary>
/// Formats the HUD's count of the seconds left.
/// </summary>
public static class TimerFormat
{
    /// <summary>
    /// Minutes and seconds as mm:ss, e.g. 149 gives "02:29" and 5 gives "00:05".
    /// </summary>
    public static string FormatTime(int seconds)
    {
        return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
    }
}
