using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using calveLio;

namespace zenviTix
{
   /// <summary>
   /// Die GDI-Aufrufe der Ansicht (uscEleView, clsTextSplitten) und die Text- und Vektorfont-Funktionen, auf
   /// System.Drawing geschrieben. Ein Geräte-Handle ist der Wert von Graphics.GetHdc: gezeichnet wird über
   /// Graphics.FromHdc auf dieselbe Fläche (Bitmap des Puffers oder Fenster). Stift, Pinsel, Schrift, Position,
   /// Rasteroperation und Pfad hält eine Tabelle je Handle. Im XOR-Modus (SetROP2 7) werden die Pixel des Fensters
   /// umgekehrt, das SetzeFenster dem Handle zuordnet; zweimal gezeichnet ist das Bild wieder wie vorher.
   /// </summary>
   public static class Win32Support
   {
      #region Strukturen
      //****************************************************************************
      /// <summary>
      /// Ausdehnung eines Textes (SIZE), in Polygon ein Punkt (POINT: Laenge = x, Hoehe = y).
      /// </summary>
      public struct Size
      {
         public int Laenge;
         public int Hoehe;
      }//Size
      //****************************************************************************
      public struct TextMetrics
      {
         public int Ascent;
      }//TextMetrics
      //****************************************************************************
      private class Stift
      {
         public int Farbe;
         public int Breite;
      }
      private class Pinsel
      {
         public int Farbe;
      }
      private class Schrift
      {
         public Font Font;
         public int Winkel;           // Zehntelgrad gegen den Uhrzeigersinn
         public int CharSet;
         public float BreitenSkala = 1;
      }
      private class DC
      {
         /// <summary>
         /// Like a fresh GDI device context: copy mode, opaque background, and the standard pen,
         /// brush and font.
         /// </summary>
         public int Rop = 13;
         public int BkMode = 2;
         public int TextFarbe;
         public IntPtr Stift = StiftStandard, Pinsel = PinselStandard, Schrift = SchriftStandard;
         public Point Position;
         public GraphicsPath Pfad;
         public bool PfadOffen;
         public Control Fenster;
      }
      //****************************************************************************
      private static Dictionary<IntPtr, object> Objekte = new Dictionary<IntPtr, object>();
      private static Dictionary<IntPtr, DC> DCs = new Dictionary<IntPtr, DC>();
      /// <summary>
      /// Handles count up from here and are never reused.
      /// </summary>
      private static int LetzterHandle = 0x1000;
      /// <summary>
      /// MeasureTrailingSpaces makes trailing blanks count in widths. GenericTypographic adds no
      /// padding around the text.
      /// </summary>
      private static StringFormat Format = new StringFormat( StringFormat.GenericTypographic ) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip };
      /// <summary>
      /// Static fields are initialised in textual order. Objekte and LetzterHandle must stay above
      /// these lines because NeuesObjekt uses them. Format must stay above the vector font fields
      /// because Versal and Messe use it.
      /// </summary>
      private static IntPtr StiftStandard = NeuesObjekt( new Stift { Farbe = 0, Breite = 1 } );
      private static IntPtr PinselStandard = NeuesObjekt( new Pinsel { Farbe = 0xFFFFFF } );
      /// <summary>
      /// The standard font has an em of 16 pixels.
      /// </summary>
      private static IntPtr SchriftStandard = CreateFontA( -16, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0, "Arial" );
      #endregion Strukturen
      #region Objekte
      //****************************************************************************
      private static IntPtr NeuesObjekt( object o )
      {
         IntPtr h = new IntPtr( ++LetzterHandle );
         Objekte[h] = o;
         return h;
      }//NeuesObjekt
      //****************************************************************************
      private static T Objekt<T>( IntPtr h, IntPtr Standard ) where T : class
      {
         object o;
         Objekte.TryGetValue( h, out o );
         // An unknown handle, a deleted one, or one of the wrong kind falls back to the standard
         // object.
         return ( o as T ) ?? ( T )Objekte[Standard];
      }//Objekt
      //****************************************************************************
      private static DC HoleDC( IntPtr hdc )
      {
         DC dc;
         if( !DCs.TryGetValue( hdc, out dc ) )
         {
            dc = new DC();
            DCs[hdc] = dc;
         }
         return dc;
      }//HoleDC
      //****************************************************************************
      /// <summary>
      /// Ordnet ein Handle eines Fensters (Control.CreateGraphics().GetHdc()) seinem Fenster zu, wie es ein
      /// Fenster-DC unter GDI von sich weiß; der XOR-Modus kehrt dessen Pixel auf dem Bildschirm um.
      /// </summary>
      public static void SetzeFenster( IntPtr hdc, Control Fenster )
      {
         HoleDC( hdc ).Fenster = Fenster;
      }//SetzeFenster
      //****************************************************************************
      public static IntPtr CreatePen( int Art, int Breite, int Farbe )
      {
         return NeuesObjekt( new Stift { Farbe = Farbe, Breite = Breite } );
      }//CreatePen
      //****************************************************************************
      public static IntPtr CreateSolidBrush( int Farbe )
      {
         return NeuesObjekt( new Pinsel { Farbe = Farbe } );
      }//CreateSolidBrush
      //****************************************************************************
      /// <summary>
      /// Hoehe &lt; 0 ist die Zeichenhöhe (em) in Pixeln, Hoehe &gt; 0 die Zellenhöhe; Breite &gt; 0 ist die mittlere
      /// Zeichenbreite, auf die der Text gedehnt wird; Winkel in Zehntelgrad.
      /// </summary>
      public static IntPtr CreateFontA( int Hoehe, int Breite, int Winkel, int Orientierung, int Gewicht, int Kursiv, int Unterstrichen, int Durchgestrichen, int CharSet, int Genauigkeit, int Clipping, int Qualitaet, int Familie, string Name )
      {
         FontStyle Stil = ( Gewicht >= 600 ? FontStyle.Bold : 0 ) | ( Kursiv != 0 ? FontStyle.Italic : 0 ) | ( Unterstrichen != 0 ? FontStyle.Underline : 0 ) | ( Durchgestrichen != 0 ? FontStyle.Strikeout : 0 );
         FontFamily ff;
         using( Font f = NeueFont( Name, 100, Gewicht ) )
         {
            ff = f.FontFamily;
         }
         // A negative height is the em itself. A positive cell height is scaled by the em over
         // ascent plus descent: with em 2048 and 2288, a height of 20 gives about 17.9. A height
         // of 0 gives a 1-pixel font.
         float em = Hoehe < 0 ? -Hoehe : Hoehe * ff.GetEmHeight( Stil ) / ( float )( ff.GetCellAscent( Stil ) + ff.GetCellDescent( Stil ) );
         Schrift s = new Schrift { Font = new Font( ff, Math.Max( 1, em ), Stil, GraphicsUnit.Pixel ), Winkel = Winkel, CharSet = CharSet };
         if( Breite > 0 )
         {
            // Breite 10 with an "x" 8 pixels wide gives a width scale of 1.25.
            s.BreitenSkala = Breite / Messe( s.Font, "x" );
         }
         return NeuesObjekt( s );
      }//CreateFontA
      //****************************************************************************
      public static IntPtr SelectObject( IntPtr hdc, IntPtr Objekt )
      {
         DC dc = HoleDC( hdc );
         object o;
         IntPtr alt;
         // An unknown handle selects nothing and returns IntPtr.Zero.
         if( !Objekte.TryGetValue( Objekt, out o ) )
         {
            return IntPtr.Zero;
         }
         if( o is Stift )
         {
            alt = dc.Stift;
            dc.Stift = Objekt;
         }
         else if( o is Pinsel )
         {
            alt = dc.Pinsel;
            dc.Pinsel = Objekt;
         }
         else
         {
            // Every object that is neither pen nor brush is taken as a font.
            alt = dc.Schrift;
            dc.Schrift = Objekt;
         }
         return alt;
      }//SelectObject
      //****************************************************************************
      public static bool DeleteObject( IntPtr Objekt )
      {
         object o;
         // The standard objects cannot be deleted. A handle still selected after deletion draws
         // with the standard object.
         if( Objekt == StiftStandard || Objekt == PinselStandard || Objekt == SchriftStandard || !Objekte.TryGetValue( Objekt, out o ) )
         {
            return false;
         }
         if( o is Schrift )
         {
            ( ( Schrift )o ).Font.Dispose();
         }
         return Objekte.Remove( Objekt );
      }//DeleteObject
      #endregion Objekte
      #region Zustand
      //****************************************************************************
      /// <summary>
      /// 13 (R2_COPYPEN) zeichnet in der Farbe, 7 (R2_XORPEN) verknüpft die Pixel mit der Farbe per XOR.
      /// </summary>
      public static int SetROP2( IntPtr hdc, int Modus )
      {
         DC dc = HoleDC( hdc );
         int alt = dc.Rop;
         dc.Rop = Modus;
         return alt;
      }//SetROP2
      //****************************************************************************
      public static int GetROP2( IntPtr hdc )
      {
         return HoleDC( hdc ).Rop;
      }//GetROP2
      //****************************************************************************
      /// <summary>
      /// 1 (TRANSPARENT) lässt den Grund unter einem Text stehen, 2 (OPAQUE) füllt ihn weiß.
      /// </summary>
      public static int SetBkMode( IntPtr hdc, int Modus )
      {
         DC dc = HoleDC( hdc );
         int alt = dc.BkMode;
         dc.BkMode = Modus;
         return alt;
      }//SetBkMode
      //****************************************************************************
      public static int SetTextColor( IntPtr hdc, int Farbe )
      {
         DC dc = HoleDC( hdc );
         int alt = dc.TextFarbe;
         dc.TextFarbe = Farbe;
         return alt;
      }//SetTextColor
      #endregion Zustand
      #region Zeichnen
      //****************************************************************************
      private static Color AlsFarbe( int rgb )
      {
         return Color.FromArgb( rgb & 0xFF, ( rgb >> 8 ) & 0xFF, ( rgb >> 16 ) & 0xFF );
      }//AlsFarbe
      //****************************************************************************
      /// <summary>
      /// Zeichnet eine Form in der Farbe auf die Fläche des Handles, im XOR-Modus auf einem Fenster per XOR:
      /// die Form wird dann weiß auf schwarz in eine Maske über dem Rahmen gezeichnet, und jede Folge gesetzter
      /// Pixel wird auf dem Bildschirm umgekehrt.
      /// </summary>
      private static void Zeichne( DC dc, IntPtr hdc, int Farbe, Rectangle Rahmen, Action<Graphics, Color> Form )
      {
         // Only XOR on a handle that has a window takes the mask route. XOR on any other handle
         // draws the plain colour.
         if( dc.Rop != 7 || dc.Fenster == null )
         {
            using( Graphics g = Graphics.FromHdc( hdc ) )
            {
               Form( g, AlsFarbe( Farbe ) );
            }
            return;
         }
         // Two extra pixels catch anti-aliased edges. Clipping to the client area keeps pixels
         // outside the window from being reversed.
         Rahmen.Inflate( 2, 2 );
         Rahmen.Intersect( dc.Fenster.ClientRectangle );
         if( Rahmen.Width <= 0 || Rahmen.Height <= 0 )
         {
            return;
         }
         int[] Pixel = new int[Rahmen.Width * Rahmen.Height];
         using( Bitmap Maske = new Bitmap( Rahmen.Width, Rahmen.Height, PixelFormat.Format32bppArgb ) )
         {
            using( Graphics g = Graphics.FromImage( Maske ) )
            {
               g.Clear( Color.Black );
               g.TranslateTransform( -Rahmen.X, -Rahmen.Y );
               Form( g, Color.White );
            }
            BitmapData bd = Maske.LockBits( new Rectangle( Point.Empty, Maske.Size ), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb );
            // At 32 bits per pixel the stride is exactly width * 4, so the rows copy as one block.
            Marshal.Copy( bd.Scan0, Pixel, 0, Pixel.Length );
            Maske.UnlockBits( bd );
         }
         // FillReversibleRectangle works in screen coordinates.
         Point o = dc.Fenster.PointToScreen( Rahmen.Location );
         // ControlPaint kehrt die Bits um, die in der übergebenen Farbe fehlen: mit ~Farbe wird Ziel ^ Farbe daraus.
         Color Umkehr = AlsFarbe( ~Farbe );
         // Läufe entlang der längeren Seite, so ist eine senkrechte Linie ein Lauf.
         bool Spalten = Rahmen.Height > Rahmen.Width;
         int na = Spalten ? Rahmen.Width : Rahmen.Height;
         int nb = Spalten ? Rahmen.Height : Rahmen.Width;
         for( int a = 0; a < na; a++ )
         {
            int b0 = -1;
            // b runs one past the end, so a run that touches the edge is closed too.
            for( int b = 0; b <= nb; b++ )
            {
               // The low byte is blue. A mask pixel counts only when it is at least half white, so
               // faint anti-aliased edges stay out.
               bool An = b < nb && ( Pixel[Spalten ? b * Rahmen.Width + a : a * Rahmen.Width + b] & 0x80 ) != 0;
               if( An && b0 < 0 )
               {
                  b0 = b;
               }
               else if( !An && b0 >= 0 )
               {
                  // Each run is reversed once, so drawing the same shape again restores the screen
                  // exactly.
                  ControlPaint.FillReversibleRectangle( Spalten ? new Rectangle( o.X + a, o.Y + b0, 1, b - b0 ) : new Rectangle( o.X + b0, o.Y + a, b - b0, 1 ), Umkehr );
                  b0 = -1;
               }
            }
         }
      }//Zeichne
      //****************************************************************************
      public static bool MoveToEx( IntPtr hdc, int x, int y, IntPtr AltePosition )
      {
         HoleDC( hdc ).Position = new Point( x, y );
         return true;
      }//MoveToEx
      //****************************************************************************
      /// <summary>
      /// Linie von der Position bis ausschließlich (x, y), wie unter GDI; so kehrt XOR die Ecken eines Linienzugs
      /// nicht zweimal um.
      /// </summary>
      public static bool LineTo( IntPtr hdc, int x, int y )
      {
         DC dc = HoleDC( hdc );
         Point a = dc.Position;
         Point e = new Point( x, y );
         dc.Position = e;
         // While a path is open, lines are added to it and nothing is drawn.
         if( dc.PfadOffen )
         {
            dc.Pfad.AddLine( a, e );
            return true;
         }
         Stift s = Objekt<Stift>( dc.Stift, StiftStandard );
         int dx = e.X - a.X, dy = e.Y - a.Y;
         // A zero-length line draws nothing.
         if( dx == 0 && dy == 0 )
         {
            return true;
         }
         Rectangle Rahmen = Rectangle.FromLTRB( Math.Min( a.X, e.X ), Math.Min( a.Y, e.Y ), Math.Max( a.X, e.X ) + 1, Math.Max( a.Y, e.Y ) + 1 );
         Rahmen.Inflate( s.Breite, s.Breite );
         Zeichne( dc, hdc, s.Farbe, Rahmen, ( g, c ) =>
         {
            // Wide pens draw through the end point, with round caps.
            if( s.Breite > 1 )
            {
               using( Pen p = new Pen( c, s.Breite ) { StartCap = LineCap.Round, EndCap = LineCap.Round } )
               {
                  g.DrawLine( p, a, e );
               }
               return;
            }
            // Der letzte Punkt vor dem Ende
            Point v = Math.Abs( dx ) >= Math.Abs( dy )
               ? new Point( e.X - Math.Sign( dx ), a.Y + ( int )Math.Round( dy * ( double )( dx - Math.Sign( dx ) ) / dx ) )
               : new Point( a.X + ( int )Math.Round( dx * ( double )( dy - Math.Sign( dy ) ) / dy ), e.Y - Math.Sign( dy ) );
            // A line one pixel long sets only its start pixel.
            if( v == a )
            {
               using( Brush b = new SolidBrush( c ) )
               {
                  g.FillRectangle( b, a.X, a.Y, 1, 1 );
               }
               return;
            }
            using( Pen p = new Pen( c, 1 ) )
            {
               g.DrawLine( p, a, v );
            }
         } );
         return true;
      }//LineTo
      //****************************************************************************
      /// <summary>
      /// Setzt ein Pixel; wie unter GDI gilt die Rasteroperation dafür nicht.
      /// </summary>
      public static int SetPixel( IntPtr hdc, int x, int y, int Farbe )
      {
         // Draws straight onto the handle's surface, also in XOR mode.
         using( Graphics g = Graphics.FromHdc( hdc ) )
         using( Brush b = new SolidBrush( AlsFarbe( Farbe ) ) )
         {
            g.FillRectangle( b, x, y, 1, 1 );
         }
         return Farbe;
      }//SetPixel
      //****************************************************************************
      /// <summary>
      /// Füllt das Vieleck mit dem Pinsel und umrandet es mit dem Stift.
      /// </summary>
      public static unsafe bool Polygon( IntPtr hdc, ref Size Punkte, int Anzahl )
      {
         DC dc = HoleDC( hdc );
         // Punkte is the first of at least Anzahl points in the caller's memory; Laenge is x and
         // Hoehe is y.
         Point[] p = new Point[Anzahl];
         fixed( Size* s = &Punkte )
         {
            for( int i = 0; i < Anzahl; i++ )
            {
               p[i] = new Point( s[i].Laenge, s[i].Hoehe );
            }
         }
         Stift st = Objekt<Stift>( dc.Stift, StiftStandard );
         int Pinselfarbe = Objekt<Pinsel>( dc.Pinsel, PinselStandard ).Farbe;
         using( GraphicsPath pf = new GraphicsPath() )
         {
            pf.AddPolygon( p );
            Rectangle Rahmen = Rectangle.Ceiling( pf.GetBounds() );
            Rahmen.Inflate( st.Breite, st.Breite );
            // Fill and outline are two passes. In XOR mode, pixels under both are combined with
            // both colours.
            Zeichne( dc, hdc, Pinselfarbe, Rahmen, ( g, c ) =>
            {
               using( Brush b = new SolidBrush( c ) )
               {
                  g.FillPolygon( b, p, FillMode.Alternate );
               }
            } );
            Zeichne( dc, hdc, st.Farbe, Rahmen, ( g, c ) =>
            {
               // A pen width of 0 still draws a one-pixel outline.
               using( Pen s = new Pen( c, Math.Max( 1, st.Breite ) ) )
               {
                  g.DrawPolygon( s, p );
               }
            } );
         }
         return true;
      }//Polygon
      //****************************************************************************
      /// <summary>
      /// Bis EndPath gehen Texte und Linien in den Pfad statt auf die Fläche.
      /// </summary>
      public static bool BeginPath( IntPtr hdc )
      {
         DC dc = HoleDC( hdc );
         // A new path replaces any path not yet filled.
         dc.Pfad = new GraphicsPath( FillMode.Alternate );
         dc.PfadOffen = true;
         return true;
      }//BeginPath
      //****************************************************************************
      public static bool EndPath( IntPtr hdc )
      {
         HoleDC( hdc ).PfadOffen = false;
         return true;
      }//EndPath
      //****************************************************************************
      /// <summary>
      /// Füllt den Pfad mit dem Pinsel und verwirft ihn.
      /// </summary>
      public static bool FillPath( IntPtr hdc )
      {
         DC dc = HoleDC( hdc );
         GraphicsPath pf = dc.Pfad;
         // Filling needs a path that has been ended, and it uses the path up. A second FillPath
         // returns false.
         if( pf == null || dc.PfadOffen )
         {
            return false;
         }
         dc.Pfad = null;
         Zeichne( dc, hdc, Objekt<Pinsel>( dc.Pinsel, PinselStandard ).Farbe, Rectangle.Ceiling( pf.GetBounds() ), ( g, c ) =>
         {
            using( Brush b = new SolidBrush( c ) )
            {
               g.FillPath( b, pf );
            }
         } );
         pf.Dispose();
         return true;
      }//FillPath
      #endregion Zeichnen
      #region Text
      //****************************************************************************
      private static Font NeueFont( string Name, float em, int Gewicht )
      {
         // Names from fixed-length buffers may end in NUL characters.
         return new Font( Name.TrimEnd( '\0' ), em, Gewicht >= 600 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel );
      }//NeueFont
      //****************************************************************************
      /// <summary>
      /// Vorschubbreite des Textes in Pixeln der Schrift
      /// </summary>
      private static float Messe( Font f, string Text )
      {
         using( Bitmap b = new Bitmap( 1, 1 ) )
         using( Graphics g = Graphics.FromImage( b ) )
         {
            // The font is in pixel units, so the width comes out in the same pixels.
            return g.MeasureString( Text, f, PointF.Empty, Format ).Width;
         }
      }//Messe
      //****************************************************************************
      /// <summary>
      /// Umriss des "H" der Schrift: Höhe = Versalhöhe, Unterkante = Grundlinie im Pfad von AddString.
      /// </summary>
      private static RectangleF Versal( FontFamily ff, FontStyle Stil, float em )
      {
         using( GraphicsPath pf = new GraphicsPath() )
         {
            pf.AddString( "H", ff, ( int )Stil, em, PointF.Empty, Format );
            return pf.GetBounds();
         }
      }//Versal
      //****************************************************************************
      private static int Oberlaenge( Font f )
      {
         // Example: an em of 16 with an ascent of 1854 out of 2048 gives 14 pixels.
         return ( int )Math.Round( f.Size * f.FontFamily.GetCellAscent( f.Style ) / f.FontFamily.GetEmHeight( f.Style ) );
      }//Oberlaenge
      //****************************************************************************
      /// <summary>
      /// Umriss eines Textes, dessen Zelle oben links bei (x, y) steht, gedreht um den Winkel der Schrift.
      /// </summary>
      private static GraphicsPath TextPfad( Schrift s, string Text, int x, int y )
      {
         GraphicsPath pf = new GraphicsPath( FillMode.Alternate );
         pf.AddString( Text, s.Font.FontFamily, ( int )s.Font.Style, s.Font.Size, PointF.Empty, Format );
         using( Matrix m = new Matrix() )
         {
            // Matrix calls prepend. Each point gets the base line shift first, then the width
            // scale, then the rotation, and last the move to (x, y).
            m.Translate( x, y );
            m.Rotate( -s.Winkel / 10f );
            m.Scale( s.BreitenSkala, 1 );
            // Die Grundlinie liegt um die Oberlänge unter der Zellenoberkante.
            m.Translate( 0, Oberlaenge( s.Font ) - Versal( s.Font.FontFamily, s.Font.Style, s.Font.Size ).Bottom );
            pf.Transform( m );
         }
         return pf;
      }//TextPfad
      //****************************************************************************
      public static bool TextOutA( IntPtr hdc, int x, int y, string Text, int Anzahl )
      {
         DC dc = HoleDC( hdc );
         Schrift s = Objekt<Schrift>( dc.Schrift, SchriftStandard );
         // Anzahl must not exceed the length of Text.
         GraphicsPath pf = TextPfad( s, Text.Substring( 0, Anzahl ), x, y );
         if( dc.PfadOffen )
         {
            dc.Pfad.AddPath( pf, false );
            pf.Dispose();
            return true;
         }
         Rectangle Rahmen = Rectangle.Ceiling( pf.GetBounds() );
         // In opaque mode a white cell, turned like the text, is laid under it first. In XOR mode
         // that white is XORed too.
         if( dc.BkMode == 2 )
         {
            Size Zelle = new Size();
            GetTextExtentPoint32A( hdc, Text, Anzahl, ref Zelle );
            using( GraphicsPath Grund = new GraphicsPath() )
            using( Matrix m = new Matrix() )
            {
               Grund.AddRectangle( new Rectangle( 0, 0, Zelle.Laenge, Zelle.Hoehe ) );
               m.Translate( x, y );
               m.Rotate( -s.Winkel / 10f );
               Grund.Transform( m );
               Zeichne( dc, hdc, 0xFFFFFF, Rectangle.Ceiling( Grund.GetBounds() ), ( g, c ) =>
               {
                  using( Brush b = new SolidBrush( c ) )
                  {
                     g.FillPath( b, Grund );
                  }
               } );
            }
         }
         Zeichne( dc, hdc, dc.TextFarbe, Rahmen, ( g, c ) =>
         {
            // Anti-aliasing affects plain drawing only. In XOR mode the mask keeps only pixels at
            // least half covered.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using( Brush b = new SolidBrush( c ) )
            {
               g.FillPath( b, pf );
            }
         } );
         pf.Dispose();
         return true;
      }//TextOutA
      //****************************************************************************
      public static bool TextOutA( IntPtr hdc, int x, int y, ref byte Text, int Anzahl )
      {
         // Byte texts are decoded with the character set of the selected font.
         string t = Zeichen( ref Text, Anzahl, Objekt<Schrift>( HoleDC( hdc ).Schrift, SchriftStandard ).CharSet );
         return TextOutA( hdc, x, y, t, t.Length );
      }//TextOutA
      //****************************************************************************
      /// <summary>
      /// Laenge = Vorschub des Textes, Hoehe = Zellenhöhe, in Pixeln.
      /// </summary>
      public static bool GetTextExtentPoint32A( IntPtr hdc, string Text, int Anzahl, ref Size Ausdehnung )
      {
         Schrift s = Objekt<Schrift>( HoleDC( hdc ).Schrift, SchriftStandard );
         FontFamily ff = s.Font.FontFamily;
         Ausdehnung.Laenge = ( int )Math.Round( Messe( s.Font, Text.Substring( 0, Anzahl ) ) * s.BreitenSkala );
         Ausdehnung.Hoehe = ( int )Math.Round( s.Font.Size * ( ff.GetCellAscent( s.Font.Style ) + ff.GetCellDescent( s.Font.Style ) ) / ff.GetEmHeight( s.Font.Style ) );
         return true;
      }//GetTextExtentPoint32A
      //****************************************************************************
      public static bool GetTextExtentPoint32A( IntPtr hdc, ref byte Text, int Anzahl, ref Size Ausdehnung )
      {
         string t = Zeichen( ref Text, Anzahl, Objekt<Schrift>( HoleDC( hdc ).Schrift, SchriftStandard ).CharSet );
         return GetTextExtentPoint32A( hdc, t, t.Length, ref Ausdehnung );
      }//GetTextExtentPoint32A
      //****************************************************************************
      public static bool GetTextMetricsA( IntPtr hdc, ref TextMetrics tm )
      {
         tm.Ascent = Oberlaenge( Objekt<Schrift>( HoleDC( hdc ).Schrift, SchriftStandard ).Font );
         return true;
      }//GetTextMetricsA
      //****************************************************************************
      /// <summary>
      /// Schrifthöhe für CreateFontA (negativ: Zeichenhöhe), bei der die Großbuchstaben Hoehe Pixel hoch sind.
      /// Breite erhält die mittlere Zeichenbreite (für CreateFontA, mal Breitenfaktor), TextHoehe die erreichte
      /// Versalhöhe, Korrektur die Verschiebung der Grundlinie (hier keine).
      /// </summary>
      public static int RechneFontHoehe( IntPtr hdc, string FontName, int Hoehe, int Gewicht, int CharSet, ref int Breite, ref int TextHoehe, ref int Korrektur )
      {
         using( Font f = NeueFont( FontName, 1000, Gewicht ) )
         {
            float Versalhoehe = Versal( f.FontFamily, f.Style, 1000 ).Height;
            // Example: Hoehe 20 with an "H" 716 high at size 1000 gives an em of 28. TextHoehe
            // then becomes 716 * 28 / 1000, rounded to 20.
            int em = Math.Max( 1, ( int )Math.Round( Hoehe * 1000 / Versalhoehe ) );
            using( Font fh = new Font( f.FontFamily, em, f.Style, GraphicsUnit.Pixel ) )
            {
               Breite = ( int )Math.Round( Messe( fh, "x" ) );
            }
            TextHoehe = ( int )Math.Round( Versalhoehe * em / 1000 );
            Korrektur = 0;
            // Negative, so CreateFontA takes it as the em height.
            return -em;
         }
      }//RechneFontHoehe
      //****************************************************************************
      /// <summary>
      /// Länge eines Textes der Höhe Hoehe (Versalhöhe) mit Breitenfaktor, in den Einheiten der Höhe.
      /// </summary>
      public static double RechneFontLaenge( string TextInfo, int Anzahl, double Hoehe, double BreFaktor, string NameFont, int Gewicht, int CharSet )
      {
         using( Font f = NeueFont( NameFont, 1000, Gewicht ) )
         {
            // Example: an advance of 5000 at size 1000, an "H" of 716, Hoehe 2 and factor 1 give
            // about 13.97.
            return Messe( f, TextInfo.Substring( 0, Anzahl ) ) * Hoehe / Versal( f.FontFamily, f.Style, 1000 ).Height * BreFaktor;
         }
      }//RechneFontLaenge
      //****************************************************************************
      public static double RechneFontLaenge( ref byte TextInfo, int Anzahl, double Hoehe, double BreFaktor, string NameFont, int Gewicht, int CharSet )
      {
         string t = Zeichen( ref TextInfo, Anzahl, CharSet );
         return RechneFontLaenge( t, t.Length, Hoehe, BreFaktor, NameFont, Gewicht, CharSet );
      }//RechneFontLaenge
      #endregion Text
      #region Zeichensatz
      //****************************************************************************
      // Zeichensatz Symbol (CharSet 2): Code -> Zeichen; ab 0x41 die griechischen Groß-, ab 0x61 die Kleinbuchstaben,
      // dazu mathematische Zeichen des oberen Bereichs.
      private const string SymbolCodes = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\u00A3\u00A5\u00B0\u00B1\u00B3\u00B4\u00B6\u00B8\u00B9\u00BA\u00BB\u00C6\u00C7\u00C8\u00CE\u00D0\u00D6\u00E5\u00F2";
      private const string SymbolZeichen = "ΑΒΧΔΕΦΓΗΙϑΚΛΜΝΟΠΘΡΣΤΥςΩΞΨΖαβχδεφγηιϕκλμνοπθρστυϖωξψζ≤∞°±≥×∂÷≠≡≈∅∩∪∈∠√∑∫";
      // Zeichensätze (CharSet) in der Reihenfolge, in der Unicode2Charset sie versucht, und ihre Codepages (Symbol: oben)
      private static readonly int[] CharSets = { 0, 2, 238, 204, 161, 162, 177, 178, 186, 222, 128, 129, 134, 136 };
      /// <summary>
      /// The two arrays run in parallel: CodePages[i] belongs to CharSets[i]. The 0 of the Symbol
      /// set never reaches GetEncoding, because both callers handle CharSet 2 themselves.
      /// </summary>
      private static readonly int[] CodePages = { 1252, 0, 1250, 1251, 1253, 1254, 1255, 1256, 1257, 874, 932, 949, 936, 950 };
      //****************************************************************************
      private static Encoding Kodierung( int CharSet )
      {
         int i = Array.IndexOf( CharSets, CharSet );
         // Unknown character sets are read as 1252. Encoding throws for characters the code page
         // lacks, and Unicode2Charset relies on that to move on. Decoding replaces unknown bytes.
         return Encoding.GetEncoding( i < 0 ? 1252 : CodePages[i], EncoderFallback.ExceptionFallback, DecoderFallback.ReplacementFallback );
      }//Kodierung
      //****************************************************************************
      private static unsafe string Zeichen( ref byte Text, int Anzahl, int CharSet )
      {
         // Text is the first of Anzahl bytes. Multi-byte code pages decode them together.
         byte[] b = new byte[Anzahl];
         fixed( byte* p = &Text )
         {
            Marshal.Copy( ( IntPtr )p, b, 0, Anzahl );
         }
         if( 2 == CharSet )
         {
            char[] c = new char[Anzahl];
            for( int i = 0; i < Anzahl; i++ )
            {
               int k = SymbolCodes.IndexOf( ( char )b[i] );
               // Bytes outside the table keep their own code point.
               c[i] = k < 0 ? ( char )b[i] : SymbolZeichen[k];
            }
            return new string( c );
         }
         return Kodierung( CharSet ).GetString( b );
      }//Zeichen
      //****************************************************************************
      /// <summary>
      /// Code (1 oder 2 Bytes ab Code) des Zeichens im ersten Zeichensatz, der es hat; der vorige Zeichensatz wird
      /// zuerst versucht. Gibt die Anzahl Bytes zurück, 0 wenn kein Zeichensatz das Zeichen hat.
      /// </summary>
      public static unsafe int Unicode2Charset( char Unicode, ref byte Code, ref byte CharSet, byte CharSetVorher )
      {
         // The previous set is tried first, so a character it has keeps that set. It comes up
         // again at its usual place without changing the result.
         int[] Folge = new int[CharSets.Length + 1];
         Folge[0] = CharSetVorher;
         CharSets.CopyTo( Folge, 1 );
         foreach( int cs in Folge )
         {
            byte[] b;
            if( 2 == cs )
            {
               int k = SymbolZeichen.IndexOf( Unicode );
               if( k < 0 )
               {
                  continue;
               }
               b = new byte[] { ( byte )SymbolCodes[k] };
            }
            else
            {
               try
               {
                  // A code page that cannot be loaded is skipped as well, because GetEncoding runs
                  // inside the try.
                  b = Kodierung( cs ).GetBytes( new char[] { Unicode } );
               }
               catch
               {
                  continue;
               }
            }
            fixed( byte* p = &Code )
            {
               // Code needs room for two bytes, since the double-byte code pages give two.
               Marshal.Copy( b, 0, ( IntPtr )p, b.Length );
            }
            CharSet = ( byte )cs;
            return b.Length;
         }
         return 0;
      }//Unicode2Charset
      #endregion Zeichensatz
      #region Vektorfont
      //****************************************************************************
      // Die Vektorschriften zeichnen den Umriss der Festbreitenschrift des Systems, in Linien zerlegt (alle Namen
      // denselben); jedes Zeichen steht in einer Zelle der Breite TeilungVFB * Texthöhe * Breitenfaktor.
      private static List<string> FontsVFB = new List<string>();
      /// <summary>
      /// Every name draws the system's monospaced font.
      /// </summary>
      private static FontFamily FamilieVFB = FontFamily.GenericMonospace;
      private static RectangleF VersalVFB = Versal( FamilieVFB, FontStyle.Regular, 1000 );
      /// <summary>
      /// Cell width per unit of height. An advance of 600 and an "H" of 660 at size 1000 give 0.91,
      /// so text 5 high has cells 4.55 wide.
      /// </summary>
      private static double TeilungVFB = Messe( new Font( FamilieVFB, 1000, FontStyle.Regular, GraphicsUnit.Pixel ), "0" ) / VersalVFB.Height;
      private static double SkalaVFB;
      //****************************************************************************
      public static int HoleAnzahlLinienVFB()
      {
         // Caller arrays for HoleLinienVFB must hold this many lines.
         return 2000;
      }//HoleAnzahlLinienVFB
      //****************************************************************************
      /// <summary>
      /// Werte für InitFontVFB/HoleLinienVFB: 0 Höhe, 1 Winkel (Grad), 2 (frei), 3 Breitenfaktor, 4/5 Startpunkt x/y.
      /// </summary>
      public static int HoleAnzahlInitVFB()
      {
         return 6;
      }//HoleAnzahlInitVFB
      //****************************************************************************
      public static int HoleFontIndexVFB( string FontName, int Laenge )
      {
         // Names are cut to Laenge. A known name keeps its index.
         string Name = FontName.Substring( 0, Math.Min( Laenge, FontName.Length ) );
         if( !FontsVFB.Contains( Name ) )
         {
            FontsVFB.Add( Name );
         }
         return FontsVFB.IndexOf( Name );
      }//HoleFontIndexVFB
      //****************************************************************************
      public static unsafe void InitFontVFB( int FontIndex, ref double Werte )
      {
         fixed( double* w = &Werte )
         {
            // The scale is shared by all font indices. HoleLinienVFB uses the one set last, so it
            // must follow InitFontVFB for the same height.
            SkalaVFB = w[0] / VersalVFB.Height;
         }
      }//InitFontVFB
      //****************************************************************************
      /// <summary>
      /// Linien des Zeichens an der Stelle Position (ab 1) des Textes, dessen Grundlinie am Startpunkt beginnt;
      /// gibt ihre Anzahl zurück.
      /// </summary>
      public static unsafe int HoleLinienVFB( char Zeichen, int Position, ref double Werte, ref double xA, ref double yA, ref double xE, ref double yE )
      {
         int n = 0;
         fixed( double* w = &Werte, xa = &xA, ya = &yA, xe = &xE, ye = &yE )
         using( GraphicsPath pf = new GraphicsPath() )
         {
            pf.AddString( Zeichen.ToString(), FamilieVFB, 0, 1000, PointF.Empty, Format );
            // Curves become straight lines within 2 units of the outline at size 1000.
            pf.Flatten( null, 2 );
            if( pf.PointCount == 0 )
            {
               return 0;
            }
            PointF[] pt = pf.PathPoints;
            byte[] Typ = pf.PathTypes;
            double xZelle = w[4] + ( Position - 1 ) * TeilungVFB * w[0] * w[3];
            double[] x = new double[pt.Length], y = new double[pt.Length];
            for( int i = 0; i < pt.Length; i++ )
            {
               x[i] = xZelle + pt[i].X * SkalaVFB * w[3];
               // Path y points down. The lower edge of the "H", the base line, maps onto the start
               // y.
               y[i] = w[5] + ( VersalVFB.Bottom - pt[i].Y ) * SkalaVFB;
               // Turned by w[1] degrees about the start point.
               clsVektor2D.DrehePunktXY( w[1], w[4], w[5], ref x[i], ref y[i] );
            }
            // Jeder Umriss ist geschlossen: nach seinem letzten Punkt folgt die Linie zurück zum ersten.
            int Start = 0;
            // At most HoleAnzahlLinienVFB lines; any further ones are dropped.
            for( int i = 1; i <= pt.Length && n < HoleAnzahlLinienVFB(); i++ )
            {
               int k = i;
               // A point whose type has 0 in its low three bits starts a new figure. Before it,
               // the previous figure is closed back to its first point, and the last figure is
               // closed at the end.
               if( i == pt.Length || ( Typ[i] & 7 ) == 0 )
               {
                  k = Start;
                  Start = i;
               }
               // xA to yE are the first elements of caller arrays with room for
               // HoleAnzahlLinienVFB values.
               xa[n] = x[i - 1]; ya[n] = y[i - 1]; xe[n] = x[k]; ye[n] = y[k]; n++;
            }
         }
         return n;
      }//HoleLinienVFB
      //****************************************************************************
      public static double TextLaengeVFB( double Hoehe, double BreitenFaktor, int Anzahl )
      {
         return Anzahl * TeilungVFB * Hoehe * BreitenFaktor;
      }//TextLaengeVFB
      //****************************************************************************
      public static double BreitenFaktorVFB( double Hoehe, double Laenge, int Anzahl )
      {
         // Inverse of TextLaengeVFB. An Anzahl or Hoehe of 0 gives infinity or NaN, not an
         // exception.
         return Laenge / ( Anzahl * TeilungVFB * Hoehe );
      }//BreitenFaktorVFB
      #endregion Vektorfont
   }
}
