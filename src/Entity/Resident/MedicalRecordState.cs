namespace Medical.Entity.Resident
{
    /// <summary>
    /// Values of ZS_BLXX01.BLZT00: '1' writing (a new record), '2' transferred in, '3'
    /// submitted (archived), '4' void, '5' sent back.
    /// </summary>
    public static class MedicalRecordState
    {
        public const string TRANSFERIN = "2";
        public const string SUBMITTED = "3";
        public const string BACK = "5";
    }
}
