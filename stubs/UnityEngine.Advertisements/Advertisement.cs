// Ad service stand-in (UnityEngine.Advertisements), written for this project. There is no ad
// service here: Show answers through resultCallback on a later frame, never inside Show, with
// Finished unless a test has set nextResult.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool isInitialized;

        /// <summary>
        /// What the next shown ad answers; a test may set Skipped or Failed.
        /// </summary>
        public static ShowResult nextResult = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode)
        {
            Debug.Log("Ads stand-in: Initialize(" + gameId + ", " + testMode + ")");
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = nextResult;
            Debug.Log("Ads stand-in: Show(" + placementId + ") answers " + result);
            Engine.Later(() => showOptions?.resultCallback?.Invoke(result));
        }

        internal static void Reset()
        {
            isInitialized = false;
            nextResult = ShowResult.Finished;
        }
    }
}
