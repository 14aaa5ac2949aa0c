// Stand-in for MQSDK's client factory.
namespace MQSDK
{
    public static class SdkClient
    {
        public static IMQSdk Create()
        {
            return new FolderQueueClient();
        }
    }
}
