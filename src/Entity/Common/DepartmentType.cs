namespace Medical.Entity.Common
{
    public static class DepartmentType
    {
        // Not a BM_BMBM00.BMXZ00 code: asks for departments of every type.
        public const string ALL = "-1";
    }
}
