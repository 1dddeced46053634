/*
 * Holds who voided something and why; IsValid requires both values to contain non-whitespace text.
 */
namespace ValdeTia.DTO
{
    public class VoidDTO
    {
        public string VoidBy { get; set; }
        public string VoidReason { get; set; }

        internal bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(VoidBy) && !string.IsNullOrWhiteSpace(VoidReason);
        }
    }
}
