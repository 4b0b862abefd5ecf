// Stand-in for the Telvenor framework's model types, written from this project's callers.
namespace Telvenor.Model.General
{
    /// <summary>
    /// Base class of every row; Id is the row's key.
    /// </summary>
    public class ModelBase
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// The caller's token; nothing here reads a member of it.
    /// </summary>
    public class TokenInfo
    {
    }
}
