// Stand-in for the ad service: ready unless a test says not; each ad ends with the set result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // Host/test settings.
        public static bool Ready = true;
        public static ShowResult Result = ShowResult.Finished;

        public static bool IsReady(string placement)
        {
            return Ready;
        }

        public static void Show(string placement, ShowOptions options)
        {
            FrameLoop.Print("Ad shown: " + placement + " -> " + Result);
            if (options != null && options.resultCallback != null)
                options.resultCallback(Result);
        }
    }
}
