// Stand-in for the post-processing stack's GraphicsUtils, written for this project: only Destroy,
// which MaterialFactory calls.
namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }
    }
}
