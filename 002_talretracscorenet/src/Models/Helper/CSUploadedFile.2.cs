/*
 * Pairs an uploaded field's Id with the name of its uploaded file.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CSUploadedFile
    {
        public string UploadedFieldId { get; set; }
        public string UploadedFileName { get; set; }
    }
}
