using com.obvivio.emr.model.common;

namespace framservice
{
    /// <summary>
    /// The remote Hessian service as ServiceGetMethodInfo calls it: the method names are sent on
    /// the wire.
    /// </summary>
    public interface IHessianService
    {
        /// <summary>Runs the server function named in pfInputData.</summary>
        OutPutData doHessianService(PfInputData pfInputData);

        /// <summary>Connection permission check; the server answers "1" when it grants access.</summary>
        string testConnectIterface();
    }
}
