/*
 * CRUD operation kinds, with Unknown as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum CrudType
    {
        Unknown,
        /// <summary>
        /// Insert
        /// </summary>
        Create,
        Read,
        Update,
        Delete
    }
}
