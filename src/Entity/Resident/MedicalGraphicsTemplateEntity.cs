/*
 * Named template with binary Content, remarks and an int SortId; copying the Content reference
 * shares the same bytes.
 */
namespace Medical.Entity.Resident
{
    public class MedicalGraphicsTemplateEntity
    {
        public int Id { get; set; }
        public byte[] Content { get; set; }
        public string Name { get; set; }
        public string Remarks { get; set; }
        public int SortId { get; set; }
    }
}
