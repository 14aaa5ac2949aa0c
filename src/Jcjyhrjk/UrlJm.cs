using System.Windows.Forms;

namespace Medical.Common.Jcjyhrjk
{
    /// <summary>
    /// Window that JcjyhrjkHandler fills with an NbBlowserCon showing a page of the result-sharing
    /// service (recent exams/lab tests, or the items to recognise); the handler sets title and size
    /// and binds the page's URL, which carries everything the page shows.
    /// </summary>
    public class UrlJm : Form
    {
        private UrlJm()
        {
            this.Name = "UrlJm";
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Recent exams/lab tests page ("1" exams, "2" lab tests, empty both; combined display).</summary>
        public UrlJm(string jcjybz, bool jcjyhb) : this()
        {
        }

        /// <summary>Mutual-recognition page for the given order items and recognition id.</summary>
        public UrlJm(string yzmxids, string bchrid) : this()
        {
        }
    }
}
