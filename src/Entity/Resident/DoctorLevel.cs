namespace Medical.Entity.Resident
{
    /// <summary>
    /// Doctor levels as stored in the level columns (YSDJ00, ZXRDJ0, SHRDJ0, ZHZDJ0, ...):
    /// 0 below resident, 1 resident, 2 attending, 3 associate chief, 4 chief.
    /// </summary>
    public static class DoctorLevel
    {
        public const int RESIDENT_DOCTOR = 1;
        public const int SUBCHIEF_DOCTOR = 3;
    }
}
