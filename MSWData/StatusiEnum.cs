/*
 * Status codes stored in the database.
 */
namespace MSWData
{
    public static class StatusiEnum
    {
        /// <summary>Status of an inventory count; EXECUT and above are closed.</summary>
        public enum ESTAPOP : byte
        {
            NEW = 0,
            EXECUT = 1,
            CANCELED = 2
        }

        /// <summary>Status of a task; 4 closes a delivery, 5 is cancelled.</summary>
        public enum ESTATZAD : byte
        {
            NEW = 0,
            ASSIGNED = 1,
            STARTED = 2,
            INPROC = 3,
            EXECUT = 4,
            CANCELED = 5
        }

        /// <summary>Status of a shelf address read by a terminal.</summary>
        public enum ESTAADR : byte
        {
            POZNATA = 0,
            NEPOZNATA = 1
        }
    }

    /// <summary>Picking task states; 2 and above mean a terminal has started the task.</summary>
    public enum ZADATAK_STATI : byte
    {
        kreiran = 0,
        na_izvrsenju = 1
    }
}
