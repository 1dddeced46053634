namespace ValdeTia.IRepository
{
    /// <summary>
    /// Marks the repositories built on EntityBaseRepository.
    /// </summary>
    public interface IEntityBaseRepository
    {
    }
}
