// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager, which the Android head's
// generated Resource classes call; Mono.Android cannot be had off a phone. There are no
// library resource ids to update here, so the call does nothing.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
