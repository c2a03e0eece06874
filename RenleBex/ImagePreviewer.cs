/*
 * Shows a scrollable grid of thumbnails from ImageInfoList that wraps into rows, each cell with a
 * check box, a cached scaled image, a caption and a tint for the current page. OnPaint lays out
 * the cells and records each cell's whole, image and check-box rectangles in RectangleList, in
 * unscrolled content coordinates. Every mouse and drag handler hit-tests against those rectangles,
 * so nothing can be hit until a paint has run. Pressing on an image selects it through
 * ItemSelected and arms a drag, and moving with the left button then starts a drag that carries
 * the item's index. OnDragOver draws a red insertion line, and OnDragDrop reports either a reorder
 * through ItemsDragDrop or dropped files through DragDropFilesGet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RenleBex
{
    /// <summary>
    /// ImageInfoList has to be assigned before any mouse input arrives, because the mouse handlers
    /// read its Count directly, while OnPaint just returns when it is null.
    /// </summary>
    class ImagePreviewer :UserControl
    {
        /// <summary>
        /// Horizontal gap before each cell: it offsets the check box from the cell's left and is
        /// added to the step between cells.
        /// </summary>
        public int ItemLeft
        {
            get;
            set;
        }
        /// <summary>
        /// Added to ItemHeight to give the vertical step between rows.
        /// </summary>
        public int ItemTop
        {
            get;
            set;
        }
        /// <summary>
        /// Thumbnail size. Cached thumbnails are rendered at exactly ItemWidht by ItemHeight and
        /// painted at the current size, so after changing either, ReDrawAllItems must run or old
        /// thumbnails are stretched.
        /// </summary>
        public int ItemWidht{
            get;
            set;
        }
        public int ItemHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Filled behind each thumbnail only when it is rendered, so a change shows after
        /// ReDrawAllItems.
        /// </summary>
        public Color itemBackColor
        {
            get;
            set;
        }

        /// <summary>
        /// Shown on right-button release over an image; when null, a right click anywhere falls
        /// through to NonSelectContextMenu.
        /// </summary>
        public ContextMenuStrip selectContextMenu
        {
            get;
            set;
        }
        /// <summary>
        /// Shown on right-button release that hits no image.
        /// </summary>
        public ContextMenuStrip NonSelectContextMenu
        {
            get;
            set;
        }
        

        /// <summary>
        /// Raised with the dragged item's index and the index of the cell it was dropped on, which
        /// is -1 when dropped outside every cell.
        /// </summary>
        public delegate void ItemsDragDropHandler(int ItemIndex1, int ItemIndex2);

        /// <summary>
        /// startIndex is the cell under the drop point, or -1 outside every cell.
        /// </summary>
        public delegate void DragDropFilesGetHandler(string[] FileNames, int startIndex);

        public delegate void ItemSelectedHandler(int ItemIdx);


        public event ItemsDragDropHandler ItemsDragDrop;
        public event DragDropFilesGetHandler DragDropFilesGet;
        
        /// <summary>
        /// Hit rectangles per item index, written by OnPaint. Entries are updated in place and
        /// never removed, so keys at or past Count can remain after the list shrinks;
        /// OnMouseDoubleClick skips them and the other handlers loop only below Count.
        /// </summary>
        private Dictionary<int, Rects> RectangleList
        {
            get;
            set;
        }
        public List<ImageInfo> ImageInfoList
        {
            get;
            set;
        }

        public event ItemSelectedHandler ItemSelected;

        public ImagePreviewer()
                {
            // Starts with a minimal scroll extent; OnPaint grows AutoScrollMinSize to the laid-out
            // content.
            this.AutoScrollMinSize = new Size(1, 1);
            RectangleList = new Dictionary<int, Rects>(); 
            this.AutoScroll = true;

            // No-op handlers keep the events non-null, so they can be invoked without a null
            // check.
            ItemSelected += (c) => { };

            ItemsDragDrop += (c, e) => { };

            DragDropFilesGet += (c, e) => { };

        }

        

        /// <summary>
        /// Rebuilds every cached thumbnail; needed after the item size or itemBackColor changes.
        /// </summary>
        public void ReDrawAllItems()
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
            {
                ReDrawItem(i);
            }
        }
        /// <summary>
        /// The previous thumbnail is disposed before being replaced; the full-size image is left
        /// untouched and rendered again.
        /// </summary>
        public void ReDrawItem(int idx)
        {
            if (ImageInfoList[idx].smallImage != null)
            {
                ImageInfoList[idx].smallImage.Dispose();
            }

            ImageInfoList[idx].smallImage = getRenderedImage(ImageInfoList[idx].image);
        }

        /// <summary>
        /// Returns a new bitmap owned by the caller, with the image scaled down to fit and centred
        /// on the background colour.
        /// </summary>
        Bitmap getRenderedImage(Bitmap image)
        {
            Bitmap smallImage = new Bitmap(ItemWidht, ItemHeight);

            using (Graphics g = Graphics.FromImage(smallImage))
            {
                g.Clear(itemBackColor);

                // The larger shrink factor fits the whole image, which is never enlarged: below 1
                // it is raised to 1. Example: a 55x75 thumbnail on a 49x67 item gives
                // max(1.12, 1.12) = 1.12, so it is drawn 49x66 at x1 = (49 - 49) / 2 = 0.
                double ratio = Math.Max((double)image.Width / ItemWidht, (double)image.Height / ItemHeight);
                if (ratio < 1) ratio = 1;


                // Integer truncation here can make one margin a pixel narrower than the other.
                int x1 = (smallImage.Width - (int)(image.Width / ratio)) / 2;
                int y1 = (smallImage.Height - (int)(image.Height / ratio)) / 2;

                g.DrawImage(image, x1, y1, (int)(image.Width / ratio), (int)(image.Height / ratio));
            }

            return smallImage;
        }
  
        /// <summary>
        /// Lays items out left to right, wraps them into rows, draws each cell, records its
        /// rectangles, then sets the scroll extent. Any exception ends the paint silently.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {


                // Translating by AutoScrollPosition, which is negative when scrolled, shows the
                // content scrolled while every coordinate below stays in unscrolled content space;
                // this is why the handlers compare stored rectangles with mouse points plus the
                // scroll values.
                System.Drawing.Drawing2D.Matrix translateMatrix = new System.Drawing.Drawing2D.Matrix();
                translateMatrix.Translate(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                e.Graphics.Transform = translateMatrix;
                translateMatrix.Dispose();

                // Each cell is 20 pixels wider and taller than the thumbnail.
                Size itemSize = new Size(ItemWidht + 20, ItemHeight + 20);

                // Checked after the transform is set; a null list paints nothing and leaves the
                // scroll extent as it was.
                if (ImageInfoList == null) return;

                int NowLeft = 0;
                // The first row starts 10 pixels down.
                int NowTop = 10;


                for (int i = 0; i < ImageInfoList.Count; i++)
                {
                    // Wraps before a cell that would cross the right edge, but never at a row's
                    // start, so each row holds at least one cell even in a narrow control.
                    // Example: ItemLeft 10 and ItemWidht 49 give a 79-pixel step; with Width 200
                    // cells sit at 0 and 79, and the third (158 + 79 = 237 > 200) starts a new
                    // row.
                    if (NowLeft + ItemLeft + itemSize.Width > this.Width && NowLeft!=0)
                    {
                        NowLeft = 0;
                        // Rows advance by ItemTop plus ItemHeight, not by the full cell height.
                        NowTop += ItemTop + ItemHeight;
                    }

                    Rectangle cellRect = new Rectangle(NowLeft, NowTop, itemSize.Width + ItemLeft, itemSize.Height);

                    // The check box is drawn ItemLeft into the cell, and checkRect records a 10 by
                    // 10 box at that point for hit tests and invalidation.
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(NowLeft+ItemLeft,NowTop + itemSize.Width / 2 - 3),ImageInfoList[i].isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                    Rectangle checkRect = new Rectangle(NowLeft + ItemLeft, NowTop + itemSize.Width / 2 - 3, 10, 10);

                    // Thumbnails are built lazily on first paint and kept in ImageInfo.
                    if (ImageInfoList[i].smallImage == null)
                    {
                        ReDrawItem(i);
                    }

                    // Drawn 30 pixels from the cell's left at the thumbnail size, matching the
                    // cached bitmap.
                    e.Graphics.DrawImage(ImageInfoList[i].smallImage, NowLeft + 30, NowTop, ItemWidht, ItemHeight);
                    Rectangle ImageRect = new Rectangle(NowLeft + 30, NowTop, ItemWidht, ItemHeight);
                    // The page's number goes in the band below the image that ItemTextInvalidate
                    // repaints.
                    e.Graphics.DrawString(ImageInfoList[i].InfoText, this.Font, Brushes.Black, NowLeft + 30, NowTop + ItemHeight);


                    // The current page gets a translucent blue overlay (alpha 50) on its
                    // thumbnail.
                    if (ImageInfoList[i].isCurrentPage)
                    {
                        System.Drawing.Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(50, 0, 0, 255));

                        e.Graphics.FillRectangle(brush, NowLeft + 30, NowTop, ItemWidht, ItemHeight);
                        brush.Dispose();
                    }


                    // Stored in content coordinates, reusing the existing Rects object when there
                    // is one.
                    if (RectangleList.ContainsKey(i))
                    {
                        RectangleList[i].AllRect = cellRect;
                        RectangleList[i].CheckboxRect = checkRect;
                        RectangleList[i].ImageRect = ImageRect;
                    }
                    else
                    {
                        RectangleList.Add(i, new Rects( cellRect, ImageRect, checkRect));
                    }

                    NowLeft += ItemLeft + itemSize.Width;
                }

                // Width is the x reached after the last cell of the final row; height is that
                // row's top plus one row step.
                this.AutoScrollMinSize = new Size(NowLeft, NowTop + ItemTop + ItemHeight);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Invalidate takes client coordinates, so the scroll values are subtracted, and the area
        /// is grown by 5 pixels on each side.
        /// </summary>
        public void ItemCheckboxInvalidate(int idx)
        {
            if (RectangleList.ContainsKey(idx))
            {
                this.Invalidate(new Rectangle(RectangleList[idx].CheckboxRect.Left - this.HorizontalScroll.Value - 5, RectangleList[idx].CheckboxRect.Top - this.VerticalScroll.Value - 5
                    , RectangleList[idx].CheckboxRect.Width + 10, RectangleList[idx].CheckboxRect.Height + 10));
            }
        }
        /// <summary>
        /// Same conversion and 5-pixel margin as ItemCheckboxInvalidate, over the thumbnail.
        /// </summary>
        public void ItemImageInvalidate(int idx)
        {
            if (RectangleList.ContainsKey(idx))
            {
                this.Invalidate(new Rectangle(RectangleList[idx].ImageRect.Left - this.HorizontalScroll.Value - 5, RectangleList[idx].ImageRect.Top - this.VerticalScroll.Value - 5
                    , RectangleList[idx].ImageRect.Width + 10, RectangleList[idx].ImageRect.Height + 10));
            }
        }
        /// <summary>
        /// Covers the whole cell width plus margins, from 5 pixels above the image's bottom to 5
        /// pixels below the cell's bottom.
        /// </summary>
        public void ItemTextInvalidate(int idx)
        {
            if (RectangleList.ContainsKey(idx))
            {
                this.Invalidate(new Rectangle(RectangleList[idx].AllRect.Left - this.HorizontalScroll.Value - 5, RectangleList[idx].ImageRect.Bottom - this.VerticalScroll.Value - 5
                    , RectangleList[idx].AllRect.Width + 10, RectangleList[idx].AllRect.Bottom - RectangleList[idx].ImageRect.Bottom + 10));
            }
        }




        /// <summary>
        /// Draws the drag insertion line.
        /// </summary>
        Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red);
        /// <summary>
        /// Endpoints of the insertion line, set by OnDragOver in client coordinates.
        /// </summary>
        int X1;
        int X2;
        int Y1;
        int Y2;
        /// <summary>
        /// Set when the left button goes down on an image; OnMouseMove starts a drag only while it
        /// is true.
        /// </summary>
        private bool LeftPressed
        {
            get;
            set;
        }

        
        /// <summary>
        /// Checks items in index order. A hit inside an image selects it with either button and,
        /// with the left button, arms a drag; otherwise a left click inside that item's check box
        /// toggles it. The first hit ends the search, and the strict comparisons exclude points on
        /// the edges.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
            {
                if (RectangleList.ContainsKey(i))
                {
                    // Adding the scroll values moves the client-space mouse point into the content
                    // space of the stored rectangles.
                    if (e.X + this.HorizontalScroll.Value > RectangleList[i].ImageRect.Left)
                    {
                        if (e.X + this.HorizontalScroll.Value < RectangleList[i].ImageRect.Right)
                        {
                            if (e.Y + this.VerticalScroll.Value > RectangleList[i].ImageRect.Top)
                            {
                                if (e.Y + this.VerticalScroll.Value < RectangleList[i].ImageRect.Bottom)
                                {
                                    ItemSelected.Invoke(i);

                                    if (e.Button == MouseButtons.Left)
                                    {
                                        LeftPressed = true;
                                    }

                                    return;
                                }
                            }
                        }
                    }
                    if (e.Button == MouseButtons.Left)
                    {
                        if (e.X + this.HorizontalScroll.Value > RectangleList[i].CheckboxRect.Left)
                        {
                            if (e.X + this.HorizontalScroll.Value < RectangleList[i].CheckboxRect.Right)
                            {
                                if (e.Y + this.VerticalScroll.Value > RectangleList[i].CheckboxRect.Top)
                                {
                                    if (e.Y + this.VerticalScroll.Value < RectangleList[i].CheckboxRect.Bottom)
                                    {
                                        ImageInfoList[i].isChecked = !ImageInfoList[i].isChecked;

                                        ItemCheckboxInvalidate(i);

                                        return;
                                    }
                                }
                            }
                        }
                    }



                }
            }

            

        }

        /// <summary>
        /// Releasing any button disarms the drag; only the right button opens a menu.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool bClicked = false;
            LeftPressed = false;

            for (int i = 0; i < ImageInfoList.Count; i++)
            {
                if (RectangleList.ContainsKey(i) && e.Button == MouseButtons.Right && selectContextMenu!=null)
                {
                    if (e.X + this.HorizontalScroll.Value > RectangleList[i].ImageRect.Left)
                    {
                        if (e.X + this.HorizontalScroll.Value < RectangleList[i].ImageRect.Right)
                        {
                            if (e.Y + this.VerticalScroll.Value > RectangleList[i].ImageRect.Top)
                            {
                                if (e.Y + this.VerticalScroll.Value < RectangleList[i].ImageRect.Bottom)
                                {
                                    {
                                        //단일 선택
                                        if (!ImageInfoList[i].isCurrentPage)
                                        {
                                            // Not raised for the page already marked current.
                                            ItemSelected.Invoke(i);
                                        }
                                        // Control.MousePosition is in screen coordinates, which is
                                        // what this Show overload takes.
                                        selectContextMenu.Show(Control.MousePosition);
                                        bClicked = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Also reached over an image when selectContextMenu is null, since the loop then never
            // sets bClicked.
            if(e.Button == MouseButtons.Right && !bClicked && NonSelectContextMenu!=null)
            {
                NonSelectContextMenu.Show(Control.MousePosition);
            }

        }


        /// <summary>
        /// Double-clicking an image selects it and toggles its check box. Dictionary keys are
        /// iterated, so stale keys at or past Count are skipped explicitly.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            foreach(var key in RectangleList.Keys)
            {
                if (key < ImageInfoList.Count)
                {
                    if (e.X + this.HorizontalScroll.Value > RectangleList[key].ImageRect.Left)
                    {
                        if (e.X + this.HorizontalScroll.Value < RectangleList[key].ImageRect.Right)
                        {
                            if (e.Y + this.VerticalScroll.Value > RectangleList[key].ImageRect.Top)
                            {
                                if (e.Y + this.VerticalScroll.Value < RectangleList[key].ImageRect.Bottom)
                                {
                                    ItemSelected.Invoke(key);

                                    ImageInfoList[key].isChecked = !ImageInfoList[key].isChecked;

                                    {
                                        ItemCheckboxInvalidate(key);
                                        return;
                                    }


                                    
                                }
                            }
                        }
                    }
                }

            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Repaints everything because row wrapping depends on Width.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Hit-tests whole cells with X and Y in client coordinates by shifting each stored
        /// rectangle by the scroll values. Returns the first matching index below Count, or -1.
        /// </summary>
        int getItemIdx(int X, int Y)
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
            {
                if (RectangleList.ContainsKey(i))
                {
                    if (X > RectangleList[i].AllRect.Left -this.HorizontalScroll.Value)
                    {
                        if (X < RectangleList[i].AllRect.Right - this.HorizontalScroll.Value)
                        {
                            if (Y > RectangleList[i].AllRect.Top - this.VerticalScroll.Value)
                            {
                                if (Y < RectangleList[i].AllRect.Bottom - this.VerticalScroll.Value)
                                {
                                    return i;
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Target index the insertion line was last drawn for; OnDragEnter resets it to -1.
        /// </summary>
        int nowItem
        {
            get;
            set;
        }
        /// <summary>
        /// Acts only when Effect is Move, which OnDragEnter always sets.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {

            // DragEventArgs carries screen coordinates.
            Point p = this.PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));

            int ItemIdx = getItemIdx(p.X, p.Y);

            if (drgevent.Effect == DragDropEffects.Move)
            {
                if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    //파일이 이동된 경우

                    string[] strs = (string[])(drgevent.Data.GetData(DataFormats.FileDrop, false));

                    // ItemIdx is -1 for a drop outside every cell.
                    DragDropFilesGet.Invoke(strs, ItemIdx);

                    this.Invalidate();
                    return;

                }


                // Stays -1 when no Int32 index can be read, and then the drop does nothing more.
                int lastOne=-1;



                try
                {
                    // Reads the index that OnMouseMove passed to DoDragDrop, stored under the
                    // Int32 type's name.
                    lastOne = (int)drgevent.Data.GetData(typeof(Int32).ToString());
                }
                catch
                {
                }

                if (lastOne >= 0)
                {


                    // Dropping an item on its own cell only erases the insertion line.
                    if (lastOne != ItemIdx)
                    {

                        if (lastOne >= 0)
                        {

                            ItemsDragDrop(lastOne, ItemIdx);
                        }



                        this.Invalidate();
                        base.OnDragDrop(drgevent);
                        return;
                    }
                    else
                    {
                        this.Invalidate(lastDrawing);
                        return;
                    }




                }
            }




        }


        /// <summary>
        /// Client-area box around the last insertion line, invalidated to erase it.
        /// </summary>
        Rectangle lastDrawing
        {
            get;
            set;
        }

       

        /// <summary>
        /// Runs repeatedly during a drag. Exceptions are swallowed, for example when the last item
        /// has no stored rectangles yet.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            try
            {
                if (ImageInfoList.Count > 0)
                {
                    Point p = this.PointToClient(new System.Drawing.Point(drgevent.X, drgevent.Y));

                    int ItemIdx = getItemIdx(p.X, p.Y);

                    // A point outside every cell counts as after the last item.
                    if (ItemIdx == -1) ItemIdx = ImageInfoList.Count;

                    // Source index of an item drag; for file drags it stays at Count, so the line
                    // never moves to a right edge.
                    int oldOne=ImageInfoList.Count;
                    

                    if (!drgevent.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        oldOne=(int)drgevent.Data.GetData(typeof(Int32));
                    }


                    // The line sits on the target cell's left edge, or on its right edge when an
                    // item moves forward. Example: dragging item 2 over item 5 marks the right of
                    // cell 5; dragging it over item 1 marks the left of cell 1.
                    if (ItemIdx < ImageInfoList.Count)
                    {
                        X1 = RectangleList[ItemIdx].AllRect.X + (ItemIdx > oldOne ? RectangleList[ItemIdx].AllRect.Width : 0) - this.HorizontalScroll.Value;
                        Y1 = RectangleList[ItemIdx].AllRect.Y - this.VerticalScroll.Value;
                        X2 = RectangleList[ItemIdx].AllRect.X + (ItemIdx > oldOne ? RectangleList[ItemIdx].AllRect.Width : 0) - this.HorizontalScroll.Value;
                        Y2 = RectangleList[ItemIdx].AllRect.Y + RectangleList[ItemIdx].AllRect.Height - this.VerticalScroll.Value;
                    }
                    else
                    {
                        if (ImageInfoList.Count == 0) return;

                        // Past the end, the line goes on the last cell's right edge.
                        X1 = RectangleList[ImageInfoList.Count - 1].AllRect.Right - this.HorizontalScroll.Value;
                        Y1 = RectangleList[ImageInfoList.Count - 1].AllRect.Y - this.VerticalScroll.Value;
                        X2 = RectangleList[ImageInfoList.Count - 1].AllRect.Right - this.HorizontalScroll.Value;
                        Y2 = RectangleList[ImageInfoList.Count - 1].AllRect.Y + RectangleList[ImageInfoList.Count - 1].AllRect.Height - this.VerticalScroll.Value;
                    }

                    // Redraws only when the target changes: the old line area is invalidated, and
                    // the new line is drawn straight onto the control outside OnPaint, so any
                    // repaint of that area clears it.
                    if (nowItem != ItemIdx)
                    {
                        this.Invalidate(lastDrawing);
                        // Two pixels of margin on every side of the line's span.
                        lastDrawing = new Rectangle(X1 - 2, Y1 - 2, (X2 - X1) + 4, (Y2 - Y1) + 4);
                        using (Graphics g = this.CreateGraphics())
                            g.DrawLine(pen, X1, Y1, X2, Y2);
                        nowItem = ItemIdx;
                    }

                    
                }

                base.OnDragOver(drgevent);
            }
            catch
            {

            }
        }
       

       

        /// <summary>
        /// Accepts every drag, of files or items, as a move.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            drgevent.Effect = DragDropEffects.Move;
            // A new drag draws its line on the first cell it reaches, even the last one's target.
            nowItem = -1;
            
            base.OnDragEnter(drgevent);
            
        }

       

        protected override void OnDragLeave(EventArgs e)
        {
            // Erases the insertion line.
            this.Invalidate(lastDrawing);
            base.OnDragLeave(e);
        }

        

        /// <summary>
        /// A drag starts only while the left button, pressed on an image, is still held over a
        /// cell. It carries the index of the cell under the cursor at that moment, and moving off
        /// all cells disarms it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int cntIdx = getItemIdx(e.X, e.Y);
                if (cntIdx >= 0)
                {
                    if (LeftPressed)
                    {
                        // DoDragDrop returns only after the drag operation ends.
                        this.DoDragDrop(cntIdx, DragDropEffects.Move);
                        return;
                    }
                }
                LeftPressed = false;
            }
        }
    }

    /// <summary>
    /// The three rectangles of one item, in unscrolled content coordinates. They are mutable so
    /// OnPaint can update them in place.
    /// </summary>
    public class Rects
    {
        public Rectangle AllRect
        {
            get;
            set;
        }
        public Rectangle ImageRect
        {
            get;
            set;
        }
        public Rectangle CheckboxRect
        {
            get;
            set;
        }

        public Rects(Rectangle AllRect,Rectangle ImageRect,Rectangle CheckboxRect)
        {
            this.AllRect = AllRect;
            this.ImageRect = ImageRect;
            this.CheckboxRect = CheckboxRect;
        }
    }

}
