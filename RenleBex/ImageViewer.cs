/*
 * Displays an image in a scrollable control at an adjustable zoom, and lets the user draw, move
 * and resize a selection rectangle kept in image pixel coordinates, which is then cropped into
 * SelectedImage. Setting Image or Zoom recomputes showSize, the scaled image size.
 * UpdateScaleFactor turns showSize into the scroll range and a scroll position, centred either on
 * the image or on the OdakX/OdakY point. OnPaint and the one-second timer both draw through
 * reDraw, which also recomputes the centring offsets sDrawX/sDrawY that every mouse handler uses
 * to map client points back to image pixels. A mouse press picks a handle (AreaChangeMode) or
 * starts a new rectangle, a move reshapes it and repaints only the changed area, and a release
 * crops, zooms to the rectangle or opens the context menu. With isAutoQuality set, OnPaint draws
 * with nearest-neighbour sampling and the timer repaints with InterpolationMode a second later.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace RenleBex
{
    public class ImageViewer : UserControl
    {

        #region Variable
        /// <summary>
        /// Backing field for Zoom, where 1 means one screen pixel per image pixel. The zoom helpers
        /// write it first and then assign it through Zoom, so the setter's resize, repaint and
        /// event still run.
        /// </summary>
        private double mZoom = 1;
        /// <summary>
        /// Chooses movePen or dragPen for the selection outline. Only the drag-and-drop path in
        /// OnMouseDown switches it to DragMode, and it is set back afterwards and again in
        /// OnMouseUp.
        /// </summary>
        private SelectionAreaMode ImageSelectionMode = SelectionAreaMode.MoveMode;
        private Pen movePen = new Pen(Brushes.Black,1);
        private Pen dragPen = new Pen(Brushes.Red,2);
        #endregion
        #region Variable Property
        /// <summary>
        /// When true, setting Image keeps the view around OdakX/OdakY instead of centring the new
        /// image, because UpdateScaleFactor receives the negated value.
        /// </summary>
        public bool ImageViewPositionX0Y0 { get; set; }
        /// <summary>
        /// When true, reDraw draws a fixed red text over the image, sized from the control width.
        /// </summary>
        public bool isSend { get; set; }
        /// <summary>
        /// Image size in screen pixels at the current zoom; for example, an 800x600 image at Zoom
        /// 0.5 gives 400x300. It becomes AutoScrollMinSize, and the zoom helpers divide it by the
        /// image height to read back the factor actually shown.
        /// </summary>
        public Size showSize { get; set; }
        /// <summary>
        /// Shown at the cursor by OnMouseUp when the right button is released after a press inside
        /// the rectangle.
        /// </summary>
        public ContextMenuStrip selectContextMenu { get; set; }
        /// <summary>
        /// Crop of the selection built on mouse up. The control disposes the previous crop when it
        /// replaces it and when Image is set, so a reference taken earlier stops being usable at
        /// that point.
        /// </summary>
        public Image SelectedImage { get; set; }
        /// <summary>
        /// Sampling mode for timer repaints and for every paint when isAutoQuality is off.
        /// </summary>
        public InterpolationMode InterpolationMode { get; set; }
        public bool isAutoQuality { get; set; }
        /// <summary>
        /// Setting the mode also sets the cursor: a cross for selection and zooming, a move cursor
        /// for panning, the default cursor otherwise. Reassigning the current value is how
        /// OnMouseMove restores the mode cursor after showing a handle cursor.
        /// </summary>
        public ViewerMouseMode MouseMode
        {
            get
            {
                return mouseMode;
            }
            set
            {
                mouseMode = value;
                if ((mouseMode == ViewerMouseMode.MouseModeAreaSelection) || (mouseMode == ViewerMouseMode.MouseModeAreaZooming))
                    this.Cursor = Cursors.Cross;
                else if (mouseMode == ViewerMouseMode.MouseModePan)
                    this.Cursor = Cursors.NoMove2D;
                else
                    this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Raised after a non-null Image is set and after Zoom changes. The constructor attaches an
        /// empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event System.EventHandler zoomChange;
        
        public event System.EventHandler selectedAreaDoubleClicked;
        
        /// <summary>
        /// Whether a selection rectangle exists; reDraw draws it and the mouse handlers hit-test it
        /// only while this is true.
        /// </summary>
        public bool IsRect { get; set; }

        public Pen MovePen 
        { 
            get 
            { 
                return movePen; 
            }  
            set 
            { 
                movePen = value; 
            }  
        }

        public Pen DragPen
        { 
            get 
            { 
                return dragPen; 
            }  
            set 
            { 
                dragPen = value; 
            }  
        }

        private ViewerMouseMode mouseMode { get; set; }

        /// <summary>
        /// Selection in image pixels, not screen pixels. Drawing and invalidation convert it with
        /// left * Zoom + sDrawX - scroll value.
        /// </summary>
        private Rectangle rectangle { get; set; }

        private Timer timer { get; set; }

        #endregion
        #region Image/Zoom
        private Image image;
        /// <summary>
        /// Setting the image clears any selection and crop, then sizes the scroll area for the new
        /// image at the current zoom.
        /// </summary>
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                lockScreen = false;
                IsRect = false;
                // Rectangle reset to a 1x1 box at the origin, so the hit tests in the mouse
                // handlers start from a known value even though IsRect is false.
                rectangle = new Rectangle(0, 0, 1, 1);
                if (SelectedImage != null)
                    SelectedImage.Dispose();
                SelectedImage = null;
                image = value;
                // A null image only clears the scroll range and repaints; zoomChange is not raised
                // for it.
                if (value == null)
                {
                    UpdateScaleFactor(true);
                    this.Invalidate();
                    return;
                }
                showSize = new Size((int)(Zoom * value.Width), (int)(Zoom * value.Height));
                UpdateScaleFactor(!ImageViewPositionX0Y0);
                this.Invalidate();
                zoomChange(this, null);
            }
        }
        /// <summary>
        /// The setter does no clamping. Each helper computes a bounded value first; OnMouseWheel
        /// stops at 100 and 0.01, but a value of 0 assigned here gives an empty showSize.
        /// </summary>
        public double Zoom
        {
            get
            {
                return mZoom;
            }
            set
            {
                this.lockScreen = false;
                mZoom = value;
                if (Image == null)
                {
                    this.Invalidate();
                    UpdateScaleFactor(false);
                    return;
                }
                // Integer truncation: a 333-pixel-wide image at Zoom 1.5 gives 499, not 499.5.
                showSize = new Size((int)(Image.Width * Zoom), (int)(Image.Height * Zoom));
                this.Invalidate();
                UpdateScaleFactor(false);
                zoomChange(this, null);
            }
        }
        /// <summary>
        /// Image-pixel point that UpdateScaleFactor keeps at the centre of the view when the
        /// position is not auto-centred; every zoom helper records the current centre here before
        /// changing Zoom.
        /// </summary>
        private int OdakX { get; set; }
        private int OdakY { get; set; }
        /// <summary>
        /// Sets the scroll range to showSize and then scrolls either to centre the whole image or
        /// to centre the OdakX/OdakY point. For example, showSize 1000 wide in a 400-wide control
        /// centres at X = 300. With OdakX = 500, Zoom 2 and width 400, it scrolls to 1000 - 200 =
        /// 800. Negative results clamp to 0, so an image smaller than the control stays unscrolled.
        /// </summary>
        private void UpdateScaleFactor(Boolean isAutoScrollPosition)
        {
            if (Image == null)
            {
                AutoScrollMinSize = new Size(0, 0);
                return;
            }
            AutoScrollMinSize = showSize;
            if (isAutoScrollPosition)
            {
                int X = (showSize.Width - this.Width) / 2;
                int Y = (showSize.Height - this.Height) / 2;
                // AutoScrollPosition is set with positive offsets, while WinForms reports it back
                // as negative values; this is why the next lines negate it.
                AutoScrollPosition = new Point((X > 0) ? X : 0, (Y > 0) ? Y : 0);
            }
            else
            {
                int X = ((int)(this.OdakX * Zoom)) - this.Width / 2;
                int Y = ((int)(this.OdakY * Zoom)) - this.Height / 2;
                AutoScrollPosition = new Point((X > 0) ? X : 0, (Y > 0) ? Y : 0);
            }
            // The mouse mapping reads the scroll bars' Value; Mono leaves a hidden bar's Value
            // where it was, so it is set to the position here.
            HorizontalScroll.Value = -AutoScrollPosition.X;
            VerticalScroll.Value = -AutoScrollPosition.Y;
        }
        #endregion
        #region OnPaint
        /// <summary>
        /// Left and top offsets where the image is drawn when it is smaller than the control, and 0
        /// otherwise. Only reDraw sets them, so mouse mapping always uses the values from the last
        /// paint.
        /// </summary>
        private int sDrawX { get; set; }
        private int sDrawY { get; set; }
        /// <summary>
        /// Draws the image, the selection outline and the optional text. isReal is true for OnPaint
        /// and false for the timer's repaint, and it controls both the sampling mode and whether
        /// the timer is restarted. Any exception while drawing is caught and ignored.
        /// </summary>
        private void reDraw(Graphics g,Boolean isReal)
        {
            if (Image == null)
                return;
            try
            {
                showSize = new Size((int)(Image.Width * Zoom), (int)(Image.Height * Zoom));
                // Centring example: a 500-wide control and a 300-wide image give sDrawX = 100.
                sDrawX = (this.Size.Width > showSize.Width) ? ((this.Size.Width - showSize.Width) / 2) : 0;
                // When a scroll bar is showing, the offset on the other axis is pulled back by up
                // to 10 pixels, never below 0.
                if (this.VerticalScroll.Visible && sDrawX > 0)
                    sDrawX -= Math.Min(10, sDrawX);
                sDrawY = (this.Size.Height > showSize.Height) ? ((this.Size.Height - showSize.Height) / 2) : 0;
                if (this.HorizontalScroll.Visible && sDrawY > 0)
                    sDrawY -= Math.Min(10, sDrawY);
                Matrix m = new Matrix();
                // The translation uses the negative scroll offsets, so content is drawn in
                // scroll-area coordinates and shifts as the user scrolls.
                m.Translate(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                // Nearest-neighbour only for OnPaint with isAutoQuality on and lockScreen clear.
                // Timer repaints and paints straight after a mouse press use the configured
                // InterpolationMode.
                g.InterpolationMode = (isAutoQuality && isReal && !lockScreen) ? InterpolationMode.NearestNeighbor : InterpolationMode;
                g.Transform = m;
                m.Dispose();
                g.DrawImage(Image, new Rectangle(sDrawX, sDrawY, showSize.Width, showSize.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                if (IsRect)
                {
                    Pen pen = null;
                    if (ImageSelectionMode == SelectionAreaMode.MoveMode)
                        pen = movePen;
                    else if (ImageSelectionMode == SelectionAreaMode.DragMode)
                        pen = dragPen;
                    // Outline mapped from image pixels to scroll-area pixels; the transform above
                    // supplies the scroll offset. The pen comes from ImageSelectionMode.
                    g.DrawRectangle(pen, (int)(sDrawX + rectangle.Left * Zoom), (int)(sDrawY + rectangle.Top * Zoom), (int)(rectangle.Width * Zoom), (int)(rectangle.Height * Zoom));
                }
                if (isSend)
                {
                    using (Font font = new Font("Arial", this.Width / 10))
                        g.DrawString("GÖNDERİLDİ", font, Brushes.Red, new Point(this.HorizontalScroll.Value + this.Width / 20, this.VerticalScroll.Value + this.Height / 2 - this.Width / 10));
                }
                // Each OnPaint restarts the one-second countdown, so the final-quality repaint
                // happens a second after the last interactive paint.
                if (isAutoQuality && isReal)
                {
                    timer.Stop();
                    timer.Enabled = true;
                    timer.Start();
                }
                // lockScreen lasts for at most one draw.
                lockScreen = false;
            }
            catch
            { 
            
            }
        }

        private enum SelectionAreaMode
        {
            DragMode,
            MoveMode
        }

        /// <summary>
        /// With no image, only the background is painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            reDraw(e.Graphics, true);
        }
        #endregion
        #region Constructor/Event
        public ImageViewer()
        {
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = Color.Black;
            AllowDrop = true;
            MouseMode = ViewerMouseMode.MouseModeAreaSelection;
            // Double buffering and full repaint on resize; the centring offsets depend on the
            // control size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Empty handlers let zoomChange and selectedAreaDoubleClicked be raised without null
            // checks.
            this.zoomChange += delegate(object c, EventArgs e)
            {
                
            };
            this.selectedAreaDoubleClicked += delegate(object c, EventArgs e)
            {
                
            }; 
            // Dashed outline for the normal selection; the red dragPen stays solid.
            movePen.DashPattern = new float[]{5.0F, 1.0F, 1.0F, 1.0F};
            timer = new Timer();
            timer.Interval = 1000;
            // The tick disables the timer and redraws with isReal false. That redraw uses
            // InterpolationMode and does not restart the timer, so each burst of OnPaint calls
            // ends in one repaint.
            timer.Tick += delegate(object sender, System.EventArgs e)
            {
                timer.Enabled = false;
                using (Graphics g = this.CreateGraphics())
                    reDraw(g, false);
            };
        }
        /// <summary>
        /// Size and scroll changes clear lockScreen, so the next paint can again use the fast
        /// sampling.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            lockScreen = false;
            base.OnSizeChanged(e);
        }
        protected override void OnScroll(ScrollEventArgs se)
        {
            lockScreen = false;
            base.OnScroll(se);
        }
        /// <summary>
        /// Time of the last press inside the rectangle's interior. A second press within 350 ms
        /// starts drag-and-drop.
        /// </summary>
        private DateTime lastClickTime { get; set; }
        public int _x { get; set; }
        public int _y { get; set; }
        /// <summary>
        /// Left drag moves a grabbed handle (AreaChangeMode 1 to 9) or stretches a new selection.
        /// Hovering with no button only updates the cursor. Left drag in pan mode scrolls.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Image != null)
            {
                // AreaChangeMode 1 moves the whole rectangle; 2 to 5 move the top-left, top-right,
                // bottom-left and bottom-right corners; 6 to 9 move the left, right, top and
                // bottom edges. Each mode keeps the opposite sides fixed.
                if (e.Button == MouseButtons.Left && AreaChangeMode > 0)
                {
                    // Client point to image pixel: for example, e.X 150, scroll 0, sDrawX 50 and
                    // Zoom 2 give X = 50.
                    int X = (int)((e.X + this.HorizontalScroll.Value - sDrawX) / Zoom);
                    int Y = (int)((e.Y + this.VerticalScroll.Value - sDrawY) / Zoom);
                    Rectangle oldRectangle = rectangle;
                    if (AreaChangeMode == 1)
                        rectangle = new Rectangle(X - MesafeX, Y - MesafeY, rectangle.Width, rectangle.Height);
                    else if (AreaChangeMode == 2)
                        rectangle = new Rectangle(X, Y, rectangle.Width + rectangle.Left - X, rectangle.Height + rectangle.Top - Y);
                    else if (AreaChangeMode == 3)
                        rectangle = new Rectangle(rectangle.Left, Y, X - rectangle.Left, rectangle.Top - Y + rectangle.Height);
                    else if (AreaChangeMode == 4)
                        rectangle = new Rectangle(X, rectangle.Top, rectangle.Width + rectangle.Left - X, Y - rectangle.Top);
                    else if (AreaChangeMode == 5)
                        rectangle = new Rectangle(rectangle.Left, rectangle.Top, X - rectangle.Left, Y - rectangle.Top);
                    else if (AreaChangeMode == 6)
                        rectangle = new Rectangle(X, rectangle.Top, rectangle.Left - X + rectangle.Width, rectangle.Height);
                    else if (AreaChangeMode == 7)
                        rectangle = new Rectangle(rectangle.Left, rectangle.Top, X - rectangle.Left, rectangle.Height);
                    else if (AreaChangeMode == 8)
                        rectangle = new Rectangle(rectangle.Left, Y, rectangle.Width, rectangle.Bottom - Y);
                    else if (AreaChangeMode == 9)
                        rectangle = new Rectangle(rectangle.Left, rectangle.Top, rectangle.Width, Y - rectangle.Top);
                    // The old rectangle is widened by 5 pixels on each side to cover the pen's
                    // stroke. Repainting its union with the new one erases the old outline without
                    // redrawing the whole control.
                    Rectangle r = new Rectangle((int)(oldRectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value - 5, (int)(oldRectangle.Top * Zoom) + sDrawY - VerticalScroll.Value - 5, (int)(oldRectangle.Width * Zoom) + 10, (int)(oldRectangle.Height * Zoom) + 10);
                    Rectangle r1 = new Rectangle((int)(rectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value, (int)(rectangle.Top * Zoom) + sDrawY - VerticalScroll.Value, (int)(rectangle.Width * Zoom), (int)(rectangle.Height * Zoom));
                    this.Invalidate(Rectangle.Union(r, r1));
                    return;
                }
                if (e.Button == MouseButtons.Left)
                    if ((MouseMode == ViewerMouseMode.MouseModeAreaSelection) || (MouseMode == ViewerMouseMode.MouseModeAreaZooming))
                    {
                        Rectangle oldRectangle = rectangle;
                        int X = (int)((e.X + this.HorizontalScroll.Value - sDrawX) / Zoom);
                        int Y = (int)((e.Y + this.VerticalScroll.Value - sDrawY) / Zoom);
                        // The rectangle is normalised so dragging up or left still gives a
                        // positive size. For example, a press at 100 and a current X of 40 give
                        // left 40 and width 60.
                        rectangle = new Rectangle(Math.Min(PressedX, X), Math.Min(PressedY, Y), Math.Abs(PressedX - X), Math.Abs(PressedY - Y));
                        Rectangle r = new Rectangle((int)(oldRectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value - 5, (int)(oldRectangle.Top * Zoom) + sDrawY - VerticalScroll.Value - 5, (int)(oldRectangle.Width * Zoom) + 10, (int)(oldRectangle.Height * Zoom) + 10);
                        Rectangle r1 = new Rectangle((int)(rectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value, (int)(rectangle.Top * Zoom) + sDrawY - VerticalScroll.Value, (int)(rectangle.Width * Zoom), (int)(rectangle.Height * Zoom));
                        this.Invalidate(Rectangle.Union(r, r1));
                        return;
                    }
                // Hovering uses the same tests as OnMouseDown, in the same order, so the cursor
                // shows which handle a press would grab. The 8-pixel tolerance is in image pixels,
                // so on screen it is 8 * Zoom.
                if (e.Button == MouseButtons.None)
                {
                    int X = (int)((e.X + this.HorizontalScroll.Value - sDrawX) / Zoom);
                    int Y = (int)((e.Y + this.VerticalScroll.Value - sDrawY) / Zoom);
                    if (IsRect && X > rectangle.Left + 8 && X + 8 < rectangle.Left + rectangle.Width && Y > rectangle.Top + 8 && Y + 8 < rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.NoMove2D;
                    else if (IsRect && X - 8 <= rectangle.Left && X + 8 >= rectangle.Left && Y > rectangle.Top - 8 && Y - 8 < rectangle.Top)
                        this.Cursor = Cursors.SizeNWSE;
                    else if (IsRect && X - 8 <= rectangle.Left + rectangle.Width && X + 8 >= rectangle.Left + rectangle.Width && Y > rectangle.Top - 8 && Y - 8 < rectangle.Top)
                        this.Cursor = Cursors.SizeNESW;
                    else if (IsRect && rectangle.Left - 8 <= X && X <= rectangle.Left + 8 && Y + 8 >= rectangle.Top + rectangle.Height && Y - 8 <= rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.SizeNESW;
                    else if (IsRect && rectangle.Left + rectangle.Width - 8 <= X && X <= rectangle.Left + rectangle.Width + 8 && Y + 8 >= rectangle.Top + rectangle.Height && Y - 8 <= rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.SizeNWSE;
                    else if (IsRect && X - 8 <= rectangle.Left && X + 8 >= rectangle.Left && Y > 8 + rectangle.Top && Y + 8 < rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.SizeWE;
                    else if (IsRect && X - 8 <= rectangle.Left + rectangle.Width && X + 8 >= rectangle.Left + rectangle.Width && Y > 8 + rectangle.Top && Y + 8 < rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.SizeWE;
                    else if (IsRect && rectangle.Left + 8 <= X && X + 8 <= rectangle.Left + rectangle.Width && Y + 8 >= rectangle.Top && Y - 8 <= rectangle.Top)
                        this.Cursor = Cursors.SizeNS;
                    else if (IsRect && rectangle.Left + 8 <= X && X + 8 <= rectangle.Left + rectangle.Width && Y + 8 >= rectangle.Top + rectangle.Height && Y - 8 <= rectangle.Top + rectangle.Height)
                        this.Cursor = Cursors.SizeNS;
                    else
                        this.MouseMode = MouseMode;
                    return;
                }
            }
            // Reached with no image, or when no earlier branch returned. The scroll is set so that
            // the image point pressed stays under the cursor. For example, PressedX 200 at Zoom
            // 1.5 with e.X 120 scrolls to X 180.
            if (e.Button == MouseButtons.Left && MouseMode == ViewerMouseMode.MouseModePan)
            {
                lockScreen = false;
                AutoScrollPosition = new Point((int)(PressedX * Zoom) - e.X, (int)(PressedY * Zoom) - e.Y);
            }
        }
        /// <summary>
        /// Each wheel notch changes the zoom by 25% around the centre of the view. Zooming in from
        /// 1.0 gives 1.25, and from 0.08, which is below 0.1, it adds a fixed 0.03. Zooming out
        /// from 1.0 gives 0.75. Growth stops at 100 and shrinking at 0.01. A zero delta reassigns
        /// the same zoom and refreshes.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            // The current factor is read from the integer showSize, so the step starts from the
            // size actually shown.
            mZoom = (double)showSize.Height / (double)Image.Height;
            if (e.Delta > 0)
            {
                if (mZoom < 100)
                {
                    mZoom += (mZoom > 0.1) ? mZoom * 0.25 : 0.03;
                }
                else
                    return;
            }
            else if (e.Delta < 0)
            {
                if (mZoom > 0.01)
                {
                    mZoom -= mZoom * 0.25;
                }
                else
                    return;
            }
            Zoom = mZoom;
        }
        /// <summary>
        /// Image-pixel point of the last press, used by the selection drag, panning and the right-
        /// and middle-button tests.
        /// </summary>
        private int PressedX { get; set; }
        private int PressedY { get; set; }
        /// <summary>
        /// Offset of the press from the rectangle's top-left corner. It is stored for every handle,
        /// but only AreaChangeMode 1 reads it.
        /// </summary>
        private int MesafeX { get; set; }
        private int MesafeY { get; set; }
        private int PressBreakTimeX { get; set; }
        private int PressBreakTimeY { get; set; }
        /// <summary>
        /// 0 means no handle is grabbed; 1 to 9 are the move and resize handles handled in
        /// OnMouseMove.
        /// </summary>
        private short AreaChangeMode { get; set; }
        /// <summary>
        /// Set on every press and cleared by size, scroll, zoom and image changes and by every
        /// draw. While set, a paint uses InterpolationMode instead of nearest-neighbour.
        /// </summary>
        private bool lockScreen { get; set; }
        /// <summary>
        /// Lets OnMouseUp ignore a release whose press did not start in this control.
        /// </summary>
        private bool isPressed { get; set; }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.Focus())
                this.Focus();
            this.isPressed = this.lockScreen = true;
            // Presses to the left of or above the drawn image are ignored. Presses beyond its
            // right or bottom edge still map to image coordinates past the image.
            if (e.X >= sDrawX && e.Y >= sDrawY)
            {
                if (e.Clicks == 2 && e.Button == MouseButtons.Left && MouseMode == ViewerMouseMode.MouseModeAreaSelection)
                    selectedAreaDoubleClicked(this, null);
                PressedX = (int)((e.X + this.HorizontalScroll.Value - sDrawX) / Zoom);
                PressedY = (int)((e.Y + this.VerticalScroll.Value - sDrawY) / Zoom);
                if (IsRect && e.Button == MouseButtons.Left)
                {
                    // The press must fall within the rectangle grown by 8 image pixels on every
                    // side. Such a press always returns below without starting a new selection,
                    // even when no handle matches.
                    if (PressedX + 8 >= rectangle.Left && PressedX <= rectangle.Left + rectangle.Width + 8 && PressedY + 8 >= rectangle.Top && PressedY <= rectangle.Top + rectangle.Height + 8)
                    {
                        if (PressedX > rectangle.Left + 8 && PressedX + 8 < rectangle.Left + rectangle.Width && PressedY > rectangle.Top + 8 && PressedY + 8 < rectangle.Top + rectangle.Height)
                        {
                            DateTime currentClickTime = DateTime.Now;
                            // 3,500,000 ticks is 350 ms. DoDragDrop blocks until the drop ends, so
                            // the red pen is shown only while the drag runs, and the normal pen is
                            // restored afterwards.
                            if ((currentClickTime - lastClickTime).Ticks < 3500000)
                            {
                                ImageSelectionMode = SelectionAreaMode.DragMode;
                                Rectangle r = new Rectangle((int)(rectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value - 2, (int)(rectangle.Top * Zoom) + sDrawY - VerticalScroll.Value - 2, (int)(rectangle.Width * Zoom) + 4, (int)(rectangle.Height * Zoom) + 4);
                                this.Invalidate(r);
                                this.DoDragDrop("dragDropPwd", DragDropEffects.Copy);
                                ImageSelectionMode = SelectionAreaMode.MoveMode;
                                this.Invalidate(r);
                            }
                            else
                            {
                                // A single press in the interior records its time and starts a
                                // move.
                                lastClickTime = currentClickTime;
                                AreaChangeMode = 1;
                            }
                        }
                        else if (PressedX - 8 <= rectangle.Left && PressedX + 8 >= rectangle.Left && PressedY > rectangle.Top - 8 && PressedY - 8 < rectangle.Top)
                            AreaChangeMode = 2;
                        else if (PressedX - 8 <= rectangle.Left + rectangle.Width && PressedX + 8 >= rectangle.Left + rectangle.Width && PressedY > rectangle.Top - 8 && PressedY - 8 < rectangle.Top)
                            AreaChangeMode = 3;
                        else if (rectangle.Left - 8 <= PressedX && PressedX <= rectangle.Left + 8 && PressedY + 8 >= rectangle.Top + rectangle.Height && PressedY - 8 <= rectangle.Top + rectangle.Height)
                            AreaChangeMode = 4;
                        else if (rectangle.Left + rectangle.Width - 8 <= PressedX && PressedX <= rectangle.Left + rectangle.Width + 8 && PressedY + 8 >= rectangle.Top + rectangle.Height && PressedY - 8 <= rectangle.Top + rectangle.Height)
                            AreaChangeMode = 5;
                        else if (PressedX - 8 <= rectangle.Left && PressedX + 8 >= rectangle.Left && PressedY > 8 + rectangle.Top && PressedY + 8 < rectangle.Top + rectangle.Height)
                            AreaChangeMode = 6;
                        else if (IsRect && PressedX - 8 <= rectangle.Left + rectangle.Width && PressedX + 8 >= rectangle.Left + rectangle.Width && PressedY > 8 + rectangle.Top && PressedY + 8 < rectangle.Top + rectangle.Height)
                            AreaChangeMode = 7;
                        else if (rectangle.Left + 8 <= PressedX && PressedX + 8 <= rectangle.Left + rectangle.Width && PressedY + 8 >= rectangle.Top && PressedY - 8 <= rectangle.Top)
                            AreaChangeMode = 8;
                        else if (rectangle.Left + 8 <= PressedX && PressedX + 8 <= rectangle.Left + rectangle.Width && PressedY + 8 >= rectangle.Top + rectangle.Height && PressedY - 8 <= rectangle.Top + rectangle.Height)
                            AreaChangeMode = 9;
                        else
                            AreaChangeMode = 0;
                        MesafeX = PressedX - rectangle.Left;
                        MesafeY = PressedY - rectangle.Top;
                        return;
                    }
                }
                if (e.Button == MouseButtons.Left)
                    if (MouseMode == ViewerMouseMode.MouseModeAreaSelection || MouseMode == ViewerMouseMode.MouseModeAreaZooming)
                    {
                        // A new selection starts as a 1x1 box at the press. The whole control is
                        // invalidated so the previous outline disappears.
                        rectangle = new Rectangle(PressedX, PressedY, 1, 1);
                        this.Invalidate();
                        IsRect = true;
                    }
                // A middle-button press inside the rectangle bounds also starts drag-and-drop.
                // This test checks only the bounds, not IsRect.
                if (e.Button == MouseButtons.Middle)
                    if (PressedX > rectangle.Left && PressedX < rectangle.Left + rectangle.Width && PressedY > rectangle.Top && PressedY < rectangle.Top + rectangle.Height)
                        this.DoDragDrop("dragDropPwd", DragDropEffects.Copy);
            }
        }
        /// <summary>
        /// Ends a handle drag by cropping, or ends a plain drag by cropping, zooming or clearing
        /// the selection, depending on MouseMode. The right button inside the rectangle opens the
        /// context menu.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (isPressed)
                this.isPressed = false;
            else
                return;
            if (ImageSelectionMode == SelectionAreaMode.DragMode)
            {
                ImageSelectionMode = SelectionAreaMode.MoveMode;
                Rectangle r = new Rectangle((int)(rectangle.Left * Zoom) + sDrawX - HorizontalScroll.Value - 2, (int)(rectangle.Top * Zoom) + sDrawY - VerticalScroll.Value - 2, (int)(rectangle.Width * Zoom) + 4, (int)(rectangle.Height * Zoom) + 4);
                this.Invalidate(r);
            }
            // AreaChangeMode is cleared before the size check, so a rectangle dragged past its
            // opposite edge (zero or negative size) just keeps no new crop.
            if (AreaChangeMode > 0)
            {
                AreaChangeMode = 0;
                if (rectangle.Width <= 0 || rectangle.Height <= 0 || Image == null)
                    return;
                // The crop has the rectangle's size in image pixels. It is filled white first, so
                // any part of the rectangle outside the image stays white.
                Bitmap bmpCrop = new Bitmap(rectangle.Width, rectangle.Height);
                using (Graphics graph = Graphics.FromImage(bmpCrop))
                {
                    graph.FillRectangle(Brushes.White, new Rectangle(0, 0, bmpCrop.Width, bmpCrop.Height));
                    graph.DrawImage(Image, new Rectangle(0, 0, bmpCrop.Width, bmpCrop.Height), rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height, GraphicsUnit.Pixel);
                }
                if (SelectedImage != null)
                {
                    SelectedImage.Dispose();
                    SelectedImage = null;
                }
                SelectedImage = bmpCrop;
                this.Invalidate();
                return;
            }
            if (e.Button == MouseButtons.Right)
                if (PressedX > rectangle.Left && PressedX < rectangle.Left + rectangle.Width && PressedY > rectangle.Top && PressedY < rectangle.Top + rectangle.Height)
                {
                    selectContextMenu.Show(MousePosition);
                    return;
                }
            if (e.Button == MouseButtons.Left && Image != null)
            {
                if (MouseMode == ViewerMouseMode.MouseModeAreaSelection)
                {
                    // Selection mode keeps the rectangle only when both sides exceed 20 image
                    // pixels. A smaller drag falls through to the IsRect reset at the end.
                    if (rectangle.Width > 20 && rectangle.Height > 20)
                    {
                        Bitmap bmpCrop = new Bitmap(rectangle.Width, rectangle.Height);
                        using (Graphics graph = Graphics.FromImage(bmpCrop))
                        {
                            graph.Clear(Color.White);
                            graph.DrawImage(Image, new Rectangle(0, 0, bmpCrop.Width, bmpCrop.Height), rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height, GraphicsUnit.Pixel);
                        }
                        if (SelectedImage != null)
                        {
                            SelectedImage.Dispose();
                            SelectedImage = null;
                        }
                        SelectedImage = bmpCrop;
                        IsRect = true;
                        return;
                    }
                }
                if (MouseMode == ViewerMouseMode.MouseModeAreaZooming)
                {
                    // Zoom mode centres on the rectangle and fits it to the control when both
                    // sides exceed 100 image pixels. For example, an 800x600 control and a 400x200
                    // rectangle give min(2, 3) = 2.
                    if (rectangle.Width > 100 && rectangle.Height > 100)
                    {
                        OdakX = rectangle.Left + rectangle.Width / 2;
                        OdakY = rectangle.Top + rectangle.Height / 2;
                        Zoom = Math.Min((double)this.Width / (double)rectangle.Width, (double)this.Height / (double)rectangle.Height);
                        return;
                    }
                }
                // Any other left release outside pan mode drops the selection, including in
                // MouseModeDefault.
                if (MouseMode != ViewerMouseMode.MouseModePan)
                    IsRect = false;
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Swaps in a new image at the current zoom and re-centres the view. It does not dispose
        /// the previous image or reset the selection, and when no image is shown it only repaints.
        /// </summary>
        public void refleshImage(Image image)
        {
            if (Image != null)
            {
                showSize = new Size((int)(Image.Width * Zoom), (int)(Image.Height * Zoom));
                this.image = image;
                UpdateScaleFactor(true);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Returns the selection in image pixels, not screen pixels.
        /// </summary>
        public Rectangle GetRectCoordinatesOnDocument()
        {
            return rectangle;
        }
        /// <summary>
        /// Grows the zoom by 8% above 0.5 and by a fixed 0.05 at or below it. For example, 1.0
        /// becomes 1.08 and 0.4 becomes 0.45. The image point at the centre of the view stays
        /// centred.
        /// </summary>
        public void ZoomIn()
        {
            if (Image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = (double)showSize.Height / (double)Image.Height;
            mZoom += (mZoom > 0.5d) ? Zoom * 0.08d : 0.05d;
            Zoom = mZoom;
        }
        /// <summary>
        /// Shrinks the zoom by 8% with no lower bound, keeping the centre point. For example, 1.0
        /// becomes 0.92.
        /// </summary>
        public void ZoomOut()
        {
            if (Image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = (double)showSize.Height / (double)Image.Height;
            mZoom -= mZoom * 0.08d;
            Zoom = mZoom;
        }
        public void SetZoom100()
        {
            if (image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = 1;
            Zoom = mZoom;
        }
        /// <summary>
        /// Fits the whole image with a 10-pixel margin. For example, a 810x610 control and a
        /// 1600x1200 image give min(0.5, 0.5) = 0.5.
        /// </summary>
        public void SetZoomFitViewer()
        {
            if (image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = Math.Min((double)(this.Size.Width - 10) / (double)image.Width, (double)(this.Size.Height - 10) / (double)image.Height);
            Zoom = mZoom;
        }
        public void SetZoomViewer()
        {
        }
        /// <summary>
        /// Fits the image width with a 20-pixel margin. The height may then need scrolling.
        /// </summary>
        public void SetZoomWidthViewer()
        {
            if (image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = (double)(this.Size.Width - 20) / (double)image.Width;
            Zoom = mZoom;
        }
        /// <summary>
        /// Fits the image height with a 10-pixel margin.
        /// </summary>
        public void SetZoomHeightViewer()
        {
            if (image == null)
                return;
            this.OdakX = (int)((this.Width / 2 + this.HorizontalScroll.Value - sDrawX) / Zoom);
            this.OdakY = (int)((this.Height / 2 + this.VerticalScroll.Value - sDrawY) / Zoom);
            mZoom = (double)(this.Size.Height - 10) / (double)image.Height;
            Zoom = mZoom;
        }
        /// <summary>
        /// Replaces the field directly, skipping the Image setter. The selection, scroll range,
        /// repaint and zoomChange are left untouched.
        /// </summary>
        public void setImage(Image image)
        {
            this.image = image;
        }
        /// <summary>
        /// Disposes the current image and clears the field while a normal GC handle is held, then
        /// frees the handle and forces a full collection. It does not repaint or reset the scroll
        /// range.
        /// </summary>
        public void removeImage()
        {
            if (image == null)
                return;
            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this.image, System.Runtime.InteropServices.GCHandleType.Normal);
            this.image.Dispose();
            this.image = null;
            handle.Free();
            GC.Collect();
        }
        #endregion
        #region Designer
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageViewer
            // 
            this.Name = "ImageViewer";
            this.Size = new System.Drawing.Size(293, 192);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Selection and zooming draw rectangles with a cross cursor, and pan scrolls by dragging.
        /// Default only clears the selection on release.
        /// </summary>
        public enum ViewerMouseMode
        {
            MouseModeDefault,
            MouseModeAreaSelection,
            MouseModePan,
            MouseModeAreaZooming,
        }
    }
}
