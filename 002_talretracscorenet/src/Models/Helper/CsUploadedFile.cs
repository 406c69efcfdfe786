/*
 * Pairs an uploaded field id with the uploaded file's name.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsUploadedFile
    {
        public string UploadedFieldId { get; set; }
        public string UploadedFileName { get; set; }

        public CsUploadedFile() { }
    }
}
