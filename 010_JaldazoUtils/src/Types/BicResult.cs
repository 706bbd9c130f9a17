namespace Jaldazo.Utils.Types
{
    public class BicResult
    {
        /// <summary>
        /// Status
        /// </summary>
        public BicResultStatus Status { get; }

        /// <summary>
        /// BIC or Error message
        /// </summary>
        public string Result { get; }

        /// <summary>
        /// Result defaults to empty when no BIC or message is given.
        /// </summary>
        public BicResult(BicResultStatus status, string result = "")
        {
            Status = status;
            Result = result;
        }
    }
}
