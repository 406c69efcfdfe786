/*
 * Counts of concepts added, concept aspects changed and concepts deleted by a sync.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsSyncResult
    {
        public long NoOfConceptsAdded { get; set; }
        public long NoOfConceptAspectsChanged { get; set; }
        public int NoOfConceptsDeleted { get; set; }

        public CsSyncResult() { }
    }
}
