namespace ValdeTia.Models
{
    /// <summary>
    /// The response every controller returns; the shape is SyvaTra's, shared with the payment API.
    /// </summary>
    public class CommonResponse : SyvaTra.Models.CommonResponse
    {
        public static readonly string UNKONWN_ERROR = UNKNOWN_ERROR;

        public bool IsSuccessful()
        {
            return Code == SUCCESS;
        }
    }
}
