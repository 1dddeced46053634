namespace ValdeTia.Models
{
    /// <summary>
    /// The response every controller returns; the shape is SyvaTra's, shared with the payment API.
    /// </summary>
    public class CommonResponse : SyvaTra.Models.CommonResponse
    {
        public bool IsSuccessful()
        {
            return Code == SUCCESS;
        }
    }
}
