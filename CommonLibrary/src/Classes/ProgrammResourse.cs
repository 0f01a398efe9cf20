namespace CommonLibrary.Classes
{
    public enum ProgrammTypes
    {
        FreeVersion,
        Shareware
    }

    /// <summary>
    /// What kind of program hosts the library and its price; the program sets it at start.
    /// </summary>
    public class ProgrammResourse
    {
        public static ProgrammResourse _ProgrammResourse = new ProgrammResourse();

        public ProgrammTypes ProgrammType { get; set; }
        public string ProgrammPrice { get; set; }
    }
}
