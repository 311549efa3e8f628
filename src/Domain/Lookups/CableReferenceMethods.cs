/*
 * A lookup row holding only its primary key, CableReferenceMethodsId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class CableReferenceMethods
    {
        [PrimaryKey]
        public string CableReferenceMethodsId { get; set; }
    }
}
