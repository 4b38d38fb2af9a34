// Stand-in for StartLock, the handheld's kiosk lock (locks the device shell to the named window).
// This machine has no device shell to lock, so the calls do nothing.
public static class StartLock
{
    public static void Lockdown(string windowText)
    {
    }

    public static void Unlockdown()
    {
    }
}
