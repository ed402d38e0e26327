/*
 * Defines a two-member enum with implicit values 0 and 1.
 */
namespace Reader4
{
    public enum DataTypeEvenArgDaneZMiernika
    {
        /// <summary>
        /// wynikiZMienrika is 0, so it is any unset field's value.
        /// </summary>
        wynikiZMienrika, klient
    }
}
