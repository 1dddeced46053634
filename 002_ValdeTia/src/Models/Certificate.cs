namespace ValdeTia.Models
{
    public class Certificate
    {
        /// <summary>
        /// CardOrderDetails.CertificateID refers to this int key.
        /// </summary>
        public int ID { get; set; }
        public string CompanyID { get; set; }
    }
}
