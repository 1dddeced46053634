/*
 * Holds a branch's contact and address data and formats its phone number by inserting dashes.
 */
namespace PeripheralService.Models
{
    public class Branch
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string Website { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }

        /// <summary>
        /// Expects a non-null Phone and inserts dashes counted from its end. For "5551234567", a
        /// dash goes before index 6, then before index 3 in the longer string, giving
        /// "555-123-4567". Seven characters give "555-1234", and six or fewer come back unchanged.
        /// </summary>
        internal string GetFormattedPhone()
        {
            string phone = this.Phone;
            if (phone.Length>7)
            {
                phone = phone.Insert(phone.Length - 4, "-").Insert(phone.Length - 7, "-");
            }else if(phone.Length>6)
            {
                phone = phone.Insert(phone.Length - 4, "-");
            }

            return phone;
        }
    }
}
