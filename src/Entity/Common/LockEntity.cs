/*
 * Lock record giving its state plus the user, IP and time that set it, with date and time as
 * separate strings.
 */
namespace Medical.Entity.Common
{
    public class LockEntity
    {
        public string LockDate { get; set; }
        public string LockIp { get; set; }
        public string LockState { get; set; }
        public string LockTime { get; set; }
        public int LockUserId { get; set; }
        public string LockUserName { get; set; }
    }
}
