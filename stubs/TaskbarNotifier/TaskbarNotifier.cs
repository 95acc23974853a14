// Stand-in for the outside TaskbarNotifier component (a pop-up notice at the lower right of the
// screen). Written from its callers in raltaVia, selveTra and valsaNo: the designers set its looks, the hint
// classes set title, text and image and call Popup/Hide, and the close button raises
// CloseButtonClicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaskbarNotifier
{
    public enum AnimationTyp
    {
        Appear,
        Movement,
        LinearSlide
    }

    public delegate void CloseEventHandler();

    public class TaskbarNotifier : Component
    {
        public event CloseEventHandler CloseButtonClicked;

        public AnimationTyp Animation { get; set; }
        public Color BodyColor { get; set; } = Color.Silver;
        public Color ButtonHoverColor { get; set; } = Color.SteelBlue;
        public bool ContentAsLink { get; set; }
        public Font ContentFont { get; set; } = new Font("Tahoma", 9.75F);
        public string ContentText { get; set; }
        public Color HeaderColor { get; set; } = Color.SteelBlue;
        public Image Image { get; set; }
        public Point ImagePosition { get; set; } = new Point(12, 21);
        public Size ImageSize { get; set; } = new Size(32, 32);
        public Color LinkHoverColor { get; set; } = Color.DimGray;
        public ContextMenuStrip OptionsMenu { get; set; }
        /// <summary>Milliseconds the notice stays before it hides by itself, unless StopHide is set.</summary>
        public int ShowDelay { get; set; } = 5000;
        public Size Size { get; set; } = new Size(300, 100);
        public bool StopHide { get; set; }
        public Padding TextPadding { get; set; } = new Padding(5);
        public Color TitleColor { get; set; } = Color.Black;
        public Font TitleFont { get; set; } = new Font("Trebuchet MS", 12F, FontStyle.Bold);
        public string TitleText { get; set; }

        private Form fenster;
        private Timer timer;
        private int zielTop;
        private bool schliessenHover;
        private const int KopfHoehe = 8;
        private const int KnopfGroesse = 16;

        public TaskbarNotifier()
        {
        }

        public TaskbarNotifier(IContainer container) : this()
        {
            container.Add(this);
        }

        public void Popup()
        {
            Hide();
            Rectangle bereich = Screen.PrimaryScreen.WorkingArea;
            fenster = new Form();
            fenster.FormBorderStyle = FormBorderStyle.None;
            fenster.ShowInTaskbar = false;
            fenster.TopMost = true;
            fenster.StartPosition = FormStartPosition.Manual;
            fenster.Size = Size;
            fenster.BackColor = BodyColor;
            fenster.ContextMenuStrip = OptionsMenu;
            zielTop = bereich.Bottom - Size.Height;
            // Appear shows the notice at once; the other kinds slide it up from the screen edge.
            int startTop = Animation == AnimationTyp.Appear ? zielTop : bereich.Bottom;
            fenster.Location = new Point(bereich.Right - Size.Width, startTop);
            fenster.Paint += Zeichne;
            fenster.MouseMove += delegate (object s, MouseEventArgs e) { SetzeHover(SchliessenRechteck().Contains(e.Location)); };
            fenster.MouseLeave += delegate { SetzeHover(false); };
            fenster.MouseUp += delegate (object s, MouseEventArgs e)
            {
                if (SchliessenRechteck().Contains(e.Location) && CloseButtonClicked != null)
                    CloseButtonClicked();
            };
            fenster.Show();
            timer = new Timer();
            timer.Interval = 15;
            DateTime start = DateTime.Now;
            timer.Tick += delegate
            {
                if (fenster == null)
                    return;
                if (fenster.Top > zielTop)
                    fenster.Top = Math.Max(zielTop, fenster.Top - 10);
                else if (!StopHide && (DateTime.Now - start).TotalMilliseconds > ShowDelay)
                    Hide();
            };
            timer.Start();
        }

        public void Hide()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            if (fenster != null)
            {
                fenster.Close();
                fenster.Dispose();
                fenster = null;
            }
        }

        private Rectangle SchliessenRechteck()
        {
            return new Rectangle(Size.Width - KnopfGroesse - 4, KopfHoehe + 2, KnopfGroesse, KnopfGroesse);
        }

        private void SetzeHover(bool hover)
        {
            if (hover != schliessenHover && fenster != null)
            {
                schliessenHover = hover;
                fenster.Invalidate();
            }
        }

        private void Zeichne(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush kopf = new SolidBrush(HeaderColor))
                g.FillRectangle(kopf, 0, 0, Size.Width, KopfHoehe);
            Rectangle knopf = SchliessenRechteck();
            using (Pen stift = new Pen(schliessenHover ? ButtonHoverColor : TitleColor, 2))
            {
                g.DrawLine(stift, knopf.Left + 3, knopf.Top + 3, knopf.Right - 3, knopf.Bottom - 3);
                g.DrawLine(stift, knopf.Left + 3, knopf.Bottom - 3, knopf.Right - 3, knopf.Top + 3);
            }
            int links = TextPadding.Left;
            if (Image != null)
            {
                g.DrawImage(Image, new Rectangle(ImagePosition, ImageSize));
                links = ImagePosition.X + ImageSize.Width + TextPadding.Left;
            }
            int oben = KopfHoehe + TextPadding.Top;
            if (!string.IsNullOrEmpty(TitleText))
            {
                TextRenderer.DrawText(g, TitleText, TitleFont, new Point(links, oben), TitleColor);
                oben += TitleFont.Height + TextPadding.Top;
            }
            if (!string.IsNullOrEmpty(ContentText))
            {
                Rectangle text = new Rectangle(links, oben, Size.Width - links - TextPadding.Right, Size.Height - oben - TextPadding.Bottom);
                Font schrift = ContentAsLink ? new Font(ContentFont, FontStyle.Underline) : ContentFont;
                TextRenderer.DrawText(g, ContentText, schrift, text, ContentAsLink ? LinkHoverColor : Color.Black, TextFormatFlags.WordBreak);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Hide();
            base.Dispose(disposing);
        }
    }
}
