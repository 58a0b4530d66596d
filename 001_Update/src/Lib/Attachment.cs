using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A picture attached on a form (e.g. a person's photo, Category "Personel"): a click picks
    /// an image file unless ReadOnly; xComments is shown under it.
    /// </summary>
    public class Attachment : UserControl
    {
        readonly PictureBox picture;
        readonly Label comments;

        public Attachment()
        {
            picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            comments = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleCenter };
            picture.Click += (s, e) => Pick();
            Controls.Add(picture);
            Controls.Add(comments);
        }

        public string Category { get; set; } = "";
        public bool ReadOnly { get; set; }

        public string xComments
        {
            get { return comments.Text; }
            set { comments.Text = value ?? ""; }
        }

        /// <summary>The image shown (null for none).</summary>
        public Image Picture
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }

        void Pick()
        {
            if (ReadOnly)
                return;
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Image|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
                if (d.ShowDialog() == DialogResult.OK)
                    Picture = Image.FromFile(d.FileName);
        }
    }
}
