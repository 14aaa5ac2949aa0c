using System;

namespace com.obvivio.emr.model.common
{
    /// <summary>
    /// The argument of the Hessian call doHessianService: the id of the server function to run and
    /// its parameters. Hessian sends the fields, so their names are part of the wire format.
    /// </summary>
    [Serializable]
    public class PfInputData
    {
        private String functionId;

        private InputData inputData;

        public String FunctionId
        {
            get { return functionId; }
            set { functionId = value; }
        }

        public void setInputData(InputData inputData)
        {
            this.inputData = inputData;
        }
    }
}
