using System.Windows.Forms;

namespace Medical.Common.Jcjyhrjk
{
    /// <summary>
    /// Window that JcjyhrjkHandler fills with an NbBlowserCon showing a page of the result-sharing
    /// service (recent exams/lab tests, or the items to recognise); the handler sets title and size.
    /// </summary>
    public class UrlJm : Form
    {
        /// <summary>"1" exams, "2" lab tests, empty both.</summary>
        private readonly string jcjybz;
        /// <summary>Combined (non-blocking) display.</summary>
        private readonly bool jcjyhb;
        /// <summary>Order item ids the recognition page was opened for.</summary>
        private readonly string yzmxids;
        /// <summary>Id of this recognition request.</summary>
        private readonly string bchrid;

        private UrlJm()
        {
            this.Name = "UrlJm";
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Recent exams/lab tests page.</summary>
        public UrlJm(string jcjybz, bool jcjyhb) : this()
        {
            this.jcjybz = jcjybz;
            this.jcjyhb = jcjyhb;
        }

        /// <summary>Mutual-recognition page for the given order items.</summary>
        public UrlJm(string yzmxids, string bchrid) : this()
        {
            this.yzmxids = yzmxids;
            this.bchrid = bchrid;
        }
    }
}
