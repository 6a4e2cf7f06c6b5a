/*
 * Database server kinds numbered from 1, key modes, and field kinds whose values combine bitwise.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum DBServerType
    {
        Mssql = 1,
        Mysql,
        Sqlite
    }

    public enum DBKeyType
    {
        Automatic, Manual
    }

    /// <summary>
    /// Powers of two keep combinations distinct, e.g. PrimaryKey | AutoIncrement is 10.
    /// </summary>
    public enum DBFieldType
    {
        Normal = 1,
        PrimaryKey = 2,
        ForeignKey = 4,
        AutoIncrement = 8
    }

}
