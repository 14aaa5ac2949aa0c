// Stand-in for hessiancsharp.client.CHessianProxyFactory: ServiceGetMethodInfo only constructs it
// and hands it to CHessianMethodCaller.
namespace hessiancsharp.client
{
    public class CHessianProxyFactory
    {
    }
}
