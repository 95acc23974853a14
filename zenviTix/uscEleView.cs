/*
 * Displays a vector drawing model of lines, points, circles and arcs, texts, images and inserted
 * blocks in a double-buffered panel, and lets the user zoom, pan and pick elements with the mouse.
 * Every redraw goes through ZeichneElementeNeu, which derives the scale from the current entry of
 * the ZoomWerte stack, takes a device context on the back buffer, walks the element range
 * recursively with ZeichneElemente and then copies the buffer to the screen. The mouse handlers
 * record strokes and read them as zoom gestures in HoleZoom, as a rubber-band zoom, or as a click
 * that searches for elements and raises MausMsg. The crosshair, the rubber band and the elements
 * that follow the mouse are drawn straight onto the screen with an XOR pen and are erased by
 * drawing them again, so their on/off flags must stay in step with what is on screen. Wheel zoom
 * comes from the panel's MouseWheel event or, in AutoWheel modes 3 and 4, from a hook on a parent
 * window procedure.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using calveLio;
using drariBex;
using norreRio;

namespace zenviTix
{
   /// <summary>
   /// Tables, matrix and element range are set through public setters and take effect on the next
   /// redraw; InitGraphicsBuffer, reached through a resize, SetPlotFlaeche, SetZoomZurueck or
   /// ZeichneNeu, is what reallocates the back buffer and redraws.
   /// </summary>
   public class uscEleView : System.Windows.Forms.UserControl
   {
      #region propItems
      /// <summary>
      /// Bit set for the cursor shapes: 1 arrow, 2 full-width crosshair, 4 small cross, 8 square;
      /// the start value 3 shows the arrow and the crosshair together.
      /// </summary>
      private int FlagsMausCursor = 3;
      private string myFontName = "Arial";
      #endregion propItems
      //****************************************************************************
      public uscEleView()
      {
         InitializeComponent();
         // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the
         // control do all of its painting itself in the paint message, with double buffering to
         // reduce flicker.
         this.SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );
         // The navigation panel's height at this point is kept as the thickness that Navigation
         // uses when it docks the panel to any side.
         PixelNavigation = panNavigation.Height;
         // Sets a default plot area 118.9 wide and 84.1 high starting at the origin; this also
         // resets the zoom stack and allocates the first back buffer.
         SetPlotFlaeche( 0, 0, 118.9, 84.1 );
      }//uscEleView
      #region ueberWindow
      #region WndProc
      /// <summary>
      /// GWL_WNDPROC selects the window procedure slot for SetWindowLong, and WM_MOUSEWHEEL is the
      /// one message the hook looks at.
      /// </summary>
      private const int GWL_WNDPROC = -4;
      private const int WM_MOUSEWHEEL = 0x020A;
      /// <summary>
      /// One overload installs a managed delegate as the procedure, the other puts back a raw
      /// procedure pointer saved earlier.
      /// </summary>
      [DllImport( "user32", EntryPoint = "SetWindowLong" )]
      static extern IntPtr SetWindowLong( IntPtr hWnd, int nIndex, Win32WndProc newProc );
      [DllImport( "user32", EntryPoint = "SetWindowLong" )]
      static extern IntPtr SetWindowLong( IntPtr hWnd, int nIndex, IntPtr newProc );
      /// <summary>
      /// Used to forward every message to the window procedure that was replaced.
      /// </summary>
      [DllImport( "user32", EntryPoint = "CallWindowProc" )]
      static extern int CallWindowProc( IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, int wParam, int lParam );
      //****************************************************************************
      private IntPtr oldWndProc = IntPtr.Zero;
      /// <summary>
      /// Handle of the parent window whose procedure is replaced; oldWndProc is non-zero only while
      /// the hook is installed.
      /// </summary>
      private IntPtr parWndProc = IntPtr.Zero;
      //****************************************************************************
      private delegate int Win32WndProc( IntPtr hWnd, int Msg, int wParam, int lParam );
      /// <summary>
      /// The delegate is kept in a field so the garbage collector keeps it alive for as long as the
      /// native window procedure points to it.
      /// </summary>
      private Win32WndProc newWndProc;
      //****************************************************************************
      private int MsgWndProc( IntPtr hWnd, int Msg, int wParam, int lParam )
      {
         // Only the wheel message is examined; every message, the wheel included, is still passed
         // on through CallWindowProc, so the parent window keeps its normal behaviour.
         switch( Msg )
         {
            case WM_MOUSEWHEEL:
               // CanWheelMouse is true only while the mouse is over the panel (set on enter or
               // move, cleared on leave), so wheel turns elsewhere in the parent do not zoom.
               if( CanWheelMouse )
               {
                  // The high word of wParam holds the signed wheel delta; shifting the int right
                  // by 16 keeps the sign, so 0xFF880000 gives -120. The zoom centre is the last
                  // mouse position seen over the panel.
                  RechneWheelZoom( ptLast.X, ptLast.Y, ( wParam >> 16 ) );
               }
               break;
         }
         return CallWindowProc( oldWndProc, hWnd, Msg, wParam, lParam );
      }//MsgWndProc
      //****************************************************************************
      public void SetWindowProcHandle()
      {
         // Removes any hook and forgets the parent handle, so a later change of ModusAutoWheel
         // cannot reinstall it.
         CloseWinProc();
         parWndProc = IntPtr.Zero;
      }//SetWindowProcHandle
      //****************************************************************************
      public void SetWindowProcHandle( IntPtr hWnd )
      {
         // An earlier hook is removed first, so oldWndProc always belongs to the parent that is
         // hooked now.
         CloseWinProc();
         parWndProc = hWnd;
         StartWinProc();
      }//SetWindowProcHandle
      //****************************************************************************
      private void StartWinProc()
      {
         try
         {
            // The hook is installed only in wheel modes 3 and 4; in other modes the handle is just
            // stored, and setting ModusAutoWheel to 3 or 4 later starts it.
            if( ModusAutoWheel == 3 || ModusAutoWheel == 4 )
            {
               newWndProc = new Win32WndProc( MsgWndProc );
               // SetWindowLong returns the previous procedure pointer, which MsgWndProc forwards
               // to and CloseWinProc puts back.
               oldWndProc = SetWindowLong( parWndProc, GWL_WNDPROC, newWndProc );
            }
         }
         catch
         {
            // If the native call fails, oldWndProc is cleared so CloseWinProc will not try to
            // restore anything.
            oldWndProc = IntPtr.Zero;
         }
      }//StartWinProc
      //****************************************************************************
      private void CloseWinProc()
      {
         try
         {
            // Restoring only when a previous procedure was saved makes repeated calls do nothing;
            // Dispose, ModusAutoWheel and both SetWindowProcHandle overloads call this.
            if( oldWndProc != IntPtr.Zero )
            {
               SetWindowLong( parWndProc, GWL_WNDPROC, oldWndProc );
               oldWndProc = IntPtr.Zero;
            }
         }
         catch { }
      }//CloseWinProc
      #endregion WndProc
      #endregion ueberWindow
      #region ueberMaus
      //****************************************************************************
      public class MausEventArgs : EventArgs
      {
         /// <summary>
         /// panAnzeige_MouseUp passes 1 for both of these numbers.
         /// </summary>
         public readonly int AnzeigeEvent;
         public readonly int EventTyp;
         /// <summary>
         /// Click position in model units, converted from panel pixels by Pixel2Meter.
         /// </summary>
         public double xKlick, yKlick;
         /// <summary>
         /// Elements found near the click, or null when bit 1 of FangModus is clear and no search
         /// ran.
         /// </summary>
         public ArrayList Elemente;
         public MausEventArgs( int AnzeigeEvent, int EventTyp, double xKlick, double yKlick, ArrayList Elemente )
         {
            this.AnzeigeEvent = AnzeigeEvent;
            this.EventTyp = EventTyp;
            this.xKlick = xKlick;
            this.yKlick = yKlick;
            this.Elemente = Elemente;
         }//MausEventArgs
      }//MausEventArgs
      //****************************************************************************
      public delegate void MausEventHandler( object sender, MouseEventArgs mea, MausEventArgs args );
      /// <summary>
      /// Raised on mouse up for a press that was not used up as a zoom gesture.
      /// </summary>
      public event MausEventHandler MausMsg;
      //****************************************************************************
      protected virtual void OnMausMsg( MouseEventArgs mea, MausEventArgs e )
      {
         // With no handler attached the event delegate is null, so the check keeps the call from
         // throwing.
         if( MausMsg != null )
         {
            MausMsg( this, mea, e );
         }
      }//OnMausMsg
      #endregion ueberMaus
      #region ueberElement
      //****************************************************************************
      private clsElemente myEleMaus = null;
      /// <summary>
      /// EleMausXorAktiv tells whether the mouse-following elements are currently XOR-drawn on
      /// screen at ptMausLast, that is whether one more draw is needed to erase them.
      /// </summary>
      private bool EleMausXorAktiv = false;
      private Point ptMausLast;
      //****************************************************************************
      private clsStiftTabelle myStiftTabelle = null;
      /// <summary>
      /// The four tables are optional: without a pen table the first pen is kept, without a font
      /// table all text is drawn in Arial through GDI+, without a line-type table lines are solid,
      /// and without a layer table no layer is hidden.
      /// </summary>
      private clsFontTabelle myFontTabelle = null;
      private clsLTypeTabelle myLTypeTabelle = null;
      private clsFolienTabelle myFolienTabelle = null;
      //****************************************************************************
      private clsElemente myEle = null;
      /// <summary>
      /// Inclusive index range into myEle.EleModell drawn by ZeichneElementeNeu; the defaults 0 and
      /// -1 form an empty range, so the drawing loop runs zero times.
      /// </summary>
      private int myStartEle = 0;
      private int myEndeEle = -1;
      /// <summary>
      /// Model-to-view transform applied to every top-level element and to the click search;
      /// SetDrehMatrix loads into this instance with Neu instead of replacing it.
      /// </summary>
      private DMatrix myMatrix = new DMatrix( 4 );
      //****************************************************************************
      private double[] xAvfb, yAvfb, xEvfb, yEvfb, WerteInitVFB;
      //****************************************************************************
      public void SetElemente( clsElemente e, int Start, int Ende )
      {
         // Nothing is checked here: the caller must pass a range inside e.EleModell, because
         // ZeichneElemente indexes the list directly.
         myEle = e;
         myStartEle = Start;
         myEndeEle = Ende;
      }//SetElemente
      //****************************************************************************
      public void SetElemente( int Start, int Ende )
      {
         // Keeps the current model and changes only the range; with no model set,
         // ZeichneElementeNeu skips drawing.
         myStartEle = Start;
         myEndeEle = Ende;
      }//SetElemente
      //****************************************************************************
      public void SetElemente( int Start )
      {
         // Start equal to End selects exactly one element.
         myStartEle = Start;
         myEndeEle = Start;
      }//SetElemente
      //****************************************************************************
      public void SetElemente( clsElemente e, int Start )
      {
         this.SetElemente( e, Start, Start );
      }//SetElemente
      //****************************************************************************
      public void SetElemente( clsElemente e )
      {
         this.SetElemente();
         // A range with End before Start marks a model whose range was never computed;
         // InitElemente fills it in, and if it cannot, the range stays empty and nothing is drawn.
         if( e.EndeElement < e.StartElement )
         {
            InitElemente( e );
         }
         this.SetElemente( e, e.StartElement, e.EndeElement );
      }//SetElemente
      //****************************************************************************
      public void SetElemente()
      {
         // Back to the empty state that ZeichneElementeNeu treats as nothing to draw.
         myEle = null;
         myStartEle = 0;
         myEndeEle = -1;
      }//SetElemente
      //****************************************************************************
      private void InitElemente( clsElemente Ele )
      {
         // Any exception, for example an index past the end of EleModell while stepping over a
         // block, is swallowed and leaves StartElement and EndeElement unchanged.
         try
         {
            int MaxEle = Ele.EleModell.Count;
            int MaxBlock = 0;
            int StartEntitie = -1;
            int EndeEntitie = -1;
            // First pass: steps over each block definition together with its AnzElemente contents,
            // records the largest block number and notes the index of the first entry outside any
            // block.
            for( int Start = 0; Start < MaxEle; Start++ )
            {
               clsElement EntEle = ( clsElement )Ele.EleModell[Start];
               if( ElementTyp.Block == EntEle.lw )
               {
                  clsEleBlock BlockEle = ( clsEleBlock )EntEle;
                  if( MaxBlock <= BlockEle.PtrBlock )
                  {
                     MaxBlock = BlockEle.PtrBlock;
                  }
                  // Adding AnzElemente here plus the loop's own increment moves Start to the entry
                  // after the block's last content. Example: a header at 4 with 3 contents
                  // continues at 8.
                  Start += BlockEle.AnzElemente;
               }
               else
               {
                  if( -1 == StartEntitie )
                  {
                     StartEntitie = Start;
                  }
               }
            }//for
            // A model made only of block definitions has nothing to draw at top level, so no range
            // is set.
            if( -1 == StartEntitie )
            {
               return;
            }
            // The largest block number must match the model's own MaxBlockCount before
            // Ptr2EleBlock is built with that many slots; otherwise the range is left unset.
            if( MaxBlock != Ele.MaxBlockCount )
            {
               return;
            }
            // Maps 1-based block numbers to PtrArray + 1, so an Insert with BlockNmr n later finds
            // its definition at EleModell[Ptr2EleBlock[n - 1] - 1]. Block number 1 goes to slot 0.
            Ele.Ptr2EleBlock = new int[MaxBlock];
            for( int Start = 0; Start < MaxEle; Start++ )
            {
               clsElement EntEle = ( clsElement )Ele.EleModell[Start];
               if( ElementTyp.Block == EntEle.lw )
               {
                  clsEleBlock BlockEle = ( clsEleBlock )EntEle;
                  Ele.Ptr2EleBlock[BlockEle.PtrBlock - 1] = BlockEle.PtrArray + 1;
                  int MaxEleBlock = BlockEle.AnzElemente;
                  // Walks the block's contents one by one; a nested block definition, or an Insert
                  // of the block into itself, ends the setup without setting a range, so the
                  // renderer's recursion into inserts never meets a block that inserts itself
                  // directly.
                  while( MaxEleBlock > 0 )
                  {
                     Start++;
                     MaxEleBlock--;
                     EntEle = ( clsElement )Ele.EleModell[Start];
                     if( ElementTyp.Insert == EntEle.lw )
                     {
                        if( ( ( clsEleInsert )EntEle ).BlockNmr != BlockEle.PtrBlock )
                        {
                           continue;
                        }
                        return;
                     }
                     if( ElementTyp.Block == EntEle.lw )
                     {
                        return;
                     }
                  }//while
               }
               else
               {
                  // Every top-level non-block index overwrites this, so after the loop it holds
                  // the last one.
                  EndeEntitie = Start;
               }
            }//for
            // Both bounds are written only when the last top-level index is not before the first.
            if( EndeEntitie < StartEntitie )
            {
               return;
            }
            // Both bounds are written together and only after every check passed, so the model
            // never ends up with just one of them changed.
            Ele.StartElement = StartEntitie;
            Ele.EndeElement = EndeEntitie;
         }
         catch { }
      }//InitElemente
      //****************************************************************************
      #endregion ueberElement
      #region uebersWheel
      //****************************************************************************
      private bool CanWheelMouse = false;
      //****************************************************************************
      public void SetStiftTabelle( clsStiftTabelle StiftTabelle )
      {
         myStiftTabelle = StiftTabelle;
      }//SetStiftTabelle
      //****************************************************************************
      public void SetStiftTabelle()
      {
         // Default table of 256 pens in which pen i gets the colour clsFarbauswahl.GetFarbeAC(i).
         clsStiftTabelle StiftTabelle = new clsStiftTabelle( 256 );
         for( int i = 0; i < 256; i++ )
         {
            StiftTabelle.SetPen( i, clsFarbauswahl.GetFarbeAC( i ) );
         }
         myStiftTabelle = StiftTabelle;
      }//SetStiftTabelle
      //****************************************************************************
      public void SetFontTabelle( clsFontTabelle FontTabelle )
      {
         myFontTabelle = FontTabelle;
      }//SetFontTabelle
      //****************************************************************************
      public void SetLTypeTabelle( clsLTypeTabelle LTypeTabelle )
      {
         myLTypeTabelle = LTypeTabelle;
      }//SetLTypeTabelle
      //****************************************************************************
      public void SetFolienTabelle( clsFolienTabelle FolienTabelle )
      {
         myFolienTabelle = FolienTabelle;
      }//SetFolienTabelle
      //****************************************************************************
      public void SetDrehMatrix( DMatrix m )
      {
         // Neu loads m into the existing myMatrix, so the field keeps the instance that
         // SetzeZoomMinMax, the redraw and the click search all read.
         myMatrix.Neu( m );
      }//SetDrehMatrix
      //****************************************************************************
      public void SetPlotFlaeche( double xPlotMin, double yPlotMin, double xPlotMax, double yPlotMax )
      {
         // Resets the zoom stack: slot 0 holds the whole plot area as origin plus width and
         // height, and slot 1 starts as a copy of it and is the level drawn. Example: (0, 0,
         // 118.9, 84.1) stores origin (0, 0) and size 118.9 by 84.1.
         PtrAktuellerZoomWert = 0;
         ZoomWerte[PtrAktuellerZoomWert] = new DDPoint( xPlotMin, yPlotMin, 0, xPlotMax - xPlotMin, yPlotMax - yPlotMin, 0 );
         PtrAktuellerZoomWert++;
         ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
         // Reallocates the back buffer and redraws with the new area.
         InitGraphicsBuffer();
      }//SetPlotFlaeche
      //****************************************************************************
      public DPoint GetPlotFlaecheGesamt()
      {
         // The stored panel size is refreshed before converting so a resize shows up at once;
         // ScaleFaktor is still the one from the last redraw.
         ViewWidth = panAnzeige.Width;
         ViewHeight = panAnzeige.Height;
         // Example: a 1001 by 501 pixel panel at 10 pixels per unit gives 100 by 50 units.
         return new DPoint( ( ViewWidth - 1 ) / ScaleFaktor, ( ViewHeight - 1 ) / ScaleFaktor );
      }//GetPlotFlaecheGesamt
      //****************************************************************************
      public void SetZoomZurueck()
      {
         // Recomputes slot 0 from the elements' bounding box when ZoomZurueckMinMax is set, then
         // drops every deeper zoom level by making slot 1 a copy of slot 0.
         SetzeZoomMinMax();
         PtrAktuellerZoomWert = 1;
         ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
         InitGraphicsBuffer();
      }//SetZoomZurueck
      //****************************************************************************
      public void SetzeZoomClassicAktiv()
      {
         // Arms the rectangle zoom for the next left-button drag only; panAnzeige_MouseUp sets
         // ZoomClassic back to 0 afterwards.
         ZoomClassic = 1;
      }//SetzeZoomClassicAktiv
      //****************************************************************************
      public void ZeichneNeu()
      {
         // Only the buffer is rebuilt and redrawn; ZoomWerte stays as it is.
         InitGraphicsBuffer();
      }//ZeichneNeu
      //****************************************************************************
      public void SetMausElemente()
      {
         // Elements still on screen are XOR-drawn once more at their last position to erase them
         // before the model is dropped.
         if( EleMausXorAktiv )
         {
            ZeichneMausElemente( ptMausLast, FarbeHintergrund );
         }
         myEleMaus = null;
         EleMausXorAktiv = false;
      }//SetMausElemente
      //****************************************************************************
      public void SetMausElemente( clsElemente EleMaus )
      {
         SetMausElemente();
         // Same range setup as in SetElemente(clsElemente): InitElemente runs only when the
         // model's range is still empty.
         if( EleMaus.EndeElement < EleMaus.StartElement )
         {
            InitElemente( EleMaus );
         }
         // Nothing is drawn here; the elements first appear at the next mouse move over the panel.
         myEleMaus = EleMaus;
      }//SetMausElemente
      //****************************************************************************
      private void ZeichneMausElemente( Point pPixel, int FarbeXOR )
      {
         // The mouse position becomes an offset in model units that ZeichneElemente adds to every
         // element, so the elements appear moved to the cursor.
         DPoint Punkt = Pixel2Meter( pPixel.X, pPixel.Y );
         // Draws straight onto the panel's screen surface, not into the back buffer; the next
         // buffer render paints over it, which is why CopyGraphicsBuffer clears EleMausXorAktiv.
         Graphics g = panAnzeige.CreateGraphics();
         // grafxView and hdcView are the fields ZeichneElemente and its helpers draw through, so
         // they are pointed at this screen DC for the duration of the call.
         grafxView = g;
         hdcView = g.GetHdc();
         Win32Support.SetzeFenster( hdcView, panAnzeige );
         Win32Support.SetROP2( hdcView, 7 ); // XOR-Pen  {NOT Screen} XOR {Pen}
         Win32Support.SetBkMode( hdcView, 1 );
         // This first pen stays selected only until ZeichneElemente, with a pen table set,
         // replaces it by a pen built from an element's colour.
         IntPtr oldPen = Win32Support.CreatePen( 0, 1, ( FarbeXOR ^ 0xFFFFFF ) );
         IntPtr oldDC = Win32Support.SelectObject( hdcView, oldPen );
         // Values of -1 force ZeichneElemente to look up a pen for the first element.
         int LastBreite = -1;
         int LastFarbe = -1;
         int LastStift = -1;
         // A new DMatrix(4) is passed instead of myMatrix, and the range is the mouse model's own
         // StartElement to EndeElement.
         ZeichneElemente( myEleMaus, Punkt.x0, Punkt.y0, FarbeXOR, ref oldDC, ref oldPen, 0, myEleMaus.StartElement, myEleMaus.EndeElement, new DMatrix( 4 ), ref LastBreite, ref LastFarbe, ref LastStift );
         // The DC's original pen is put back before the last pen ZeichneElemente created is
         // deleted, since a GDI object should not be deleted while it is selected.
         Win32Support.SelectObject( hdcView, oldDC );
         Win32Support.DeleteObject( oldPen );
         g.ReleaseHdc( hdcView );
         g.Dispose();
      }//ZeichneMausElemente
      #endregion uebersWheel
      #region uebersCursor
      //****************************************************************************
      public String FontName
      {
         get { return myFontName; }
         set { myFontName = value; }
      }//FontName
      //****************************************************************************
      public bool SetMausCursorPfeil
      {
         // Bit 1 reflects the arrow cursor.
         get { return ( ( FlagsMausCursor & 1 ) == 1 ); }
         set
         {
            // Clearing the bit first and setting it again only for true leaves the other cursor
            // bits unchanged.
            FlagsMausCursor = FlagsMausCursor & ~1;
            if( value )
            {
               FlagsMausCursor = FlagsMausCursor | 1;
               panAnzeige.Cursor = System.Windows.Forms.Cursors.Default;
               return;
            }
            // Without the arrow the panel shows the cursor loaded from the resource
            // CursorViewer.cur that sits beside this type.
            panAnzeige.Cursor = new System.Windows.Forms.Cursor( this.GetType(), "CursorViewer.cur" );
         }
      }//SetMausCursorPfeil
      //****************************************************************************
      public bool SetMausCursorFadenkreuz
      {
         get { return ( ( FlagsMausCursor & 2 ) == 2 ); }
         set
         {
            // ZeichneKreuz draws whatever shapes the current flags select, so the visible shape is
            // XOR-erased before the flags change; an erase after the change would draw a different
            // shape and leave the old one on screen.
            if( CursorXorAktiv )
            {
               CursorXorAktiv = false;
               ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
            FlagsMausCursor = FlagsMausCursor & ~2;
            if( value )
            {
               FlagsMausCursor = FlagsMausCursor | 2;
            }
         }
      }//SetMausCursorFadenkreuz
      //****************************************************************************
      public bool SetMausCursorKreuz
      {
         get { return ( ( FlagsMausCursor & 4 ) == 4 ); }
         set
         {
            // Same erase-before-change rule as for the crosshair.
            if( CursorXorAktiv )
            {
               CursorXorAktiv = false;
               ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
            FlagsMausCursor = FlagsMausCursor & ~4;
            if( value )
            {
               FlagsMausCursor = FlagsMausCursor | 4;
            }
         }
      }//SetMausCursorKreuz
      //****************************************************************************
      public bool SetMausCursorQuadrat
      {
         get { return ( ( FlagsMausCursor & 8 ) == 8 ); }
         set
         {
            // Same erase-before-change rule as for the crosshair.
            if( CursorXorAktiv )
            {
               CursorXorAktiv = false;
               ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
            FlagsMausCursor = FlagsMausCursor & ~8;
            if( value )
            {
               FlagsMausCursor = FlagsMausCursor | 8;
            }
         }
      }//SetMausCursorQuadrat
      //****************************************************************************
      #endregion uebersCursor
      #region ueber Linien
      //****************************************************************************
      private void ZeichneLinieLType( int idx, double xA, double yA, double xE, double yE, ref double OffsetStart )
      {
         DDPoint[] Dash = null;
         // The dashes come back for a line of this length laid along the x axis from the origin;
         // OffsetStart carries the pattern's phase in and out.
         double LinienLaenge = clsVektor2D.Linie2Laenge( xA, yA, xE, yE );
         double LinienWinkel = clsVektor2D.Punkt2Winkel( xA, yA, xE, yE );
         // MaxMuster is the number of dash segments written into Dash.
         int MaxMuster = myLTypeTabelle.HoleLTypeMuster( idx, LinienLaenge, ref OffsetStart, ref Dash );
         for( int IndexMuster = 0; IndexMuster < MaxMuster; IndexMuster++ )
         {
            // Each dash end is rotated about the origin by the line's angle, then moved by the
            // start point in the pixel formulas below.
            clsVektor2D.DrehePunktXY( LinienWinkel, 0, 0, ref Dash[IndexMuster].x0, ref Dash[IndexMuster].y0 );
            clsVektor2D.DrehePunktXY( LinienWinkel, 0, 0, ref Dash[IndexMuster].x1, ref Dash[IndexMuster].y1 );
            // Model x maps to pixels as (x - xMiView) * ScaleFaktor, rounded by Convert.ToInt32.
            int x0Pixel = Convert.ToInt32( ( xA - xMiView + Dash[IndexMuster].x0 ) * ScaleFaktor );
            int x1Pixel = Convert.ToInt32( ( xA - xMiView + Dash[IndexMuster].x1 ) * ScaleFaktor );
            // Screen y grows downward, so y pixels are counted up from the bottom row yViewPixel.
            // Example: with yMiView 0 and 10 pixels per unit, y = 2 lands on row yViewPixel - 20.
            int y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView + Dash[IndexMuster].y0 ) * ScaleFaktor );
            int y1Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView + Dash[IndexMuster].y1 ) * ScaleFaktor );

            Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
            Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );

         }//for
      }//ZeichneLinieLType
      //****************************************************************************
      private void ZeichneLinieGeclippt( int LinienTyp, double xA, double yA, double xE, double yE )
      {
         // Nothing is drawn when ClipLinie2Rechteck reports 0, meaning no part lies in the view;
         // otherwise the endpoints are moved onto the visible piece.
         if( 0 == clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xA, ref yA, ref xE, ref yE ) )
         {
            return;
         }
         // With a line-type table every line goes through the dash pattern, each line starting at
         // pattern offset 0.
         if( myLTypeTabelle != null )
         {
            double OffsetStart = 0;
            ZeichneLinieLType( LinienTyp, xA, yA, xE, yE, ref OffsetStart );
            return;
         }
         int x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
         int x1Pixel = Convert.ToInt32( ( xE - xMiView ) * ScaleFaktor );
         int y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
         int y1Pixel = yViewPixel - Convert.ToInt32( ( yE - yMiView ) * ScaleFaktor );
         // MoveToEx and LineTo draw with whatever pen is selected into hdcView at the moment.
         Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
         Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
      }//ZeichneLinieGeclippt
      //****************************************************************************
      private void ZeichnePolylinieGedreht( DPoint[] Punkte, int Anzahl, double Winkel, double xDreh, double yDreh )
      {
         int x0Pixel, y0Pixel, x1Pixel, y1Pixel;
         // The start point is reread from the unrotated array at the end of each step, so each
         // vertex is rotated exactly once for each segment it belongs to.
         double xA = Punkte[0].x0;
         double yA = Punkte[0].y0;
         for( int i = 1; i < Anzahl; i++ )
         {
            double xE = Punkte[i].x0;
            double yE = Punkte[i].y0;
            // Both segment ends are rotated by Winkel about (xDreh, yDreh) before clipping, so the
            // outline follows the rotation.
            clsVektor2D.DrehePunktXY( Winkel, xDreh, yDreh, ref xA, ref yA );
            clsVektor2D.DrehePunktXY( Winkel, xDreh, yDreh, ref xE, ref yE );
            // Segments outside the view are skipped but the chain goes on, so a partly visible
            // outline draws only its visible edges.
            if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xA, ref yA, ref xE, ref yE ) )
            {
               x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
               y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
               Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
               x1Pixel = Convert.ToInt32( ( xE - xMiView ) * ScaleFaktor );
               y1Pixel = yViewPixel - Convert.ToInt32( ( yE - yMiView ) * ScaleFaktor );
               Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
            }
            xA = Punkte[i].x0;
            yA = Punkte[i].y0;
         }//for
      }//ZeichnePolylinieGedreht
      //****************************************************************************
      #endregion ueber Linien
      #region ueberText
      //****************************************************************************
      // Text als Linie oder Rechteck, wenn er zu klein für die Darstellung ist
      private void ZeichneTextMetrik( clsEleText EleTxt, double xA, double yA, double LaengeText, double HoeheText, int TextPixel, ref DPoint[] PlotPunkt, ref int AnzahlPunkte, ref double DrehWinkel )
      {
         int x0Pixel, y0Pixel, x1Pixel, y1Pixel;
         double Abstand = LaengeText;
         // Ausrichtung packs two alignments: modulo 3 is horizontal (0 start, 1 centre, otherwise
         // full length back) and division by 3 is vertical. Example: 7 gives horizontal 1, moving
         // the start back by half the length, and vertical 2, moving it down by the full height.
         int Ausrichtung = EleTxt.Ausrichtung % 3;
         if( 1 == Ausrichtung )
         {
            Abstand = Abstand / 2;
         }
         else
         {
            if( 0 == Ausrichtung )
            {
               Abstand = 0;
            }
         }
         double xT0 = xA - Abstand;
         Abstand = HoeheText;
         Ausrichtung = EleTxt.Ausrichtung / 3;
         if( 1 == Ausrichtung )
         {
            Abstand = Abstand / 2;
         }
         else
         {
            if( 0 == Ausrichtung )
            {
               Abstand = 0;
            }
         }
         double yT0 = yA - Abstand;
         // The reference corner is built unrotated and then turned about the insertion point by
         // the text angle.
         clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref xT0, ref yT0 ); // StartPunkt
         // At or below AnzahlPixelText2Linie pixels the text is shown only as a line along its
         // baseline.
         if( TextPixel <= AnzahlPixelText2Linie )
         {
            //**************** Textmetrik: Linie *************
            double xT1 = xT0 + LaengeText;
            double yT1 = yT0;
            // The end point is rotated about the already rotated start, so the line runs at the
            // text angle.
            clsVektor2D.DrehePunktXY( EleTxt.Winkel, xT0, yT0, ref xT1, ref yT1 );
            if( clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xT0, ref yT0, ref xT1, ref yT1 ) != 0 )
            {
               x0Pixel = Convert.ToInt32( ( xT1 - xMiView ) * ScaleFaktor );
               x1Pixel = Convert.ToInt32( ( xT0 - xMiView ) * ScaleFaktor );
               y0Pixel = yViewPixel - Convert.ToInt32( ( yT1 - yMiView ) * ScaleFaktor );
               y1Pixel = yViewPixel - Convert.ToInt32( ( yT0 - yMiView ) * ScaleFaktor );
               Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
               Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
            }
            return;
         }
         //**************** Textmetrik: Rechteck *************
         PlotPunkt = new DPoint[5];
         PlotPunkt[0].x0 = xT0;
         PlotPunkt[0].y0 = yT0;
         PlotPunkt[1].x0 = xT0 + LaengeText;
         PlotPunkt[1].y0 = yT0;
         PlotPunkt[2].x0 = PlotPunkt[1].x0;
         PlotPunkt[2].y0 = yT0 + HoeheText;
         PlotPunkt[3].x0 = xT0;
         PlotPunkt[3].y0 = PlotPunkt[2].y0;
         PlotPunkt[4].x0 = xT0;
         PlotPunkt[4].y0 = yT0;
         AnzahlPunkte = 5;
         // The array, point count and angle go back to the caller through the ref parameters.
         DrehWinkel = EleTxt.Winkel;
         // The rectangle is rotated about its own rotated start corner.
         ZeichnePolylinieGedreht( PlotPunkt, AnzahlPunkte, DrehWinkel, xT0, yT0 );
      }//ZeichneTextMetrik
      //****************************************************************************
      // Umrandung Textmetrik, gibt die Füllfarbe zurück
      private int ZeichneTextUmrandung( clsEleText EleTxt, double xLinks, double xRechts, double yUnten, double yOben, double HoeheText, double xDreh, double yDreh, int FarbeXOR, int LastFarbe )
      {
         // Receives the four frame corners in pixels, with Laenge and Hoehe used as x and y.
         Win32Support.Size[] Quad = new Win32Support.Size[4];
         // ProzentUmrandung packs four byte-sized percentages of the text height: bits 0-7 left,
         // 8-15 top, 16-23 right, 24-31 bottom. Example: 0x0A140A14 with height 5 gives margins of
         // 1.0 left, 0.5 top, 1.0 right and 0.5 bottom.
         double ProUmlLinks = HoeheText * ( Convert.ToDouble( EleTxt.ProzentUmrandung & 0xFF ) / 100 );
         double ProUmlOben = HoeheText * ( Convert.ToDouble( ( EleTxt.ProzentUmrandung & 0xFF00 ) >> 8 ) / 100 );
         double ProUmlRechts = HoeheText * ( Convert.ToDouble( ( EleTxt.ProzentUmrandung & 0xFF0000 ) >> 16 ) / 100 );
         double ProUmlUnten = HoeheText * ( Convert.ToDouble( ( EleTxt.ProzentUmrandung & 0xFF000000L ) >> 24 ) / 100 );
         // Corners run top-left, top-right, bottom-right, bottom-left around the text box widened
         // by those margins.
         double[] xQuad = { xLinks - ProUmlLinks, xRechts + ProUmlRechts, xRechts + ProUmlRechts, xLinks - ProUmlLinks };
         double[] yQuad = { yOben + ProUmlOben, yOben + ProUmlOben, yUnten - ProUmlUnten, yUnten - ProUmlUnten };
         for( int i = 0; i < 4; i++ )
         {
            // Each corner is turned by the text angle about the pivot the caller passes, then
            // converted with the usual pixel formulas.
            clsVektor2D.DrehePunktXY( EleTxt.Winkel, xDreh, yDreh, ref xQuad[i], ref yQuad[i] );
            Quad[i].Laenge = Convert.ToInt32( ( xQuad[i] - xMiView ) * ScaleFaktor );
            Quad[i].Hoehe = yViewPixel - Convert.ToInt32( ( yQuad[i] - yMiView ) * ScaleFaktor );
         }
         // The brush colour is the background pen's colour XORed with FarbeXOR, so it also fits
         // the mouse overlay; this XORed value is what the method returns.
         int FillFarbe = myStiftTabelle.Pens[EleTxt.StiftHintergrund].Farbe ^ FarbeXOR;
         IntPtr FillColor = Win32Support.CreateSolidBrush( FillFarbe );
         IntPtr myFill = Win32Support.SelectObject( hdcView, FillColor );
         int RandFarbe;
         // A marked text (Bits bit 0) whose frame pen differs from its background pen takes
         // LastFarbe, which ZeichneElemente set from the marking pen, so the frame shows the
         // marking colour.
         if( ( EleTxt.Bits & 0x01 ) != 0 && EleTxt.StiftUmrandung != EleTxt.StiftHintergrund )
         {
            // LastFarbe vom selektierten Element
            RandFarbe = LastFarbe;
         }
         else
         {
            RandFarbe = myStiftTabelle.Pens[EleTxt.StiftUmrandung].Farbe;
         }
         int RandBreite = myStiftTabelle.Pens[EleTxt.StiftUmrandung].Breite;
         // A positive Pixelbreite on the text overrides the frame pen's width.
         if( EleTxt.Pixelbreite > 0 )
         {
            RandBreite = EleTxt.Pixelbreite;
         }
         IntPtr FillPen = Win32Support.CreatePen( 0, RandBreite, ( RandFarbe ^ FarbeXOR ) );
         IntPtr myPen = Win32Support.SelectObject( hdcView, FillPen );
         // Polygon closes the four corners itself, fills with the selected brush and outlines with
         // the selected pen.
         Win32Support.Polygon( hdcView, ref Quad[0], 4 );
         // Pen and brush are deselected before deletion and the DC's previous objects restored,
         // leaving hdcView as it was found.
         Win32Support.SelectObject( hdcView, myPen );
         Win32Support.DeleteObject( FillPen );
         Win32Support.SelectObject( hdcView, myFill );
         Win32Support.DeleteObject( FillColor );
         return FillFarbe;
      }//ZeichneTextUmrandung
      //****************************************************************************
      ///////******** DotNet Fonts ********
      private void ZeichneTextDotNet( clsElement EleEnt, System.Drawing.Font msFont, double xA, double yA, double zA, double zE, DMatrix mtx, int LastFarbe, double DrehWinkel, ref DPoint[] PlotPunkt, ref int AnzahlPunkte )
      {
         clsEleText EleTxt = ( clsEleText )EleEnt;
         int Ausrichtung, Farbe, x0Pixel, y0Pixel;
         // GDI+ calls on grafxView cannot run while its HDC is held, so the HDC is released for
         // measuring and drawing and taken back into hdcView before every return.
         grafxView.ReleaseHdc( hdcView );
         // A typographic format with one character range over the whole text gives the tight
         // bounds of the string.
         System.Drawing.StringFormat sf = new System.Drawing.StringFormat( StringFormat.GenericTypographic );
         System.Drawing.CharacterRange[] crange = { new System.Drawing.CharacterRange( 0, EleTxt.Text.Length ) };
         sf.SetMeasurableCharacterRanges( crange );
         // Measured with the font the caller built at 1000 times the model text height, inside a
         // layout rectangle large enough that nothing wraps; sizes are then divided by 1000 to get
         // model units.
         System.Drawing.Region[] regions = grafxView.MeasureCharacterRanges( EleTxt.Text, msFont, new System.Drawing.RectangleF( 0f, 0f, 2147483648f, 2147483648f ), sf );
         RectangleF msBr0 = regions[0].GetBounds( grafxView );
         // Only the matrix is applied to the insertion point; the callers fold the offset into it
         // with MatrixVerschoben.
         clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
         // Horizontal alignment from Ausrichtung modulo 3: 1 moves left by half the measured
         // width, 2 by the full width. Example: a measured width of 3000 shifts by 1.5 units when
         // centred.
         Ausrichtung = EleTxt.Ausrichtung % 3;
         if( 1 == Ausrichtung )
         {
            xA -= msBr0.Width / 2000f;
         }
         else
         {
            if( 2 == Ausrichtung )
            {
               xA -= msBr0.Width / 1000f;
            }
         }
         // The font is rebuilt at the text height in pixels for drawing, while the measured bounds
         // above stay in model units times 1000.
         msFont = new System.Drawing.Font( "Arial", Convert.ToSingle( EleEnt.y1 * ScaleFaktor ), FontStyle.Regular );
         // HoehePixel, the font's line height on this surface, lifts the drawing origin from the
         // converted corner to the top edge where DrawString places text.
         int HoehePixel = Convert.ToInt32( msFont.GetHeight( grafxView ) );
         int TextPixel = Convert.ToInt32( EleEnt.y1 * ScaleFaktor );
         // Vertical alignment from Ausrichtung divided by 3 applies half or the full measured
         // height in the same way.
         Ausrichtung = EleTxt.Ausrichtung / 3;
         if( 1 == Ausrichtung )
         {
            yA -= msBr0.Height / 2000f;
         }
         else
         {
            if( 2 == Ausrichtung )
            {
               yA -= msBr0.Height / 1000f;
            }
         }
         // A closed rectangle over the measured text extent, reused below for the small-text
         // fallbacks.
         PlotPunkt = new DPoint[5];
         PlotPunkt[0].x0 = xA;
         PlotPunkt[0].y0 = yA;
         PlotPunkt[0].z0 = zA;
         PlotPunkt[1].x0 = xA + msBr0.Width / 1000f;
         PlotPunkt[1].y0 = yA;
         PlotPunkt[1].z0 = zA;
         PlotPunkt[2].x0 = PlotPunkt[1].x0;
         PlotPunkt[2].y0 = yA + msBr0.Height / 1000f;
         PlotPunkt[2].z0 = zA;
         PlotPunkt[3].x0 = xA;
         PlotPunkt[3].y0 = PlotPunkt[2].y0;
         PlotPunkt[3].z0 = zA;
         PlotPunkt[4].x0 = PlotPunkt[0].x0;
         PlotPunkt[4].y0 = PlotPunkt[0].y0;
         PlotPunkt[4].z0 = PlotPunkt[0].z0;
         // The text is drawn once, as soon as any of the first four corners lies inside the view;
         // a text with no corner inside draws nothing.
         for( int Index = 0; Index < 4; Index++ )
         {
            //**** weiter wenn Textpositionspunkt in Plotbereich
            if( ( PlotPunkt[Index].x0 >= xMiView ) && ( PlotPunkt[Index].x0 <= xMaView ) && ( PlotPunkt[Index].y0 >= yMiView ) && ( PlotPunkt[Index].y0 <= yMaView ) )
            {
               Rectangle rf = new Rectangle();
               x0Pixel = Convert.ToInt32( ( PlotPunkt[0].x0 - xMiView ) * ScaleFaktor );
               // The GDI+ origin is the top-left pixel, HoehePixel above the converted first
               // corner.
               y0Pixel = yViewPixel - Convert.ToInt32( ( PlotPunkt[0].y0 - yMiView ) * ScaleFaktor ) - HoehePixel;
               rf.X = x0Pixel;
               rf.Y = y0Pixel;
               // Background rectangle size in pixels: the measured size divided by 1000 for model
               // units, times ScaleFaktor.
               rf.Width = Convert.ToInt32( msBr0.Width * ScaleFaktor / 1000 );
               rf.Height = Convert.ToInt32( msBr0.Height * ScaleFaktor / 1000 );
               // Text at or below the line threshold becomes a baseline line, and text at or below
               // the rectangle threshold an outline; each needs the HDC back first because those
               // helpers draw through hdcView.
               if( TextPixel <= AnzahlPixelText2Linie )
               {
                  //**************** Textmetrik: Linie *************
                  hdcView = grafxView.GetHdc();
                  ZeichneLinieGeclippt( EleEnt.LinienTyp, PlotPunkt[0].x0, PlotPunkt[0].y0, PlotPunkt[1].x0, PlotPunkt[1].y0 );
                  return;
               }
               if( TextPixel <= AnzahlPixelText2Rechteck )
               {
                  //**************** Textmetrik: Rechteck *************
                  hdcView = grafxView.GetHdc();
                  AnzahlPunkte = 5;
                  ZeichnePolylinieGedreht( PlotPunkt, AnzahlPunkte, DrehWinkel, zA, zE );
                  return;
               }
               // With a pen table, the background fill uses the text's background pen colour
               // unpacked from the integer with red in the low byte, and the text uses LastFarbe;
               // without one, the control's BackColor and ForeColor are used.
               if( myStiftTabelle != null )
               {
                  // A background is filled only when the background pen differs from the element's
                  // own pen.
                  if( EleTxt.StiftHintergrund != EleEnt.Stift )
                  {
                     Farbe = myStiftTabelle.Pens[EleTxt.StiftHintergrund].Farbe;
                     grafxView.FillRectangle( ( System.Drawing.Brush )new SolidBrush( Color.FromArgb( Farbe & 0xFF, ( Farbe >> 8 ) & 0xFF, ( Farbe >> 16 ) & 0xFF ) ), rf );
                  }
                  grafxView.DrawString( EleTxt.Text, msFont, ( System.Drawing.Brush )( new SolidBrush( Color.FromArgb( LastFarbe & 0xFF, ( LastFarbe >> 8 ) & 0xFF, ( LastFarbe >> 16 ) & 0xFF ) ) ), ( float )x0Pixel, ( float )y0Pixel, sf );
               }
               else
               {
                  if( EleTxt.StiftHintergrund != EleEnt.Stift )
                  {
                     grafxView.FillRectangle( ( System.Drawing.Brush )new SolidBrush( this.BackColor ), rf );
                  }
                  grafxView.DrawString( EleTxt.Text, msFont, ( System.Drawing.Brush )( new SolidBrush( this.ForeColor ) ), ( float )x0Pixel, ( float )y0Pixel, sf );
               }
               break;
            }
         }
         // Reached when no corner is visible or after drawing; either way hdcView is valid again
         // for the next element.
         hdcView = grafxView.GetHdc();
      }//ZeichneTextDotNet
      //****************************************************************************
      private DMatrix MatrixVerschoben( DMatrix mtx, double xVer, double yVer )
      {
         // Returns a new DMatrix loaded from mtx with xVer and yVer added to entries [0, 3] and
         // [1, 3], so the offset travels with the matrix into ZeichneTextDotNet, which applies
         // only the matrix.
         DMatrix m = new DMatrix( 4 );
         m.Neu( mtx );
         m.mtx[0, 3] += xVer;
         m.mtx[1, 3] += yVer;
         return m;
      }//MatrixVerschoben
      #endregion ueberText
      #region zeichneElemente
      //****************************************************************************
      private void ZeichneElemente( clsElemente Ele, double xVer, double yVer, int FarbeXOR, ref IntPtr oldDC, ref IntPtr oldPen, int EbeneBlock, int Start, int MaxEle, DMatrix mtx, ref int LastBreite, ref int LastFarbe, ref int LastStift )
      {
         DMatrix MatrixInsert = new DMatrix( 4 );                          //Matrix für die Einfügepunkte
         DMatrix mtxLast = new DMatrix( 4 );                          //Matrix für die Einfügepunkte
         DPoint[] PlotPunkt = null;
         int EleIndex, Index, AnzahlClipPoints;
         int wPixel, hPixel;
         int x0Pixel, y0Pixel, x1Pixel, y1Pixel;
         int TextPixel = 0;
         int AnzahlPunkte = 0;
         int FarbeFuellung = -1;
         int TextZeichen, Ausrichtung, TextFarbe, FillFarbe;
         int FontInfo, Weight, LenDesc, TextHoehe, Font_Char_Set, FontWinkel, ZeichenSatz, FontHoehe;
         double LaengeText = 0, HoeheText = 0, DrehWinkel = 0, txHoehe = 0, txTiefe = 0, LaengeSplit;
         double BreiteFaktor;
         double xA, yA, zA, xE, yE, zE;
         string TextFontName;
         IntPtr FontHandle, oldFont, FillColor, OldColor;
         Win32Support.TextMetrics tm;
         Win32Support.Size sT0;
         clsTextSplitten.StringSplit[] Arr;
         clsEleText EleTxt = null;
         System.Drawing.FontFamily ff = null;
         System.Drawing.Font msFont = null;
         // Start and MaxEle are an inclusive index range into Ele.EleModell; the loop variable is
         // the parameter itself, so a block definition can skip its contents by adding to Start.
         for( ; Start <= MaxEle; Start++ )
         {
            //**** Punkte vom aktuellen Element holen ************
            clsElement EleEnt = ( clsElement )Ele.EleModell[Start];
            // Each element carries two points; depending on the type the second holds an end
            // point, a size with an angle, a radius with start and end angles, or text length,
            // height and width factor.
            xA = EleEnt.x0; yA = EleEnt.y0; zA = EleEnt.z0;
            xE = EleEnt.x1; yE = EleEnt.y1; zE = EleEnt.z1;
            //**** Layer-Schalter auswerten ******************************************
            bool LayerAKTIV = true;
            // An element is hidden when its layer is switched off or its Bits value has bit 1 set;
            // the drawing cases that check LayerAKTIV skip it, but the pen handling below still
            // runs for it.
            if( myFolienTabelle != null )
            {
               if( myFolienTabelle.Folie[EleEnt.Folie].Ausgeblendet )
               {
                  LayerAKTIV = false;
               }
            }
            if( ( EleEnt.Bits & 2 ) != 0 )  // ausgeblendet
            {
               LayerAKTIV = false;
            }

            //**** Element-Farbe **************************************
            if( myStiftTabelle != null )
            {
               int PenNr;
               PenNr = EleEnt.Stift;
               // A marked element (Bits bit 0) is drawn with the table's marking pen instead of
               // its own.
               if( ( EleEnt.Bits & 1 ) != 0 )
               {
                  PenNr = myStiftTabelle.StiftMarkieren;
               }
               // LastStift, LastFarbe and LastBreite are shared by reference across nested insert
               // calls, so a pen is looked up only when the pen number actually changes.
               if( LastStift != PenNr )
               {
                  // neuen Stift holen
                  LastStift = PenNr;
                  // CheckLastStift fills in the pen's colour and width, and the GDI pen is
                  // replaced only when it returns true.
                  if( myStiftTabelle.CheckLastStift( LastStift, ref LastFarbe, ref LastBreite ) )
                  {
                     // The previously selected object goes back in before the current pen is
                     // deleted, and the newly displaced object is kept in oldDC, so oldDC always
                     // holds what the caller must restore at the end.
                     Win32Support.SelectObject( hdcView, oldDC );
                     Win32Support.DeleteObject( oldPen );
                     // The colour is XORed with FarbeXOR: 0 for the back buffer leaves it
                     // unchanged, while the mouse overlay passes the background colour.
                     oldPen = Win32Support.CreatePen( 0, LastBreite, ( LastFarbe ^ FarbeXOR ) );
                     oldDC = Win32Support.SelectObject( hdcView, oldPen );
                  }
               }//if( LastStift != PenNr )
               // A positive Pixelbreite overrides the pen width for non-text elements; LastStift
               // is set to -1 so the next element goes through CheckLastStift again.
               if( ( EleEnt.Pixelbreite > 0 ) && ( ElementTyp.Text != EleEnt.lw ) )
               {
                  if( EleEnt.Pixelbreite != LastBreite )
                  {
                     LastBreite = EleEnt.Pixelbreite;
                     LastStift = -1;
                     Win32Support.SelectObject( hdcView, oldDC );
                     Win32Support.DeleteObject( oldPen );
                     oldPen = Win32Support.CreatePen( 0, LastBreite, ( LastFarbe ^ FarbeXOR ) );
                     oldDC = Win32Support.SelectObject( hdcView, oldPen );
                  }//if neuer Breite gefunden
               }//if sichtbare Breite
            }

            //**************** case für die Grafik Ausgabe *********************************
            switch( EleEnt.lw )
            {
               // Both ends are transformed, moved by the offset and clipped; a line wholly outside
               // the view is skipped before any drawing call.
               case ElementTyp.Linie:      //Layer aktiv -> zeichne Linie
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                  clsVektor2D.Matrix2Punkt44( ref xE, ref yE, ref zE, mtx );
                  xA += xVer; yA += yVer;
                  xE += xVer; yE += yVer;
                  if( 0 == clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xA, ref yA, ref xE, ref yE ) )
                  {
                     continue;
                  }
                  ZeichneLinieGeclippt( EleEnt.LinienTyp, xA, yA, xE, yE );
                  break;
               case ElementTyp.LinieClip:
                  ZeichneLinieGeclippt( EleEnt.LinienTyp, xA, yA, xE, yE );
                  break;
               case ElementTyp.PolylinieDrehen:
                  ZeichnePolylinieGedreht( PlotPunkt, AnzahlPunkte, DrehWinkel, zA, zE );
                  break;
               case ElementTyp.TextDotNet:
                  ZeichneTextDotNet( EleEnt, msFont, xA, yA, zA, zE, mtx, LastFarbe, DrehWinkel, ref PlotPunkt, ref AnzahlPunkte );
                  break;
               case ElementTyp.TextMetrik:
                  ZeichneTextMetrik( EleTxt, xA, yA, LaengeText, HoeheText, TextPixel, ref PlotPunkt, ref AnzahlPunkte, ref DrehWinkel );
                  break;
               // A point becomes a single pixel in the current colour XORed with FarbeXOR, and
               // only if it lies inside the view.
               case ElementTyp.Punkt:      //Layer aktiv -> zeichne Punkt
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                  xA += xVer; yA += yVer;
                  if( ( xA < xMiView ) || ( xA > xMaView ) || ( yA < yMiView ) || ( yA > yMaView ) )
                  {
                     continue;
                  }
                  x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
                  y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
                  Win32Support.SetPixel( hdcView, x0Pixel, y0Pixel, LastFarbe ^ FarbeXOR );
                  break;
               // For images the second point is read as width and height, and z1 as the rotation
               // angle about the insertion point.
               case ElementTyp.Bild:      //Layer aktiv -> zeichne Bild
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                  xA += xVer; yA += yVer;
                  PlotPunkt = new DPoint[5];
                  PlotPunkt[0].x0 = xA;
                  PlotPunkt[0].y0 = yA;
                  clsVektor2D.DrehePunktXY( zE, xA, yA, ref PlotPunkt[0].x0, ref PlotPunkt[0].y0 );
                  PlotPunkt[1].x0 = xA + xE;
                  PlotPunkt[1].y0 = yA;
                  clsVektor2D.DrehePunktXY( zE, xA, yA, ref PlotPunkt[1].x0, ref PlotPunkt[1].y0 );
                  PlotPunkt[2].x0 = xA + xE;
                  PlotPunkt[2].y0 = yA + yE;
                  clsVektor2D.DrehePunktXY( zE, xA, yA, ref PlotPunkt[2].x0, ref PlotPunkt[2].y0 );
                  PlotPunkt[3].x0 = xA;
                  PlotPunkt[3].y0 = yA + yE;
                  clsVektor2D.DrehePunktXY( zE, xA, yA, ref PlotPunkt[3].x0, ref PlotPunkt[3].y0 );
                  PlotPunkt[4].x0 = PlotPunkt[0].x0;
                  PlotPunkt[4].y0 = PlotPunkt[0].y0;
                  // The image is drawn if any edge of the rotated frame touches the view; the
                  // bitmap itself is placed axis-aligned and unrotated.
                  for( Index = 0; Index < 4; Index++ )
                  {
                     if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref PlotPunkt[Index].x0, ref PlotPunkt[Index].y0, ref PlotPunkt[Index + 1].x0, ref PlotPunkt[Index + 1].y0 ) )
                     {
                        // The top edge is the insertion y plus the height, because the pixel
                        // rectangle starts at its top-left corner.
                        yA += yE;
                        x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
                        y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
                        wPixel = Convert.ToInt32( xE * ScaleFaktor );
                        hPixel = Convert.ToInt32( yE * ScaleFaktor );
                        clsEleBild BildEle = ( clsEleBild )EleEnt;

                        try
                        {
                           // The HDC is released for GDI+ and taken back in finally, so hdcView
                           // stays valid even when the file cannot be loaded; load errors are
                           // ignored and the image is just not shown.
                           grafxView.ReleaseHdc( hdcView );
                           // The file is read on every redraw, and using disposes the image right
                           // after drawing.
                           using( Image ii = Image.FromFile( BildEle.BildName ) )
                           {
                              grafxView.DrawImage( ii, new Rectangle( x0Pixel, y0Pixel, wPixel, hPixel ) );
                           }
                        }
                        catch { }
                        finally { hdcView = grafxView.GetHdc(); }
                        break;
                     }
                  }
                  break;
               // BlockNmr is 1-based; 0 or a negative value refers to no block and the insert is
               // skipped.
               case ElementTyp.Insert:      //Layer aktiv -> Einfügeelement einblenden
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  EleIndex = ( ( clsEleInsert )EleEnt ).BlockNmr;
                  if( EleIndex <= 0 )
                  {
                     continue;
                  }
                  // Ptr2EleBlock, built by InitElemente, turns the block number into PtrArray + 1
                  // of the definition, so EleIndex - 1 reaches the definition entry.
                  EleIndex = Ele.Ptr2EleBlock[EleIndex - 1];
                  clsEleBlock myBlock = ( clsEleBlock )Ele.EleModell[EleIndex - 1];
                  // The definition's first point is the block's base point.
                  xE = myBlock.x0; yE = myBlock.y0; zE = myBlock.z0;
                  MatrixInsert.Neu( EleEnt.mtx );
                  mtxLast.Neu( mtx );
                  // The translation column is set so the base point lands on the insertion point:
                  // t = insertion - R * base. Example: identity R, base (1, 2, 0) and insertion
                  // (10, 10, 0) give t = (9, 8, 0).
                  MatrixInsert.mtx[0, 3] = xA - ( MatrixInsert.mtx[0, 0] * xE + MatrixInsert.mtx[0, 1] * yE + MatrixInsert.mtx[0, 2] * zE );
                  MatrixInsert.mtx[1, 3] = yA - ( MatrixInsert.mtx[1, 0] * xE + MatrixInsert.mtx[1, 1] * yE + MatrixInsert.mtx[1, 2] * zE );
                  MatrixInsert.mtx[2, 3] = zA - ( MatrixInsert.mtx[2, 0] * xE + MatrixInsert.mtx[2, 1] * yE + MatrixInsert.mtx[2, 2] * zE );
                  // The parent transform is combined with the insert transform, so nested inserts
                  // collect every outer rotation and shift.
                  mtxLast.Produkt( MatrixInsert );
                  // Recurses one level deeper over the contents that follow PtrArray; pen state
                  // and the selected-object handles travel by reference.
                  ZeichneElemente( Ele, xVer, yVer, FarbeXOR, ref oldDC, ref oldPen, EbeneBlock + 1, ( myBlock.PtrArray + 1 ), ( myBlock.PtrArray + myBlock.AnzElemente ), mtxLast, ref LastBreite, ref LastFarbe, ref LastStift );
                  break;
               // At top level a definition is skipped together with its AnzElemente contents;
               // inside a recursion only the header entry is skipped.
               case ElementTyp.Block:      //Blockdefinition überspringen
                  if( EbeneBlock != 0 )
                  {
                     continue;
                  }
                  // Going through Ptr2EleBlock reads AnzElemente from the same definition entry
                  // that inserts use.
                  EleIndex = Ele.Ptr2EleBlock[( ( clsEleBlock )EleEnt ).PtrBlock - 1];
                  Start += ( ( clsEleBlock )Ele.EleModell[EleIndex - 1] ).AnzElemente;
                  break;
               case ElementTyp.Text:
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  // Empty texts and texts whose height y1 is zero or negative draw nothing.
                  EleTxt = ( clsEleText )EleEnt;
                  TextZeichen = EleTxt.Text.Length;
                  if( ( TextZeichen == 0 ) || !( EleEnt.y1 > 0 ) )
                  {
                     continue;
                  }
                  // Without a font table every text is drawn with GDI+ in Arial; the font is built
                  // at 1000 times the model height because ZeichneTextDotNet divides its
                  // measurements by 1000.
                  if( myFontTabelle == null )
                  {
                     //DotNet-Fonts, wenn keine Fonttabelle gesetzt
                     ff = new System.Drawing.FontFamily( "Arial" );
                     msFont = new System.Drawing.Font( "Arial", Convert.ToSingle( EleEnt.y1 * 1000 ), FontStyle.Regular );
                     // The offset is folded into the matrix here, since ZeichneTextDotNet applies
                     // only the matrix.
                     ZeichneTextDotNet( EleEnt, msFont, xA, yA, zA, zE, MatrixVerschoben( mtx, xVer, yVer ), LastFarbe, DrehWinkel, ref PlotPunkt, ref AnzahlPunkte );
                     break;
                  }
                  //******** erkenne Vektorfont *************************
                  if( myFontTabelle.IstVektorFont( EleTxt.Fontnummer ) )
                  {
                     // z1 is the width factor, with 0 meaning 1.
                     BreiteFaktor = EleEnt.z1;
                     if( 0 == BreiteFaktor )
                     {
                        BreiteFaktor = 1;
                     }
                     LaengeText = EleEnt.x1;
                     HoeheText = EleEnt.y1;
                     TextPixel = Convert.ToInt32( EleEnt.y1 * ScaleFaktor ); //PixelHoehe des Text
                     // When the element stores a length, the width factor is derived from it;
                     // otherwise the length is derived from the width factor and the character
                     // count.
                     if( LaengeText > 0 )
                     {
                        BreiteFaktor = Win32Support.BreitenFaktorVFB( EleEnt.y1, LaengeText, TextZeichen );
                     }
                     else
                     {
                        LaengeText = Win32Support.TextLaengeVFB( EleEnt.y1, BreiteFaktor, TextZeichen );
                     }
                     clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                     xA += xVer; yA += yVer;
                     // Texts at or below AnzahlPixelText2Rechteck pixels high are drawn as a line
                     // or outline by ZeichneTextMetrik.
                     if( TextPixel <= AnzahlPixelText2Rechteck )
                     {
                        ZeichneTextMetrik( EleTxt, xA, yA, LaengeText, HoeheText, TextPixel, ref PlotPunkt, ref AnzahlPunkte, ref DrehWinkel );
                        break;
                     }
                     // zA serves twice as a temporary offset, horizontal by Ausrichtung modulo 3
                     // and vertical by Ausrichtung divided by 3, giving the unrotated lower-left
                     // corner (xE, yE).
                     zA = LaengeText;
                     Ausrichtung = EleTxt.Ausrichtung % 3;
                     if( 1 == Ausrichtung )
                     {
                        zA = zA / 2;
                     }
                     else
                     {
                        if( 0 == Ausrichtung )
                        {
                           zA = 0;
                        }
                     }
                     xE = xA - zA;
                     zA = HoeheText;
                     Ausrichtung = EleTxt.Ausrichtung / 3;
                     if( 1 == Ausrichtung )
                     {
                        zA = zA / 2;
                     }
                     else
                     {
                        if( 0 == Ausrichtung )
                        {
                           zA = 0;
                        }
                     }
                     yE = yA - zA;
                     // Rotated text box, used to test whether any edge lies in the view.
                     PlotPunkt = new DPoint[5];
                     PlotPunkt[0].x0 = xE;
                     PlotPunkt[0].y0 = yE;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[0].x0, ref PlotPunkt[0].y0 );
                     PlotPunkt[1].x0 = xE + LaengeText;
                     PlotPunkt[1].y0 = yE;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[1].x0, ref PlotPunkt[1].y0 );
                     PlotPunkt[2].x0 = xE + LaengeText;
                     PlotPunkt[2].y0 = yE + HoeheText;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[2].x0, ref PlotPunkt[2].y0 );
                     PlotPunkt[3].x0 = xE;
                     PlotPunkt[3].y0 = yE + HoeheText;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[3].x0, ref PlotPunkt[3].y0 );
                     PlotPunkt[4].x0 = PlotPunkt[0].x0;
                     PlotPunkt[4].y0 = PlotPunkt[0].y0;
                     for( Index = 0; Index < 4; Index++ )
                     {
                        if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref PlotPunkt[Index].x0, ref PlotPunkt[Index].y0, ref PlotPunkt[Index + 1].x0, ref PlotPunkt[Index + 1].y0 ) )
                        {
                           // Bit 0x08 of BitsTextMetrik adds the framed background.
                           if( ( EleTxt.BitsTextMetrik & 0x08 ) > 0 )
                           {
                              //********* Umrandung Textmetrik ausgewertet *********
                              ZeichneTextUmrandung( EleTxt, xE, xE + LaengeText, yE, yE + HoeheText, HoeheText, xA, yA, FarbeXOR, LastFarbe );
                           }
                           //****************** Vektorfonts ***************************
                           clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref xE, ref yE );
                           // WerteInitVFB passes height, angle, a zero, width factor and origin to
                           // InitFontVFB in that order; its length comes from HoleAnzahlInitVFB in
                           // ZeichneElementeNeu.
                           WerteInitVFB[0] = EleEnt.y1;
                           WerteInitVFB[1] = EleTxt.Winkel;
                           WerteInitVFB[2] = 0;
                           WerteInitVFB[3] = BreiteFaktor;
                           WerteInitVFB[4] = xE;
                           WerteInitVFB[5] = yE;
                           Win32Support.InitFontVFB( myFontTabelle.Fonts[EleTxt.Fontnummer].FontNummerVFB, ref WerteInitVFB[0] );
                           for( int VFBInd = 0; VFBInd < TextZeichen; VFBInd++ )
                           {
                              // For each character HoleLinienVFB writes its strokes into the four
                              // coordinate buffers allocated in ZeichneElementeNeu and returns how
                              // many it wrote; the 1-based character position is passed along.
                              int VFBMax = Win32Support.HoleLinienVFB( Convert.ToChar( EleTxt.Text.Substring( VFBInd, 1 ) ), ( VFBInd + 1 ), ref WerteInitVFB[0], ref xAvfb[0], ref yAvfb[0], ref xEvfb[0], ref yEvfb[0] );
                              for( int VFBFlaeche = 0; VFBFlaeche < VFBMax; VFBFlaeche++ )
                              {
                                 // Each stroke is clipped and drawn on its own with the current
                                 // pen.
                                 if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xAvfb[VFBFlaeche], ref yAvfb[VFBFlaeche], ref xEvfb[VFBFlaeche], ref yEvfb[VFBFlaeche] ) )
                                 {
                                    x0Pixel = Convert.ToInt32( ( xAvfb[VFBFlaeche] - xMiView ) * ScaleFaktor );
                                    x1Pixel = Convert.ToInt32( ( xEvfb[VFBFlaeche] - xMiView ) * ScaleFaktor );
                                    y0Pixel = yViewPixel - Convert.ToInt32( ( yAvfb[VFBFlaeche] - yMiView ) * ScaleFaktor );
                                    y1Pixel = yViewPixel - Convert.ToInt32( ( yEvfb[VFBFlaeche] - yMiView ) * ScaleFaktor );
                                    Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
                                    Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
                                 }//Plotfläche
                              }//Anzahl VFB Linien
                           }//Anzahl Zeichen
                           // Leaves the edge loop after the first visible edge, so the text is
                           // drawn once.
                           break;
                        }//Plotfläche(Text,Textumrandung)
                     }//for-Schleife für Text/Umrandung
                     break;
                  }//Vektorfont
                  //************ .net-Fonts *************************************************************************
                  if( myFontTabelle.IstDotNetFont( EleTxt.Fontnummer ) )
                  {
                     // Texts whose font the table marks as a .NET font go through GDI+ under that
                     // font name.
                     TextFontName = myFontTabelle.HoleFontName( EleTxt.Fontnummer ) + '\0';
                     ff = new System.Drawing.FontFamily( TextFontName );
                     msFont = new System.Drawing.Font( TextFontName, Convert.ToSingle( EleEnt.y1 * 1000 ), FontStyle.Regular );
                     ZeichneTextDotNet( EleEnt, msFont, xA, yA, zA, zE, MatrixVerschoben( mtx, xVer, yVer ), LastFarbe, DrehWinkel, ref PlotPunkt, ref AnzahlPunkte );
                     break;
                  }
                  //************ Win32 Fonts ************************************************************************
                  FontInfo = EleTxt.BitsTextMetrik;
                  Weight = ( ( FontInfo & 0xF0 ) >> 4 ) * 100; if( Weight == 0 ) Weight = 400;
                  LenDesc = 0;
                  TextHoehe = 0;
                  Font_Char_Set = 0;
                  // A trailing zero character is appended to the name for the ANSI font calls.
                  TextFontName = myFontTabelle.HoleFontName( EleTxt.Fontnummer ) + '\0';        //zero-terminated
                  HoeheText = EleTxt.Texthoehe;
                  BreiteFaktor = EleEnt.z1;
                  if( 0 == BreiteFaktor )
                  {
                     BreiteFaktor = 1;
                  }
                  // The text angle is passed in tenths. Example: 30 becomes 300.
                  FontWinkel = Convert.ToInt32( EleTxt.Winkel * 10 );
                  // This pixel height decides between full text, outline and line.
                  TextPixel = Convert.ToInt32( HoeheText * ScaleFaktor ); //PixelTextHeight
                  ZeichenSatz = 0;
                  clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                  xA += xVer; yA += yVer;
                  // Texts with special characters are split by clsTextSplitten into runs, each
                  // with its own font, size, style, pen and offset; LaengeText, LaengeSplit,
                  // txHoehe and txTiefe come back through ref.
                  if( clsTextSplitten.PruefeSonderzeichen( EleTxt.Text ) )
                  {
                     LaengeSplit = 0;
                     Arr = clsTextSplitten.SplitteString( hdcView, ScaleFaktor, EleTxt.Text, TextFontName, HoeheText, BreiteFaktor, Weight, EleEnt.Stift, Convert.ToBoolean( FontInfo & 1 ), Convert.ToBoolean( ( FontInfo & 2 ) >> 1 ), Convert.ToBoolean( ( FontInfo & 4 ) >> 2 ), ref LaengeText, ref LaengeSplit, ref txHoehe, ref txTiefe );
                     // Only texts taller than the outline threshold are drawn run by run.
                     if( TextPixel > AnzahlPixelText2Rechteck )
                     {
                        // Horizontal offset zA by Ausrichtung modulo 3 (0 none, 1 half, otherwise
                        // full length); vertical zE by division by 3 (1 half, 2 none, otherwise
                        // full height), after which zE becomes the rest of the height.
                        zA = LaengeText;
                        Ausrichtung = EleTxt.Ausrichtung % 3;
                        if( 1 == Ausrichtung )
                        {
                           zA = zA / 2;
                        }
                        else
                        {
                           if( 0 == Ausrichtung )
                           {
                              zA = 0;
                           }
                        }
                        xE = xA - zA;
                        zE = HoeheText;
                        Ausrichtung = EleTxt.Ausrichtung / 3;
                        if( 1 == Ausrichtung )
                        {
                           zE = zE / 2;
                        }
                        else
                        {
                           if( 2 == Ausrichtung )
                           {
                              zE = 0;
                           }
                        }
                        yE = yA + zE;
                        zE = HoeheText - zE;
                        // Every run is moved by the same alignment offsets, so the runs keep their
                        // positions relative to each other.
                        for( int ArrI = 0; ArrI < Arr.Length; ArrI++ )
                        {
                           Arr[ArrI].xA = Arr[ArrI].xA - zA;
                           Arr[ArrI].yA = Arr[ArrI].yA - zE;
                           Arr[ArrI].xE = Arr[ArrI].xE - zA;
                           Arr[ArrI].yE = Arr[ArrI].yE - zE;
                        }

                        // The frame box spans from txTiefe to txHoehe relative to the aligned top
                        // line; it decides visibility and the frame position.
                        PlotPunkt = new DPoint[5];
                        PlotPunkt[0].x0 = xE;
                        PlotPunkt[0].y0 = yE + txTiefe - HoeheText;
                        clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[0].x0, ref PlotPunkt[0].y0 );
                        PlotPunkt[1].x0 = xE + LaengeText;
                        PlotPunkt[1].y0 = yE + txTiefe - HoeheText;
                        clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[1].x0, ref PlotPunkt[1].y0 );
                        PlotPunkt[2].x0 = xE + LaengeText;
                        PlotPunkt[2].y0 = yE + txHoehe - HoeheText;
                        clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[2].x0, ref PlotPunkt[2].y0 );
                        PlotPunkt[3].x0 = xE;
                        PlotPunkt[3].y0 = yE + txHoehe - HoeheText;
                        clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[3].x0, ref PlotPunkt[3].y0 );
                        PlotPunkt[4].x0 = PlotPunkt[0].x0;
                        PlotPunkt[4].y0 = PlotPunkt[0].y0;
                        for( Index = 0; Index < 4; Index++ )
                        {
                           if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref PlotPunkt[Index].x0, ref PlotPunkt[Index].y0, ref PlotPunkt[Index + 1].x0, ref PlotPunkt[Index + 1].y0 ) )
                           {
                              // FarbeFuellung stays -1 unless a frame was drawn, in which case it
                              // holds the fill colour ZeichneTextUmrandung returned.
                              FarbeFuellung = -1;
                              if( ( EleTxt.BitsTextMetrik & 0x08 ) > 0 )
                              {
                                 //********* Umrandung Textmetrik ausgewertet *********
                                 FarbeFuellung = ZeichneTextUmrandung( EleTxt, xE, xE + LaengeText, yE + txHoehe - HoeheText, yE + txTiefe - HoeheText, HoeheText, xA, yA, FarbeXOR, LastFarbe );
                              }
                              for( int ArrI = 0; ArrI < Arr.Length; ArrI++ )
                              {
                                 // For each run a GDI font is created for the run's pixel height,
                                 // selected, used and deleted before the next run.
                                 FontHoehe = Win32Support.RechneFontHoehe( hdcView, Arr[ArrI].FontName, Convert.ToInt32( Arr[ArrI].Hoehe * ScaleFaktor ), Arr[ArrI].Fett, Arr[ArrI].CharSet, ref LenDesc, ref TextHoehe, ref Font_Char_Set );
                                 tm = new Win32Support.TextMetrics(); //Ascender/Abstieg nach Rotation
                                 sT0 = new Win32Support.Size();             //errechnete FontLaenge
                                 FontHandle = Win32Support.CreateFontA( FontHoehe, Convert.ToInt32( LenDesc * Arr[ArrI].BreFaktor ), FontWinkel, 0, Arr[ArrI].Fett, Convert.ToInt32( Arr[ArrI].Kursiv ), Convert.ToInt32( Arr[ArrI].Unterstrichen ), Convert.ToInt32( Arr[ArrI].Durchgestrichen ), Arr[ArrI].CharSet, 0, 0, 0, 0, Arr[ArrI].FontName );
                                 oldFont = Win32Support.SelectObject( hdcView, FontHandle );
                                 TextZeichen = Arr[ArrI].s.Length;
                                 if( TextZeichen > 0 )
                                 {
                                    // Runs with characters are written as text; empty runs are
                                    // drawn as a line from their xA, yA to xE, yE instead.
                                    Win32Support.GetTextExtentPoint32A( hdcView, ref Arr[ArrI].s[0], TextZeichen, ref sT0 );
                                    Win32Support.GetTextMetricsA( hdcView, ref tm );
                                    // Pixel correction between the font's ascent and the height
                                    // RechneFontHoehe reported; divided by ScaleFaktor it moves
                                    // the baseline in model units.
                                    Font_Char_Set = tm.Ascent - TextHoehe + Font_Char_Set; //Positionskorrektur der aktuellen Schriftart
                                    xE = xA + Arr[ArrI].xA;
                                    yE = yA + Arr[ArrI].Hoehe + Arr[ArrI].yA;
                                    yE += Font_Char_Set / ScaleFaktor;                       //Positionskorrektur der aktuellen Schriftart
                                    clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref xE, ref yE );
                                    x0Pixel = Convert.ToInt32( ( xE - xMiView ) * ScaleFaktor );
                                    y0Pixel = yViewPixel - Convert.ToInt32( ( yE - yMiView ) * ScaleFaktor );
                                    TextFarbe = LastFarbe;
                                    // A run with its own pen takes that pen's colour; otherwise it
                                    // uses the element's current colour.
                                    if( EleEnt.Stift != Arr[ArrI].Stift )
                                    {
                                       TextFarbe = myStiftTabelle.Pens[Arr[ArrI].Stift].Farbe;
                                    }
                                    // In copy mode (ROP2 13, set for the back buffer) text is
                                    // written directly in its colour; in any other mode, such as
                                    // the XOR overlay, the glyphs become a path that is filled
                                    // with a brush through the current raster mode.
                                    if( 13 == Win32Support.GetROP2( hdcView ) )
                                    {
                                       Win32Support.SetTextColor( hdcView, TextFarbe );
                                       Win32Support.TextOutA( hdcView, x0Pixel, y0Pixel, ref Arr[ArrI].s[0], TextZeichen );
                                    }
                                    else
                                    {
                                       Win32Support.BeginPath( hdcView );
                                       Win32Support.TextOutA( hdcView, x0Pixel, y0Pixel, ref Arr[ArrI].s[0], TextZeichen );
                                       Win32Support.EndPath( hdcView );
                                       FillFarbe = ( TextFarbe ^ FarbeXOR );
                                       // With a frame drawn, the frame's fill colour is XORed in
                                       // as well.
                                       if( FarbeFuellung != -1 ) { FillFarbe = FillFarbe ^ FarbeFuellung; }
                                       FillColor = Win32Support.CreateSolidBrush( FillFarbe );
                                       OldColor = Win32Support.SelectObject( hdcView, FillColor );
                                       Win32Support.FillPath( hdcView );
                                       Win32Support.SelectObject( hdcView, OldColor );
                                       Win32Support.DeleteObject( FillColor );
                                    }
                                 }
                                 else
                                 {
                                    // Empty runs are moved to the insertion point and drawn as a
                                    // plain line.
                                    Arr[ArrI].xA = Arr[ArrI].xA + xA; Arr[ArrI].xE = Arr[ArrI].xE + xA;
                                    Arr[ArrI].yA = Arr[ArrI].yA + yA; Arr[ArrI].yE = Arr[ArrI].yE + yA;
                                    x0Pixel = Convert.ToInt32( ( Arr[ArrI].xA - xMiView ) * ScaleFaktor );
                                    x1Pixel = Convert.ToInt32( ( Arr[ArrI].xE - xMiView ) * ScaleFaktor );
                                    y0Pixel = yViewPixel - Convert.ToInt32( ( Arr[ArrI].yA - yMiView ) * ScaleFaktor );
                                    y1Pixel = yViewPixel - Convert.ToInt32( ( Arr[ArrI].yE - yMiView ) * ScaleFaktor );
                                    Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
                                    Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
                                 }
                                 // The run's font is deselected and deleted before the next run
                                 // creates its own.
                                 Win32Support.SelectObject( hdcView, oldFont );
                                 Win32Support.DeleteObject( FontHandle );
                              }
                              break;
                           }//Plotfläche(Text,Textumrandung)
                        }//for-Schleife für Text/Umrandung
                        break;
                     }//Schnellzoom
                     // Small split texts fall back to an outline or line using the split width
                     // LaengeSplit.
                     LaengeText = LaengeSplit;
                     ZeichneTextMetrik( EleTxt, xA, yA, LaengeText, HoeheText, TextPixel, ref PlotPunkt, ref AnzahlPunkte, ref DrehWinkel );
                     break;
                  }
                  // Single-font path: a GDI font of TextPixel height with weight, flag bits and
                  // angle is selected so the text can be measured in pixels.
                  FontHoehe = Win32Support.RechneFontHoehe( hdcView, TextFontName, TextPixel, Weight, ZeichenSatz, ref LenDesc, ref TextHoehe, ref Font_Char_Set );
                  tm = new Win32Support.TextMetrics();
                  sT0 = new Win32Support.Size();
                  FontHandle = Win32Support.CreateFontA( FontHoehe, Convert.ToInt32( LenDesc * BreiteFaktor ), FontWinkel, 0, Weight, FontInfo & 1, ( FontInfo & 2 ) >> 1, ( FontInfo & 4 ) >> 2, 0, 0, 0, 0, 0, TextFontName );
                  oldFont = Win32Support.SelectObject( hdcView, FontHandle );
                  Win32Support.GetTextExtentPoint32A( hdcView, EleTxt.Text, TextZeichen, ref sT0 );
                  Win32Support.GetTextMetricsA( hdcView, ref tm );
                  Font_Char_Set = tm.Ascent - TextHoehe + Font_Char_Set; //Positionskorrektur der aktuellen Schriftart
                  // Measured pixel width over ScaleFaktor gives the length in model units.
                  // Example: 200 pixels at 10 pixels per unit is 20 units.
                  LaengeText = sT0.Laenge / ScaleFaktor;
                  if( TextPixel > AnzahlPixelText2Rechteck )
                  {
                     // Alignment here: horizontal 0 none, 1 half, otherwise full length; vertical
                     // 1 half, 2 none, otherwise full height, added to y so that yE is the top
                     // line of the text.
                     zA = LaengeText;
                     Ausrichtung = EleTxt.Ausrichtung % 3;
                     if( 1 == Ausrichtung )
                     {
                        zA = zA / 2;
                     }
                     else
                     {
                        if( 0 == Ausrichtung )
                        {
                           zA = 0;
                        }
                     }
                     xE = xA - zA;
                     zA = HoeheText;
                     Ausrichtung = EleTxt.Ausrichtung / 3;
                     if( 1 == Ausrichtung )
                     {
                        zA = zA / 2;
                     }
                     else
                     {
                        if( 2 == Ausrichtung )
                        {
                           zA = 0;
                        }
                     }
                     yE = yA + zA;
                     // Rotated box from the top line down by HoeheText, tested edge by edge
                     // against the view.
                     PlotPunkt = new DPoint[5];
                     PlotPunkt[0].x0 = xE;  //Startpunkt
                     PlotPunkt[0].y0 = yE;  //Startpunkt
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[0].x0, ref PlotPunkt[0].y0 );
                     PlotPunkt[1].x0 = xE + LaengeText;
                     PlotPunkt[1].y0 = yE;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[1].x0, ref PlotPunkt[1].y0 );
                     PlotPunkt[2].x0 = xE + LaengeText;
                     PlotPunkt[2].y0 = yE - HoeheText;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[2].x0, ref PlotPunkt[2].y0 );
                     PlotPunkt[3].x0 = xE;
                     PlotPunkt[3].y0 = yE - HoeheText;
                     clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref PlotPunkt[3].x0, ref PlotPunkt[3].y0 );
                     PlotPunkt[4].x0 = PlotPunkt[0].x0;
                     PlotPunkt[4].y0 = PlotPunkt[0].y0;
                     for( Index = 0; Index < 4; Index++ )
                     {
                        if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref PlotPunkt[Index].x0, ref PlotPunkt[Index].y0, ref PlotPunkt[Index + 1].x0, ref PlotPunkt[Index + 1].y0 ) )
                        {
                           FarbeFuellung = -1;
                           if( ( EleTxt.BitsTextMetrik & 0x08 ) > 0 )
                           {
                              //********* Umrandung Textmetrik ausgewertet *********
                              FarbeFuellung = ZeichneTextUmrandung( EleTxt, xE, xE + LaengeText, yE - HoeheText, yE, HoeheText, xA, yA, FarbeXOR, LastFarbe );
                           }
                           // Baseline correction from the font metrics, then rotation about the
                           // insertion point, gives the TextOut origin.
                           yE += Font_Char_Set / ScaleFaktor;                       //Positionskorrektur der aktuellen Schriftart
                           clsVektor2D.DrehePunktXY( EleTxt.Winkel, xA, yA, ref xE, ref yE );
                           x0Pixel = Convert.ToInt32( ( xE - xMiView ) * ScaleFaktor );
                           y0Pixel = yViewPixel - Convert.ToInt32( ( yE - yMiView ) * ScaleFaktor );
                           // Copy mode writes the text in LastFarbe directly; other modes fill the
                           // glyph path with an XORed brush as in the split path.
                           if( 13 == Win32Support.GetROP2( hdcView ) )
                           {
                              Win32Support.SetTextColor( hdcView, LastFarbe );
                              Win32Support.TextOutA( hdcView, x0Pixel, y0Pixel, EleTxt.Text, TextZeichen );
                              // This break leaves only the edge loop; the font is deselected and
                              // deleted after it.
                              break;
                           }
                           Win32Support.BeginPath( hdcView );
                           Win32Support.TextOutA( hdcView, x0Pixel, y0Pixel, EleTxt.Text, TextZeichen );
                           Win32Support.EndPath( hdcView );
                           FillFarbe = ( LastFarbe ^ FarbeXOR );
                           if( FarbeFuellung != -1 ) { FillFarbe = FillFarbe ^ FarbeFuellung; }
                           FillColor = Win32Support.CreateSolidBrush( FillFarbe );
                           OldColor = Win32Support.SelectObject( hdcView, FillColor );
                           Win32Support.FillPath( hdcView );
                           Win32Support.SelectObject( hdcView, OldColor );
                           Win32Support.DeleteObject( FillColor );
                           break;
                        }//Plotfläche(Text,Textumrandung)
                     }//for-Schleife für Text/Umrandung
                  }
                  else
                  {
                     // Small texts measure their length with RechneFontLaenge and release the font
                     // here before falling back to an outline or line, since the break skips the
                     // cleanup after the if.
                     LaengeText = Win32Support.RechneFontLaenge( EleTxt.Text, EleTxt.Text.Length, HoeheText, BreiteFaktor, TextFontName, Weight, ZeichenSatz );
                     Win32Support.SelectObject( hdcView, oldFont );
                     Win32Support.DeleteObject( FontHandle );
                     ZeichneTextMetrik( EleTxt, xA, yA, LaengeText, HoeheText, TextPixel, ref PlotPunkt, ref AnzahlPunkte, ref DrehWinkel );
                     break;
                  }
                  // Cleanup for the full-size path, whether or not any edge was visible.
                  Win32Support.SelectObject( hdcView, oldFont );
                  Win32Support.DeleteObject( FontHandle );
                  break;
               case ElementTyp.Kreis:      // 2d-Kreis
               case ElementTyp.Bogen:      // 2d-Bogen
                  if( false == LayerAKTIV )
                  {
                     continue;
                  }
                  // A full circle is handled as an arc from 0 to 360; for both types x1 is the
                  // radius.
                  if( ElementTyp.Kreis == EleEnt.lw )
                  {
                     yE = 0;
                     zE = 360;
                  }
                  clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                  xA += xVer; yA += yVer;
                  PlotPunkt = new DPoint[4];
                  // The test of centre and radius against the view decides between skipping,
                  // drawing without clipping and clipping every chord below.
                  AnzahlClipPoints = clsVektor2D.ClipKreis2Rechteck( xMiView, yMiView, xMaView, yMaView, xA, yA, xE, ref PlotPunkt );
                  if( AnzahlClipPoints == 0 )
                  {
                     continue;
                  }
                  // The arc is split into points around the origin with a step of
                  // PixelKreisSegment pixels converted to model units, so the number of points
                  // grows with the zoom. Example: 20 pixels at 10 pixels per unit is a step of 2
                  // units.
                  AnzahlPunkte = clsVektor2D.Bogen2Linie( 0, 0, xE, yE, zE, ( PixelKreisSegment / ScaleFaktor ), ref PlotPunkt );
                  MatrixInsert.Neu( EleEnt.mtx );
                  mtxLast.Neu( mtx );
                  // The element matrix combined with the current one turns the points before they
                  // are moved to the transformed centre.
                  mtxLast.Produkt( MatrixInsert );
                  for( Index = 0; Index < AnzahlPunkte; Index++ )
                  {
                     clsVektor2D.Matrix2Punkt33( ref PlotPunkt[Index].x0, ref PlotPunkt[Index].y0, ref PlotPunkt[Index].z0, mtxLast );
                     PlotPunkt[Index].x0 += xA;
                     PlotPunkt[Index].y0 += yA;
                  }
                  xA = PlotPunkt[0].x0;
                  yA = PlotPunkt[0].y0;
                  if( AnzahlClipPoints > 0 )  //Anzahl ClipPunkte (0:verworfen/-1:alle/>0:Anzahl)
                  {
                     // Partly visible: each chord is clipped on its own and only visible pieces
                     // are drawn.
                     for( Index = 1; Index < AnzahlPunkte; Index++ )
                     {
                        xE = PlotPunkt[Index].x0;
                        yE = PlotPunkt[Index].y0;
                        if( 0 != clsVektor2D.ClipLinie2Rechteck( xMiView, yMiView, xMaView, yMaView, ref xA, ref yA, ref xE, ref yE ) )
                        {
                           x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
                           y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
                           Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
                           x1Pixel = Convert.ToInt32( ( xE - xMiView ) * ScaleFaktor );
                           y1Pixel = yViewPixel - Convert.ToInt32( ( yE - yMiView ) * ScaleFaktor );
                           Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
                        }
                        xA = xE;
                        yA = yE;
                     }//for
                  }
                  else
                  {
                     // Wholly inside: one polyline without clipping.
                     x0Pixel = Convert.ToInt32( ( xA - xMiView ) * ScaleFaktor );
                     y0Pixel = yViewPixel - Convert.ToInt32( ( yA - yMiView ) * ScaleFaktor );
                     Win32Support.MoveToEx( hdcView, x0Pixel, y0Pixel, IntPtr.Zero );
                     for( Index = 1; Index < AnzahlPunkte; Index++ )
                     {
                        x1Pixel = Convert.ToInt32( ( PlotPunkt[Index].x0 - xMiView ) * ScaleFaktor );
                        y1Pixel = yViewPixel - Convert.ToInt32( ( PlotPunkt[Index].y0 - yMiView ) * ScaleFaktor );
                        Win32Support.LineTo( hdcView, x1Pixel, y1Pixel );
                     }
                  }
                  break;
               //****** Ende Grafik Ausgabe *****************************************************
               default:
                  // Other types draw nothing.
                  break;
            }//Ende: case für die Grafik Ausgabe
         }//Ende: repeat bis Start > MaxEle
      }//ZeichneElemente
      #endregion zeichneElemente
      #region ueberZoom
      //****************************************************************************
      private DPoint Pixel2Meter( int xPix, int yPix )
      {
         // Inverse of the drawing formulas: x from the left edge, y counted up from the bottom,
         // both divided by ScaleFaktor and moved by the current zoom origin. Example: pixel (50,
         // 0) in a 501-pixel-high view at 10 pixels per unit and origin (0, 0) gives (5, 50.1).
         DPoint xyRC = new DPoint(
                  ( xPix ) / ScaleFaktor + ZoomWerte[PtrAktuellerZoomWert].x0,
                  ( ViewHeight - yPix ) / ScaleFaktor + ZoomWerte[PtrAktuellerZoomWert].y0,
                  0 );
         return xyRC;
      }//Pixel2Meter
      //****************************************************************************
      private Point[] ZoomPunkte = new Point[500];
      private int ZaeZoomPunkte;
      /// <summary>
      /// PtrAktuellerZoomWert indexes ZoomWerte, a stack of up to 200 views stored as origin (x0,
      /// y0) and size (x1, y1): slot 0 is the full extent, slot 1 the base view, higher slots each
      /// gesture, pan or rectangle zoom.
      /// </summary>
      private int PtrAktuellerZoomWert;
      /// <summary>
      /// Pixels per model unit, recomputed on each redraw.
      /// </summary>
      private double ScaleFaktor = 1;
      private DDPoint[] ZoomWerte = new DDPoint[200];
      /// <summary>
      /// True suppresses the click message at mouse up; a button press clears it and a recognised
      /// stroke sets it again.
      /// </summary>
      private bool KeinOnMausMsg = true;
      /// <summary>
      /// ZoomClassic: 0 gesture mode, 1 armed by SetzeZoomClassicAktiv, 3 button pressed, 7 rubber
      /// band being drawn.
      /// </summary>
      private int ZoomClassic = 0;
      //****************************************************************************
      private void HoleZoomClassic( DDPoint p )
      {
         // Pushes the dragged rectangle as a new level, normalised to its minimum corner and size.
         PtrAktuellerZoomWert++;
         ZoomWerte[PtrAktuellerZoomWert] = new DDPoint( p.Min(), p.Delta() );
         ZeichneElementeNeu();
      }//HoleZoomClassic
      //****************************************************************************
      private void SetzeZoomMinMax()
      {
         // With ZoomZurueckMinMax off, slot 0 keeps the area from SetPlotFlaeche.
         if( true == ZoomZurMinMax )
         {
            if( ( myEle != null ) && ( 0 < myEle.EleModell.Count ) )
            {
               clsToolsElemente myToolsEle = new clsToolsElemente();
               // Starts from an inverted box so the first element sets all four bounds.
               DDPoint MinMax = new DDPoint( double.MaxValue, double.MaxValue, double.MinValue, double.MinValue );
               myToolsEle.HoleEleMinMax( myEle, myMatrix, myStartEle, myEndeEle, ref MinMax.x0, ref MinMax.y0, ref MinMax.x1, ref MinMax.y1 );
               // View size in model units, used only for its aspect ratio.
               DPoint myView = new DPoint( ( ViewWidth - 1 ) / ScaleFaktor, ( ViewHeight - 1 ) / ScaleFaktor );
               // RandMinMax is added on every side. Example: bounds 0..10 with margin 0.3 become
               // -0.3..10.3.
               MinMax.x0 -= RandMinMax;
               MinMax.y0 -= RandMinMax;
               MinMax.x1 += RandMinMax;
               MinMax.y1 += RandMinMax;
               double d0 = MinMax.x1 - MinMax.x0;
               double d1 = MinMax.y1 - MinMax.y0;
               double f0 = myView.x0 / myView.y0;
               double f1 = d0 / d1;
               // When the box is narrower than the view, the missing width is computed and x0
               // moves left by half of it; otherwise the same is done for the height and y0.
               // Example: view ratio 2 and a 10 by 10 box give d0 = 20, so 10 are missing and x0
               // moves by 5.
               if( f1 < f0 )
               {  // d1 zu flach               
                  d0 = d1 * f0;
                  d0 -= ( MinMax.x1 - MinMax.x0 );
                  MinMax.x0 -= d0 / 2;
               }
               else
               {
                  d1 = d0 / f0;
                  d1 -= ( MinMax.y1 - MinMax.y0 );
                  MinMax.y0 -= d1 / 2;
               }
               // Stored as origin plus size, the same layout SetPlotFlaeche uses.
               ZoomWerte[0] = new DDPoint( MinMax.x0, MinMax.y0, 0, MinMax.x1 - MinMax.x0, MinMax.y1 - MinMax.y0, 0 );
            }
         }
      }//SetzeZoomMinMax
      //****************************************************************************
      private int HoleZoom()
      {
         // Returns 1 when the stroke was taken as a zoom or pan and a redraw happened, 0 otherwise
         // so the caller treats the release as a click.
         int EckeI = 0;
         double Abstand;
         double MaxAbstand = 0;
         // Angle of the chord from the first to the last stroke point.
         double winkel = clsVektor2D.Punkt2Winkel( ( double )( ZoomPunkte[ZaeZoomPunkte - 1].X - ZoomPunkte[0].X ), ( double )( ZoomPunkte[ZaeZoomPunkte - 1].Y - ZoomPunkte[0].Y ) );
         //**** größter Abstand der Punkte zur Verbindung Anfang-Ende ****
         for( int i = 1; i < ZaeZoomPunkte; i++ )
         {
            double xP = ZoomPunkte[i].X;
            double yP = ZoomPunkte[i].Y;
            // Each point is rotated back by that angle about the first point, so its y distance
            // from the first point becomes its distance from the chord.
            clsVektor2D.DrehePunktXY( -winkel, ZoomPunkte[0].X, ZoomPunkte[0].Y, ref xP, ref yP );
            Abstand = Math.Abs( ZoomPunkte[0].Y - yP );
            if( Abstand > MaxAbstand )
            {
               MaxAbstand = Abstand;
               EckeI = i;
            }
         }
         //Rechnung nach Pixelradius
         if( MaxAbstand > 50 )
         {
            winkel = clsVektor2D.Punkt2Winkel( ( ZoomPunkte[ZaeZoomPunkte - 1].X + ZoomPunkte[0].X ) / 2, ZoomPunkte[EckeI].Y, ZoomPunkte[EckeI].X, ( ZoomPunkte[ZaeZoomPunkte - 1].Y + ZoomPunkte[0].Y ) / 2 );
            if( ( winkel >= 225 ) && ( winkel <= 315 ) )
            {
               // Full view: the bounding box is recomputed and the stack cut back to slot 1.
               SetzeZoomMinMax();
               PtrAktuellerZoomWert = 1;
               ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
               ZeichneElementeNeu();
               return 1;
            }
            if( ( winkel >= 45 ) && ( winkel <= 135 ) )
            {
               // Going back stops at slot 1, so the base view is never popped.
               if( PtrAktuellerZoomWert > 1 )
               {
                  PtrAktuellerZoomWert--;
                  ZeichneElementeNeu();
                  return 1;
               }
            }
         }
         else
         {
            // Straight strokes pan or zoom in, only while the stack has room for one more level.
            if( PtrAktuellerZoomWert + 1 < ZoomWerte.Length )
            {
               //********************************
               DDPoint ZoomWinkel = new DDPoint( Pixel2Meter( ZoomPunkte[0].X, ViewHeight - ZoomPunkte[0].Y ), Pixel2Meter( ZoomPunkte[ZaeZoomPunkte - 1].X, ViewHeight - ZoomPunkte[ZaeZoomPunkte - 1].Y ) );
               // The stroke direction picks an action in 45-degree sectors: near 0 adds DeltaX to
               // x0, near 270 adds DeltaY to y0, near 180 subtracts DeltaX and near 90 subtracts
               // DeltaY; any other direction zooms to the box the stroke spans.
               winkel = clsVektor2D.Punkt2Winkel( ZoomPunkte[0].X,
                        ZoomPunkte[ZaeZoomPunkte - 1].Y, ZoomPunkte[ZaeZoomPunkte - 1].X, ZoomPunkte[0].Y );
               if( ( winkel >= 337.5 && winkel <= 360 ) || ( winkel >= 0 && winkel <= 22.5 ) )
               {//rechts
                  // Panning is refused on slot 0, so the full-extent entry is never changed.
                  if( 0 == PtrAktuellerZoomWert )
                  {
                     return 0;
                  }
                  PtrAktuellerZoomWert++;
                  // Each pan pushes a copy of the current view with a moved origin, so a back
                  // gesture undoes it.
                  ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
                  ZoomWerte[PtrAktuellerZoomWert].x0 += ZoomWinkel.DeltaX();
                  ZeichneElementeNeu();
                  return 1;
               }
               if( ( winkel >= 247.5 && winkel <= 292.5 ) )
               {//oben
                  if( 0 == PtrAktuellerZoomWert )
                  {
                     return 0;
                  }
                  PtrAktuellerZoomWert++;
                  ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
                  ZoomWerte[PtrAktuellerZoomWert].y0 += ZoomWinkel.DeltaY();
                  ZeichneElementeNeu();
                  return 1;
               }
               if( ( winkel >= 157.5 && winkel <= 202.5 ) )
               {//links
                  if( 0 == PtrAktuellerZoomWert )
                  {
                     return 0;
                  }
                  PtrAktuellerZoomWert++;
                  ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
                  ZoomWerte[PtrAktuellerZoomWert].x0 -= ZoomWinkel.DeltaX();
                  ZeichneElementeNeu();
                  return 1;
               }
               if( ( winkel >= 67.5 && winkel <= 112.5 ) )
               {//unten
                  if( 0 == PtrAktuellerZoomWert )
                  {
                     return 0;
                  }
                  PtrAktuellerZoomWert++;
                  ZoomWerte[PtrAktuellerZoomWert] = ZoomWerte[PtrAktuellerZoomWert - 1];
                  ZoomWerte[PtrAktuellerZoomWert].y0 -= ZoomWinkel.DeltaY();
                  ZeichneElementeNeu();
                  return 1;
               }
               //sonst normales aufZoomen
               PtrAktuellerZoomWert++;
               // Zoom-in pushes the stroke's box as the new view; ZeichneElementeNeu then widens
               // it to the panel's aspect ratio.
               ZoomWerte[PtrAktuellerZoomWert] = new DDPoint( ZoomWinkel.Min(), ZoomWinkel.Delta() );
               ZeichneElementeNeu();
               return 1;
               //********************************
            }
         }
         return 0;
      }//HoleZoom
      //****************************************************************************
      private void ZeichneRechteck( Point pA, Point pE, int Farbe )
      {
         // Draws on the panel's screen surface with its own DC and an XOR pen, so a second call
         // with the same corners and colour erases the rectangle.
         Graphics g = panAnzeige.CreateGraphics();
         IntPtr hdc = g.GetHdc();
         Win32Support.SetzeFenster( hdc, panAnzeige );
         Win32Support.SetROP2( hdc, 7 ); // XOR-Pen  {NOT Screen} XOR {Pen}
         IntPtr MyPen = Win32Support.CreatePen( 0, 1, Farbe );
         IntPtr oldPen = Win32Support.SelectObject( hdc, MyPen );
         Win32Support.MoveToEx( hdc, pA.X, pA.Y, IntPtr.Zero );
         Win32Support.LineTo( hdc, pE.X, pA.Y );
         Win32Support.LineTo( hdc, pE.X, pE.Y );
         Win32Support.LineTo( hdc, pA.X, pE.Y );
         Win32Support.LineTo( hdc, pA.X, pA.Y );
         Win32Support.SelectObject( hdc, oldPen );
         Win32Support.DeleteObject( MyPen );
         g.ReleaseHdc( hdc );
         g.Dispose();
      }//ZeichneRechteck
      //****************************************************************************
      private void ZeichneKreuz( Point p, int Farbe )
      {
         Graphics g = panAnzeige.CreateGraphics();
         IntPtr hdc = g.GetHdc();
         Win32Support.SetzeFenster( hdc, panAnzeige );
         Win32Support.SetROP2( hdc, 7 ); // XOR-Pen  {NOT Screen} XOR {Pen}
         IntPtr MyPen = Win32Support.CreatePen( 0, 1, Farbe );
         IntPtr oldPen = Win32Support.SelectObject( hdc, MyPen );
         // Bit 2 draws full-length lines through the point across the whole view.
         if( ( FlagsMausCursor & 2 ) > 0 )
         {
            Win32Support.MoveToEx( hdc, 0, p.Y, IntPtr.Zero );
            Win32Support.LineTo( hdc, ViewWidth, p.Y );
            Win32Support.MoveToEx( hdc, p.X, 0, IntPtr.Zero );
            Win32Support.LineTo( hdc, p.X, ViewHeight );
         }
         if( ( FlagsMausCursor & 4 ) > 0 )
         {
            // Bits 4 and 8 draw a small cross and a square, both PixelFangRechteck pixels wide.
            // Example: 15 gives a half width of 7, spanning p.X - 7 to p.X + 8.
            int AnzPunkte = PixelFangRechteck / 2;
            Win32Support.MoveToEx( hdc, p.X - AnzPunkte, p.Y, IntPtr.Zero );
            Win32Support.LineTo( hdc, p.X - AnzPunkte + PixelFangRechteck, p.Y );
            Win32Support.MoveToEx( hdc, p.X, p.Y - AnzPunkte, IntPtr.Zero );
            Win32Support.LineTo( hdc, p.X, p.Y - AnzPunkte + PixelFangRechteck );
         }
         if( ( FlagsMausCursor & 8 ) > 0 )
         {
            int AnzPunkte = PixelFangRechteck / 2;
            Win32Support.MoveToEx( hdc, p.X - AnzPunkte, p.Y - AnzPunkte, IntPtr.Zero );
            Win32Support.LineTo( hdc, p.X - AnzPunkte + PixelFangRechteck, p.Y - AnzPunkte );
            Win32Support.LineTo( hdc, p.X - AnzPunkte + PixelFangRechteck, p.Y - AnzPunkte + PixelFangRechteck );
            Win32Support.LineTo( hdc, p.X - AnzPunkte, p.Y - AnzPunkte + PixelFangRechteck );
            Win32Support.LineTo( hdc, p.X - AnzPunkte, p.Y - AnzPunkte );
         }
         Win32Support.SelectObject( hdc, oldPen );
         Win32Support.DeleteObject( MyPen );
         g.ReleaseHdc( hdc );
         g.Dispose();
      }//ZeichneKreuz
      //****************************************************************************
      private void ZeichneLinie( Point pA, Point pE, int Farbe )
      {
         Graphics g = panAnzeige.CreateGraphics();
         IntPtr hdc = g.GetHdc();
         // Unlike the cross this uses copy mode, so the stroke trace cannot be erased by drawing
         // again; it disappears when the back buffer is rendered over it.
         Win32Support.SetROP2( hdc, 13 ); // Pen
         IntPtr MyPen = Win32Support.CreatePen( 0, 1, Farbe );
         IntPtr oldPen = Win32Support.SelectObject( hdc, MyPen );
         Win32Support.MoveToEx( hdc, pA.X, pA.Y, IntPtr.Zero );
         Win32Support.LineTo( hdc, pE.X, pE.Y );
         Win32Support.SelectObject( hdc, oldPen );
         Win32Support.DeleteObject( MyPen );
         g.ReleaseHdc( hdc );
         g.Dispose();
      }//ZeichneLinie
      //****************************************************************************
      private void panAnzeige_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
      {
         // Only the left button starts zoom tracking, and only while ZoomSteuerung is on.
         if( MitZoomSetzen && ( Convert.ToInt32( e.Button ) & Convert.ToInt32( MouseButtons.Left ) ) > 0 )
         {
            ptLast = new Point( e.X, e.Y );
            ptFirst = ptLast;
            // In gesture mode the press point starts the stroke with y flipped, so angles are
            // measured with y pointing up.
            if( 0 == ZoomClassic )
            {
               bTrackingZoom = true;
               ZaeZoomPunkte = 0;
               ZoomPunkte[ZaeZoomPunkte] = new Point( e.X, ViewHeight - e.Y );
            }
            else
            {
               // An armed rectangle zoom moves to state 3 and waits for the first move.
               ZoomClassic = 3;
            }
         }
         // Any button press, zoom or not, makes the next release a candidate for the click
         // message.
         KeinOnMausMsg = false;
      }//panAnzeige_MouseDown
      //****************************************************************************
      private Point ptLast;
      /// <summary>
      /// ptFirst is the press point used as rubber-band corner; ptLast is the last mouse position,
      /// which the wheel hook also uses as zoom centre.
      /// </summary>
      private Point ptFirst;
      /// <summary>
      /// True between press and release in gesture mode.
      /// </summary>
      private bool bTrackingZoom;
      /// <summary>
      /// True while the cross, and in state 7 the rubber band, is XOR-drawn at ptLast.
      /// </summary>
      private bool CursorXorAktiv = false;
      //****************************************************************************
      private void panAnzeige_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
      {
         Point ptCurrent = new Point( e.X, e.Y );
         if( MitZoomSetzen )
         {
            // The old overlay is XOR-drawn again at ptLast to erase it before the position
            // changes.
            if( CursorXorAktiv )
            {
               if( 0 == ZoomClassic )
               {
                  ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
               }
               else if( 7 == ZoomClassic )
               {
                  ZeichneRechteck( ptFirst, ptLast, FarbeVordergrund ^ FarbeHintergrund );
               }
            }
            // While the left button is held, the trace is drawn and the point stored, up to the
            // 500 entries of the buffer; later points are dropped.
            if( bTrackingZoom && ( Convert.ToInt32( e.Button ) & Convert.ToInt32( MouseButtons.Left ) ) > 0 )
            {
               ZeichneLinie( ptLast, ptCurrent, FarbeVordergrund );
               if( ZaeZoomPunkte < ZoomPunkte.GetLength( 0 ) )
               {
                  ZoomPunkte[ZaeZoomPunkte] = new Point( ptCurrent.X, ViewHeight - ptCurrent.Y );
                  ZaeZoomPunkte++;
               }
            }
            ptLast = ptCurrent;
            // The overlay is drawn at the new position; state 3 or 7 becomes 7 and draws the
            // rubber band from the press point.
            if( 0 == ZoomClassic )
            {
               ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
            else if( 3 <= ZoomClassic )
            {
               ZoomClassic = 7;
               ZeichneRechteck( ptFirst, ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
            CursorXorAktiv = true;
            // A move over the panel also enables wheel zoom.
            CanWheelMouse = true;
         }
         // Mouse-following elements are erased at the old spot and drawn at the new one, keeping
         // EleMausXorAktiv in step with the screen.
         if( EleMausXorAktiv )
         {
            ZeichneMausElemente( ptMausLast, FarbeHintergrund );
            EleMausXorAktiv = false;
         }
         if( myEleMaus != null )
         {
            ptMausLast = ptCurrent;
            ZeichneMausElemente( ptMausLast, FarbeHintergrund );
            EleMausXorAktiv = true;
         }
      }//panAnzeige_MouseMove
      //****************************************************************************
      private void panAnzeige_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
      {
         if( MitZoomSetzen && ( Convert.ToInt32( e.Button ) & Convert.ToInt32( MouseButtons.Left ) ) > 0 )
         {
            bTrackingZoom = false;
            if( 0 == ZoomClassic )
            {
               if( ZaeZoomPunkte > 0 )
               {
                  KeinOnMausMsg = true;
               }
               // wPixelMax becomes the largest x or y distance of any stroke point from the first.
               // Example: points (0, 0), (30, 5) and (12, 40) give 40.
               int wPixelX, wPixelY, wPixelMax = 0;
               for( int i = 1; i < ZaeZoomPunkte; i++ )
               {
                  wPixelX = Math.Abs( ZoomPunkte[i].X - ZoomPunkte[0].X );
                  wPixelY = Math.Abs( ZoomPunkte[i].Y - ZoomPunkte[0].Y );
                  if( wPixelX > wPixelMax )
                  {
                     wPixelMax = wPixelX;
                  }
                  if( wPixelY > wPixelMax )
                  {
                     wPixelMax = wPixelY;
                  }
               }//for
               // Strokes reaching beyond PixelSchnellZoom pixels are tried as a gesture; if
               // HoleZoom acted, the redraw already happened and the handler stops here.
               if( wPixelMax > PixelSchnellZoom )
               {
                  if( HoleZoom() != 0 )
                  {
                     return;
                  }
               }
            }
            else if( 7 == ZoomClassic )
            {
               KeinOnMausMsg = true;
               // Both corners are converted to model units for the new zoom level.
               HoleZoomClassic( new DDPoint( Pixel2Meter( ptFirst.X, ptFirst.Y ), Pixel2Meter( ptLast.X, ptLast.Y ) ) );
            }
            // The rectangle mode ends here, whether or not a rectangle was dragged.
            ZoomClassic = 0;
            // Rendering the buffer wipes the trace and XOR overlays from the screen and clears
            // their flags.
            CopyGraphicsBuffer( panAnzeige.CreateGraphics() );
            // AutoWheel 1, 2 and 3 give the panel the focus after a zoom click, so its MouseWheel
            // event can fire.
            if( 1 == AutoWheel || 2 == AutoWheel || 3 == AutoWheel )
            {
               panAnzeige.Focus();
            }
         }//MitZoomSetzen
         // Clicks raise MausMsg with the click position; with bit 1 of FangModus set, elements
         // within PixelFangRechteck pixels, converted to model units, are collected first.
         // Example: 15 pixels at 5 pixels per unit is a search width of 3 units.
         if( KeinOnMausMsg == false )
         {
            ArrayList arS = null;
            DPoint xKlickPixel = Pixel2Meter( e.X, e.Y );
            if( ( myFangModus & 1 ) > 0 )
            {
               arS = new ArrayList();
               if( myEle != null )
               {
                  SucheElemente( xKlickPixel.x0, xKlickPixel.y0, Convert.ToDouble( PixelFangRechteck ) / ScaleFaktor, myEle, myMatrix, arS, myFangModus );
               }
            }
            OnMausMsg( e, new MausEventArgs( 1, 1, xKlickPixel.x0, xKlickPixel.y0, arS ) );
         }
         // Reset so the next message needs a fresh press.
         KeinOnMausMsg = true;
      }//panAnzeige_MouseUp
      //****************************************************************************
      private void panAnzeige_MouseLeave( object sender, System.EventArgs e )
      {
         if( MitZoomSetzen )
         {
            // The cross is erased only in gesture mode, since in rectangle mode no cross is drawn.
            if( CursorXorAktiv )
            {
               if( 0 == ZoomClassic )
               {
                  ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
               }
               CursorXorAktiv = false;
            }
            // Wheel zoom stays off while the mouse is outside the panel, both through the event
            // and through the hook.
            CanWheelMouse = false;
         }
         if( EleMausXorAktiv )
         {
            ZeichneMausElemente( ptMausLast, FarbeHintergrund );
            EleMausXorAktiv = false;
         }
      }//panAnzeige_MouseLeave
      //****************************************************************************
      private void panAnzeige_MouseWheel( object sender, System.Windows.Forms.MouseEventArgs e )
      {
         if( MitZoomSetzen && AutoWheel >= 0 && true == CanWheelMouse )
         {
            RechneWheelZoom( e.X, e.Y, e.Delta );
         }
      }//panAnzeige_MouseWheel
      //****************************************************************************
      private void RechneWheelZoom( int xPix, int yPix, int DeltaWheel )
      {
         DDPoint locDDPoint;
         // MouseWheelReverse inverts the direction.
         if( WheelReverse ) DeltaWheel = -DeltaWheel;
         double locMultiplikator = 1.15;
         // One notch is 120; the first gives a factor of 1.15 and each further notch multiplies by
         // 1.1. Example: 360 gives 1.15 × 1.1 × 1.1 ≈ 1.39, while any delta below 240 gives 1.15.
         int i = Math.Abs( DeltaWheel ) / 120;
         while( i > 1 )
         {
            i--;
            locMultiplikator *= 1.1;
         }
         DPoint xyWheel = Pixel2Meter( xPix, yPix );
         // A positive delta enlarges the shown area (zoom out), a negative one divides by the
         // factor (zoom in).
         if( DeltaWheel < 0 ) locMultiplikator = 1 / locMultiplikator;
         // The current level is changed in place, so wheel zooms add no stack entries.
         locDDPoint = ZoomWerte[PtrAktuellerZoomWert];
         // The point under the mouse stays fixed while every edge moves away from or toward it by
         // the factor. Example: x0 0, width 100, mouse at 50 and factor 1.15 give x0 -7.5 and
         // width 115.
         ZoomWerte[PtrAktuellerZoomWert].x0 = ( locDDPoint.x0 - xyWheel.x0 ) * locMultiplikator + xyWheel.x0;
         ZoomWerte[PtrAktuellerZoomWert].y0 = ( locDDPoint.y0 - xyWheel.y0 ) * locMultiplikator + xyWheel.y0;
         ZoomWerte[PtrAktuellerZoomWert].x1 = ( locDDPoint.x0 + locDDPoint.x1 - xyWheel.x0 ) * locMultiplikator + xyWheel.x0 - ZoomWerte[PtrAktuellerZoomWert].x0;
         ZoomWerte[PtrAktuellerZoomWert].y1 = ( locDDPoint.y0 + locDDPoint.y1 - xyWheel.y0 ) * locMultiplikator + xyWheel.y0 - ZoomWerte[PtrAktuellerZoomWert].y0;
         ZeichneElementeNeu();
      }//RechneWheelZoom
      //****************************************************************************
      private void panAnzeige_MouseEnter( object sender, System.EventArgs e )
      {
         if( MitZoomSetzen )
         {
            // Wheel zoom is enabled on entry unless AutoWheel is negative.
            if( AutoWheel >= 0 )
            {
               CanWheelMouse = true;
            }
            // Mode 2 takes the focus as soon as the mouse enters, so wheel events arrive without a
            // click.
            if( 2 == AutoWheel )
            {
               panAnzeige.Focus();
            }
         }
      }//panAnzeige_MouseEnter
      //****************************************************************************
      private void uscEleView_Enter( object sender, System.EventArgs e )
      {
         // Modes 0 and 1 pass the focus on to the panel whenever the control itself is entered.
         if( MitZoomSetzen && ( AutoWheel == 0 || 1 == AutoWheel ) )
         {
            panAnzeige.Focus();
         }
      }//uscEleView_Enter
      //****************************************************************************
      public override bool Focused
      {
         // Reports the panel's focus, since the focus calls in this class give the focus to the
         // panel rather than to the control.
         get { return panAnzeige.Focused; }
      }//Focused
      #endregion ueberZoom
      #region ueberGrafik
      //****************************************************************************
      private BufferedGraphicsContext context = BufferedGraphicsManager.Current;
      /// <summary>
      /// Back buffer of panel size; null when the panel has no area, which ZeichneElementeNeu and
      /// CopyGraphicsBuffer check.
      /// </summary>
      private BufferedGraphics grafx;
      private int ViewWidth;
      private int ViewHeight;
      /// <summary>
      /// Visible model rectangle of the last redraw, used by every clip call.
      /// </summary>
      private double xMiView, yMiView, xMaView, yMaView;
      /// <summary>
      /// hdcView and grafxView are the surface all drawing helpers use; they point at the back
      /// buffer during a redraw and at a screen DC while mouse elements are drawn.
      /// </summary>
      private IntPtr hdcView;
      private Graphics grafxView;
      /// <summary>
      /// Bottom pixel row, ViewHeight - 1, from which y pixels are counted upward.
      /// </summary>
      private int yViewPixel;
      /// <summary>
      /// Colours as integers with red in the low byte, built in ZeichneElementeNeu.
      /// </summary>
      private int FarbeHintergrund;
      private int FarbeVordergrund;
      //****************************************************************************
      private void InitGraphicsBuffer()
      {
         ViewWidth = panAnzeige.Width;
         ViewHeight = panAnzeige.Height;
         // Refresh repaints the panel from the old buffer before it is replaced.
         panAnzeige.Refresh();
         if( grafx != null )
         {
            grafx.Dispose();
            grafx = null;
         }
         if( ViewWidth > 0 && ViewHeight > 0 )
         {
            // The context's maximum buffer is set to the panel size before a buffer of that size
            // is allocated.
            context.MaximumBuffer = new System.Drawing.Size( ViewWidth, ViewHeight );
            grafx = context.Allocate( panAnzeige.CreateGraphics(), new Rectangle( 0, 0, ViewWidth, ViewHeight ) );
            ZeichneElementeNeu();
         }
      }//InitGraphicsBuffer
      //****************************************************************************
      private void CopyGraphicsBuffer( Graphics g )
      {
         if( grafx != null )
         {
            // Rendering paints over any XOR overlay on screen, so both overlay flags are cleared;
            // otherwise the next XOR draw meant to erase would add a shape instead.
            grafx.Render( g );
            CursorXorAktiv = false;                                             //Paintmsg löscht Darstellung
            EleMausXorAktiv = false;                                            //Paintmsg löscht Darstellung
         }
      }//CopyGraphicsBuffer
      //****************************************************************************
      private void panAnzeige_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
      {
         // Overlays are erased before the render, which then clears their flags.
         if( CursorXorAktiv )
         {
            ZeichneKreuz( ptLast, FarbeVordergrund ^ FarbeHintergrund );
            if( 7 == ZoomClassic )
            {
               ZeichneRechteck( ptFirst, ptLast, FarbeVordergrund ^ FarbeHintergrund );
            }
         }
         if( EleMausXorAktiv )
         {
            ZeichneMausElemente( ptMausLast, FarbeHintergrund );
         }
         CopyGraphicsBuffer( e.Graphics );
      }//panAnzeige_Paint
      //****************************************************************************
      private void panAnzeige_Resize( object sender, System.EventArgs e )
      {
         InitGraphicsBuffer();
      }//panAnzeige_Resize
      //****************************************************************************
      private void ZeichneElementeNeu()
      {
         if( grafx != null && ViewWidth > 0 && ViewHeight > 0 )
         {
            //******** Hintergrundfarbe ********
            grafx.Graphics.FillRectangle( ( System.Drawing.Brush )new SolidBrush( this.BackColor ), 0, 0, ViewWidth, ViewHeight );
            //************* Scalierung Meter to Pixel ********
            ScaleFaktor = ( ViewWidth - 1 ) / ZoomWerte[PtrAktuellerZoomWert].x1;
            double d = ( ViewHeight - 1 ) / ZoomWerte[PtrAktuellerZoomWert].y1;
            if( d < ScaleFaktor ) { ScaleFaktor = d; }
            //PlotflaechenMeter
            double scMeter = ZoomWerte[PtrAktuellerZoomWert].x1;
            double seMeter = ZoomWerte[PtrAktuellerZoomWert].y1;
            // For every level except slot 0 the visible width or height is enlarged to the panel's
            // aspect ratio, so the clip rectangle covers the whole panel. Example: a 1000 by 500
            // panel (ratio 0.5) and a 100 by 100 box give a visible width of 200.
            if( PtrAktuellerZoomWert != 0 )
            {
               //************ Plotfeld an Ansichtsseiten anpassen ******
               double WinkelVerhaeltnisBreite = Convert.ToDouble( ViewHeight ) / Convert.ToDouble( ViewWidth );
               if( ( ZoomWerte[PtrAktuellerZoomWert].y1 / ZoomWerte[PtrAktuellerZoomWert].x1 ) > WinkelVerhaeltnisBreite )
               {
                  scMeter = ZoomWerte[PtrAktuellerZoomWert].y1 / WinkelVerhaeltnisBreite; //BreiteMeter
                  if( scMeter > ZoomWerte[PtrAktuellerZoomWert].x1 )
                  {
                     ZoomWerte[PtrAktuellerZoomWert].y1 = scMeter * WinkelVerhaeltnisBreite;
                  }
               }
               else
               {
                  seMeter = ZoomWerte[PtrAktuellerZoomWert].x1 * WinkelVerhaeltnisBreite; //HoeheMeter
                  if( seMeter > ZoomWerte[PtrAktuellerZoomWert].y1 )
                  {
                     ZoomWerte[PtrAktuellerZoomWert].x1 = seMeter / WinkelVerhaeltnisBreite;
                  }
               }
            }
            try
            {
               grafxView = grafx.Graphics;
               // The HDC is released in finally and exceptions while drawing are swallowed, so an
               // exception ends this redraw without propagating.
               hdcView = grafx.Graphics.GetHdc();
               Win32Support.SetROP2( hdcView, 13 ); // Pen
               Win32Support.SetBkMode( hdcView, 1 );  // Transparent
               //******** Zeichenfläche definieren ********
               xMiView = ZoomWerte[PtrAktuellerZoomWert].x0;
               yMiView = ZoomWerte[PtrAktuellerZoomWert].y0;
               xMaView = xMiView + scMeter;
               yMaView = yMiView + seMeter;
               // With any non-finite bound only the background is drawn.
               if( !double.IsNaN( xMiView ) && !double.IsNaN( yMiView ) &&
                  !double.IsNaN( xMaView ) && !double.IsNaN( yMaView ) &&
                  !double.IsInfinity( xMiView ) && !double.IsInfinity( yMiView ) &&
                  !double.IsInfinity( xMaView ) && !double.IsInfinity( yMaView ) )
               {
                  yViewPixel = ( ViewHeight - 1 );
                  // Red in the low byte, green in the next and blue in the third. Example:
                  // BackColor (255, 128, 0) gives 0x0080FF.
                  FarbeHintergrund = Convert.ToInt32( this.BackColor.R ) + ( Convert.ToInt32( this.BackColor.G ) << 8 ) + ( Convert.ToInt32( this.BackColor.B ) << 16 );
                  FarbeVordergrund = Convert.ToInt32( this.ForeColor.R ) + ( Convert.ToInt32( this.ForeColor.G ) << 8 ) + ( Convert.ToInt32( this.ForeColor.B ) << 16 );
                  //*********** Puffer für Vektorfonts ********
                  int MaxOut;
                  // The vector font buffers are allocated on each redraw at the sizes Win32Support
                  // reports, and only when a font table is set; ZeichneElemente and
                  // ZeichneMausElemente write into them.
                  if( myFontTabelle != null )
                  {
                     MaxOut = Win32Support.HoleAnzahlLinienVFB();
                     xAvfb = new double[MaxOut];
                     yAvfb = new double[MaxOut];
                     xEvfb = new double[MaxOut];
                     yEvfb = new double[MaxOut];
                     MaxOut = Win32Support.HoleAnzahlInitVFB();
                     WerteInitVFB = new double[MaxOut];
                  }
                  if( myEle != null )
                  {
                     //************* Zeichnen intitialisieren **********
                     IntPtr oldPen = Win32Support.CreatePen( 0, 1, FarbeVordergrund );
                     IntPtr oldDC = Win32Support.SelectObject( hdcView, oldPen );
                     int LastBreite = -1;
                     int LastFarbe = -1;
                     int LastStift = -1;
                     // Top level: no offset, FarbeXOR 0 so colours stay as they are, block level
                     // 0, and the control's own range and matrix.
                     ZeichneElemente( myEle, 0, 0, 0, ref oldDC, ref oldPen, 0, myStartEle, myEndeEle, myMatrix, ref LastBreite, ref LastFarbe, ref LastStift );
                     Win32Support.SelectObject( hdcView, oldDC );
                     Win32Support.DeleteObject( oldPen );
                  }//ELE gesetzt
               }
            } //end: try 
            catch { }
            finally { grafx.Graphics.ReleaseHdc( hdcView ); }
         }
         // The buffer is copied to the screen on every call, also when nothing was redrawn.
         CopyGraphicsBuffer( panAnzeige.CreateGraphics() );
      }//ZeichneElementeNeu
      #endregion ueberGrafik
      #region ueberNavigation
      //****************************************************************************
      private int FlagNavigation = -1;
      //****************************************************************************
      public int Navigation
      {
         get { return FlagNavigation; }
         set
         {
            // Positive values show the panel: 2 top, 3 left, 4 right, anything else bottom and
            // stored as 1. Zero or negative hides it and keeps the last side as a negative number.
            // Example: 3 followed by 0 stores -3.
            if( value > 0 )
            {
               FlagNavigation = value;
               if( 2 == FlagNavigation )
               {
                  // PixelNavigation is the height for top and bottom and the width for left and
                  // right.
                  panNavigation.Height = PixelNavigation;
                  panNavigation.Dock = System.Windows.Forms.DockStyle.Top;
               }
               else
               {
                  if( 3 == FlagNavigation )
                  {
                     panNavigation.Width = PixelNavigation;
                     panNavigation.Dock = System.Windows.Forms.DockStyle.Left;
                  }
                  else
                  {
                     if( 4 == FlagNavigation )
                     {
                        panNavigation.Width = PixelNavigation;
                        panNavigation.Dock = System.Windows.Forms.DockStyle.Right;
                     }
                     else
                     {
                        panNavigation.Height = PixelNavigation;
                        panNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
                        FlagNavigation = 1;
                     }
                  }
               }
               panNavigation.Visible = true;
            }
            else
            {
               FlagNavigation = -System.Math.Abs( FlagNavigation );
               panNavigation.Visible = false;
            }
         }
      }//Navigation
      #endregion ueberNavigation
      #region ueberZeichenqualitaet
      //****************************************************************************
      private int PixelKreisSegment = 20;
      /// <summary>
      /// Stroke extent in pixels beyond which a release is read as a zoom gesture.
      /// </summary>
      private int PixelSchnellZoom = 20;
      private int PixelText2Linie = 2;
      private int PixelText2Rechteck = 5;
      #endregion ueberZeichenqualitaet
      #region ueberZoomSteuerung
      //****************************************************************************
      private bool MitZoomSetzen = false;
      //****************************************************************************
      public bool ZoomSteuerung
      {
         get { return MitZoomSetzen; }
         set { MitZoomSetzen = value; }
      }//ZoomSteuerung
      //****************************************************************************
      public int AnzahlPixelKreisSegment
      {
         get { return PixelKreisSegment; }
         set { PixelKreisSegment = value; }
      }//AnzahlPixelKreisSegment
      //****************************************************************************
      public int AnzahlPixelSchnellZoom
      {
         get { return PixelSchnellZoom; }
         set { PixelSchnellZoom = value; }
      }//AnzahlPixelSchnellZoom
      //****************************************************************************
      public int AnzahlPixelText2Linie
      {
         get { return PixelText2Linie; }
         set
         {
            // Keeps the line threshold below the outline threshold. Example: with an outline
            // threshold of 5, setting 7 stores 4.
            if( value >= PixelText2Rechteck )
            {
               PixelText2Linie = PixelText2Rechteck - 1;
               return;
            }
            PixelText2Linie = value;
         }
      }//AnzahlPixelText2Linie
      //****************************************************************************
      public int AnzahlPixelText2Rechteck
      {
         get { return PixelText2Rechteck; }
         set
         {
            // The same rule from the other side. Example: with a line threshold of 2, setting 2
            // stores 3.
            if( value <= PixelText2Linie )
            {
               PixelText2Rechteck = PixelText2Linie + 1;
               return;
            }
            PixelText2Rechteck = value;
         }
      }//AnzahlPixelText2Rechteck
      //****************************************************************************
      private bool WheelReverse = false;
      //****************************************************************************
      public bool MouseWheelReverse
      {
         get { return WheelReverse; }
         set { WheelReverse = value; }
      }//MouseWheelReverse
      //****************************************************************************
      private int AutoWheel = 0;
      //****************************************************************************
      public int ModusAutoWheel
      {
         // Modes: -1 no wheel zoom, 0 and 1 focus the panel when the control is entered, 1 to 3
         // focus it after a zoom click, 2 when the mouse enters, 3 and 4 hook the parent window.
         get { return AutoWheel; }
         set
         {
            // The hook is removed first; values below 0 are stored as -1, and values from 3 up are
            // capped at 4 and reinstall the hook if a parent handle is known.
            CloseWinProc();
            if( value < 0 )
            {
               AutoWheel = -1;
               return;
            }
            AutoWheel = value;
            if( AutoWheel >= 3 )
            {
               if( AutoWheel >= 4 ) { AutoWheel = 4; } //hoechster Modus
               if( parWndProc != IntPtr.Zero )
               {
                  StartWinProc();
               }
            }
         }
      }//ModusAutoWheel
      #endregion ueberZoomSteuerung
      #region ueberFang
      //****************************************************************************
      private int PixelFangRechteck = 15;
      /// <summary>
      /// Thickness of the navigation panel, taken from its height in the constructor.
      /// </summary>
      private int PixelNavigation = 0;
      //****************************************************************************
      public int AnzahlPixelFangRechteck
      {
         get { return PixelFangRechteck; }
         set { PixelFangRechteck = value; }
      }//AnzahlPixelFangRechteck
      //****************************************************************************
      private bool ZoomZurMinMax = true;
      /// <summary>
      /// Margin in model units added around the bounding box by SetzeZoomMinMax.
      /// </summary>
      private double RandMinMax = 0.3;
      //****************************************************************************
      public bool ZoomZurueckMinMax
      {
         get { return ZoomZurMinMax; }
         set { ZoomZurMinMax = value; }
      }//ZoomZurueckMinMax
      //****************************************************************************
      public double MinMaxRand
      {
         get { return RandMinMax; }
         set { RandMinMax = value; }
      }//MinMaxRand
      //****************************************************************************
      private int myFangModus;
      //****************************************************************************
      public int FangModus
      {
         // Bit 1 searches for elements on click, bit 2 collects every hit instead of stopping at
         // the first, bit 4 excludes layers marked NichtFangen.
         get { return myFangModus; }
         set { myFangModus = value; }
      }//FangModus
      //****************************************************************************
      private int SucheElementeEbene( double BreiteFangen, double xPkt, double yPkt, DDPoint[] FangKreuz, int EbeneBlock, int Start, int MaxEle, DMatrix mtx, clsElemente Ele, ArrayList EleGefunden, int ModusFangen )
      {
         DMatrix MatrixInsert = new DMatrix( 4 );                          //Matrix für die Einfügepunkte
         DMatrix mtxLast = new DMatrix( 4 );                          //Matrix für die Einfügepunkte
         int EleIndex, Index;
         double xA, yA, zA, xE, yE, zE;
         double SchnittX0 = 0, SchnittY0 = 0, SchnittX1 = 0, SchnittY1 = 0;
         // Walks the inclusive range like ZeichneElemente, with the same block and insert
         // handling; returns -1 when a hit ends the search and 0 otherwise.
         for( ; Start <= MaxEle; Start++ )
         {
            clsElement EleEnt = ( clsElement )Ele.EleModell[Start];
            xA = EleEnt.x0; yA = EleEnt.y0; zA = EleEnt.z0;
            xE = EleEnt.x1; yE = EleEnt.y1; zE = EleEnt.z1;
            //**** Layer-Schalter auswerten ******************************************
            bool LayerAKTIV = true;
            if( myFolienTabelle != null )
            {
               // Layers marked NichtFangen are skipped only when bit 4 of FangModus is set; hidden
               // layers and hidden elements are always skipped.
               if( ( myFangModus & 0x04 ) != 0 && myFolienTabelle.Folie[EleEnt.Folie].NichtFangen )
               {
                  LayerAKTIV = false;
               }
               if( myFolienTabelle.Folie[EleEnt.Folie].Ausgeblendet )
               {
                  LayerAKTIV = false;
               }
            }//Folien vorhanden
            if( ( EleEnt.Bits & 2 ) != 0 )  // ausgeblendet
            {
               LayerAKTIV = false;
            }
            switch( EleEnt.lw )
            {
               case ElementTyp.Linie:
                  if( LayerAKTIV )
                  {
                     clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                     clsVektor2D.Matrix2Punkt44( ref xE, ref yE, ref zE, mtx );
                     // A line is hit when it crosses one of the probe lines.
                     for( Index = 0; Index < FangKreuz.Length; Index++ )
                     {
                        if( clsVektor2D.SchnittEchtLinieLinie( xA, yA, xE, yE, FangKreuz[Index].x0, FangKreuz[Index].y0, FangKreuz[Index].x1, FangKreuz[Index].y1, ref zA, ref zE ) != 0 )
                        {
                           EleGefunden.Add( EleEnt );
                           // With bit 2 the element is added once and the search goes on; without
                           // it the first hit ends the whole search, outer levels included.
                           if( ( ModusFangen & 0x02 ) != 0 )
                           {
                              break;
                           }//Durchwind
                           return ( -1 );
                        }
                     }
                  }
                  break;
               case ElementTyp.Punkt:
               case ElementTyp.Text:
                  if( LayerAKTIV )
                  {
                     clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                     // Points and texts are hit by their insertion point lying within BreiteFangen
                     // of the click, so the full search width serves as radius.
                     if( BreiteFangen >= clsVektor2D.Linie2Laenge( xA, yA, xPkt, yPkt ) )
                     {
                        EleGefunden.Add( EleEnt );
                        if( ( ModusFangen & 0x02 ) != 0 )
                        {
                           continue;
                        }//Durchwind
                        return ( -1 );
                     }
                  }
                  break;
               case ElementTyp.Insert:
                  if( LayerAKTIV )               //Layer aktiv -> Einfügeelement durchsuchen
                  {
                     EleIndex = ( ( clsEleInsert )EleEnt ).BlockNmr;
                     if( EleIndex <= 0 )
                     {
                        continue;
                     }
                     EleIndex = Ele.Ptr2EleBlock[EleIndex - 1];
                     clsEleBlock myBlock = ( clsEleBlock )Ele.EleModell[EleIndex - 1];
                     xE = myBlock.x0; yE = myBlock.y0; zE = myBlock.z0;
                     MatrixInsert.Neu( EleEnt.mtx );
                     mtxLast.Neu( mtx );
                     MatrixInsert.mtx[0, 3] = xA - ( MatrixInsert.mtx[0, 0] * xE + MatrixInsert.mtx[0, 1] * yE + MatrixInsert.mtx[0, 2] * zE );
                     MatrixInsert.mtx[1, 3] = yA - ( MatrixInsert.mtx[1, 0] * xE + MatrixInsert.mtx[1, 1] * yE + MatrixInsert.mtx[1, 2] * zE );
                     MatrixInsert.mtx[2, 3] = zA - ( MatrixInsert.mtx[2, 0] * xE + MatrixInsert.mtx[2, 1] * yE + MatrixInsert.mtx[2, 2] * zE );
                     mtxLast.Produkt( MatrixInsert );
                     // A hit inside a block passes -1 out through every level.
                     EleIndex = SucheElementeEbene( BreiteFangen, xPkt, yPkt, FangKreuz, EbeneBlock + 1, ( myBlock.PtrArray + 1 ), ( myBlock.PtrArray + myBlock.AnzElemente ), mtxLast, Ele, EleGefunden, ModusFangen );
                     if( 0 != EleIndex )
                     {
                        return ( -1 );
                     }
                  }
                  break;
               case ElementTyp.Block:
                  // Top-level block definitions are skipped with their contents, as when drawing.
                  if( 0 == EbeneBlock )
                  {
                     EleIndex = Ele.Ptr2EleBlock[( ( clsEleBlock )EleEnt ).PtrBlock - 1];
                     Start += ( ( clsEleBlock )Ele.EleModell[EleIndex - 1] ).AnzElemente;
                  }
                  break;
               case ElementTyp.Kreis:
               case ElementTyp.Bogen:
                  if( LayerAKTIV )
                  {
                     if( ElementTyp.Kreis == EleEnt.lw )
                     {
                        yE = 0; zE = 360;
                     }
                     clsVektor2D.Matrix2Punkt44( ref xA, ref yA, ref zA, mtx );
                     for( Index = 0; Index < FangKreuz.Length; Index++ )
                     {
                        // Circles and arcs are hit when a probe line crosses the curve.
                        if( 0 != clsVektor2D.SchnittEchtLinieBogen( FangKreuz[Index].x0, FangKreuz[Index].y0, FangKreuz[Index].x1, FangKreuz[Index].y1, xA, yA, xE, yE, zE, ref SchnittX0, ref SchnittY0, ref SchnittX1, ref SchnittY1 ) )
                        {
                           EleGefunden.Add( EleEnt );
                           if( ( ModusFangen & 0x02 ) != 0 )
                           {
                              break;
                           }//Durchwind
                           return ( -1 );
                        }
                     }
                  }
                  break;
               default:
                  break;
            }//case     
         }//repeat
         return ( 0 );
      }//SucheElementeEbene
      //****************************************************************************
      private void SucheElemente( double xPkt, double yPkt, double BreiteFangen, clsElemente Ele, DMatrix mtx, ArrayList EleGefunden, int ModusFangen )
      {
         //Linien die den Suchbereich umschließen
         double ViewB05 = BreiteFangen / 2;                       //Abstand
         // Eight probe lines around the click: the four sides of a square of side BreiteFangen,
         // the horizontal and vertical lines through the click, and both diagonals. Example: click
         // (10, 10) with width 2 gives a square from 9 to 11.
         DDPoint[] FangKreuz = new DDPoint[8];
         FangKreuz[0] = new DDPoint( xPkt - ViewB05, yPkt - ViewB05, xPkt - ViewB05, yPkt + ViewB05 );
         FangKreuz[1] = new DDPoint( xPkt - ViewB05, yPkt + ViewB05, xPkt + ViewB05, yPkt + ViewB05 );
         FangKreuz[2] = new DDPoint( xPkt + ViewB05, yPkt + ViewB05, xPkt + ViewB05, yPkt - ViewB05 );
         FangKreuz[3] = new DDPoint( xPkt + ViewB05, yPkt - ViewB05, xPkt - ViewB05, yPkt - ViewB05 );
         FangKreuz[4] = new DDPoint( xPkt - ViewB05, yPkt, xPkt + ViewB05, yPkt );
         FangKreuz[5] = new DDPoint( xPkt, yPkt - ViewB05, xPkt, yPkt + ViewB05 );
         FangKreuz[6] = new DDPoint( xPkt - ViewB05, yPkt - ViewB05, xPkt + ViewB05, yPkt + ViewB05 );
         FangKreuz[7] = new DDPoint( xPkt - ViewB05, yPkt + ViewB05, xPkt + ViewB05, yPkt - ViewB05 );
         // Searches the model's own StartElement to EndeElement, not the range set for drawing.
         SucheElementeEbene( BreiteFangen, xPkt, yPkt, FangKreuz, 0, Ele.StartElement, Ele.EndeElement, mtx, Ele, EleGefunden, ModusFangen );
      }//SucheElemente
      #endregion ueberFang
      #region ueberDispose
      //****************************************************************************
      protected override void Dispose( bool disposing )
      {
         // The parent's window procedure is restored before the control goes away, so the parent
         // stops calling into this object.
         CloseWinProc();
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }//Dispose
      #endregion ueberDispose
      #region Vom Windows Form-Designer generierter Code
      //****************************************************************************
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      //****************************************************************************
      private System.Windows.Forms.Panel panNavigation;
      /// <summary>
      /// panAnzeige is the drawing surface; every mouse, paint and resize handler is attached to it
      /// in InitializeComponent.
      /// </summary>
      private System.Windows.Forms.Panel panAnzeige;
      //****************************************************************************
      private void InitializeComponent()
      {
         this.panNavigation = new System.Windows.Forms.Panel();
         this.panAnzeige = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // panNavigation
         // 
         this.panNavigation.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
         this.panNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.panNavigation.Location = new System.Drawing.Point( 0, 134 );
         this.panNavigation.Name = "panNavigation";
         this.panNavigation.Size = new System.Drawing.Size( 150, 16 );
         this.panNavigation.TabIndex = 1;
         this.panNavigation.Visible = false;
         // 
         // panAnzeige
         // 
         this.panAnzeige.Cursor = System.Windows.Forms.Cursors.Default;
         this.panAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panAnzeige.Location = new System.Drawing.Point( 0, 0 );
         this.panAnzeige.Name = "panAnzeige";
         this.panAnzeige.Size = new System.Drawing.Size( 150, 134 );
         this.panAnzeige.TabIndex = 0;
         this.panAnzeige.MouseWheel += new System.Windows.Forms.MouseEventHandler( this.panAnzeige_MouseWheel );
         this.panAnzeige.MouseLeave += new System.EventHandler( this.panAnzeige_MouseLeave );
         this.panAnzeige.MouseDown += new System.Windows.Forms.MouseEventHandler( this.panAnzeige_MouseDown );
         this.panAnzeige.MouseMove += new System.Windows.Forms.MouseEventHandler( this.panAnzeige_MouseMove );
         this.panAnzeige.Resize += new System.EventHandler( this.panAnzeige_Resize );
         this.panAnzeige.MouseEnter += new System.EventHandler( this.panAnzeige_MouseEnter );
         this.panAnzeige.Paint += new System.Windows.Forms.PaintEventHandler( this.panAnzeige_Paint );
         this.panAnzeige.MouseUp += new System.Windows.Forms.MouseEventHandler( this.panAnzeige_MouseUp );
         // 
         // uscEleView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.panAnzeige );
         this.Controls.Add( this.panNavigation );
         this.Name = "uscEleView";
         this.Enter += new System.EventHandler( this.uscEleView_Enter );
         this.ResumeLayout( false );

      }//InitializeComponent
      #endregion
   }
}
