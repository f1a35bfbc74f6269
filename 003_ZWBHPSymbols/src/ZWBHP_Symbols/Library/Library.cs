/*
 * Holds the symbol library's settings, a background thumbnail loader and the tile grid that
 * displays library items. While painting, the grid asks ThumbnailCache for each visible item's
 * image. A missing image is queued and drawn as a grey square until it is ready. When the worker
 * thread stores the finished thumbnail it raises Loaded, and the grid marshals that to the UI
 * thread to repaint. Thumbnails come from a preview image when one exists and otherwise from the
 * DWG, scaled to fit 69 by 69 pixels; items that yield nothing get a placeholder labelled DWG.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using CalriTor;

namespace ZWBHP_Symbols.Library
{
    /// <summary>
    /// Static fields hold the settings with their defaults; the instance constructor sets nothing.
    /// </summary>
    class Library_settings
    {
        public Library_settings()
        {
        }
        internal static int selectedType = 0;
        internal static int selectedBacklit = 0;
        internal static bool choiceRef = false;
        internal static bool drawAttributes = true;
        internal static double customScale = 1.0;
    }

    // Ленивый конвейер миниатюр: GUI-поток не открывает и не читает DWG; фоновый поток берёт
    // картинку превью, при её отсутствии включает DwgThumbnail.Extract, кэширует 69x69 и поднимает Loaded.
    // Общий кэш потокобезопасен.
    internal static class ThumbnailCache
    {
        internal const int ThumbSize = 69;

        /// <summary>
        /// Finished thumbnails keyed by the item's CacheKey, compared case-insensitively.
        /// </summary>
        private static readonly Dictionary<string, Image> cache = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keys that are queued or currently loading, so a tile that is repainted many times is
        /// queued only once.
        /// </summary>
        private static readonly HashSet<string> pending = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // LIFO: при листании вправо-влево свежезапрошенные видимые миниатюры обрабатываются раньше очереди.
        // Все очередь/cache/pending остаются под локом sync, поэтому последовательная обработка сохраняется.
        private static readonly Stack<LibraryItem> queue = new Stack<LibraryItem>();
        /// <summary>
        /// Guards cache, pending, queue and worker, and is also the monitor the worker waits on.
        /// </summary>
        private static readonly object sync = new object();
        private static Thread worker;

        /// <summary>
        /// Raised on the worker thread, outside the lock, with the key of the image just stored.
        /// Subscribers that touch the UI must marshal to their own thread.
        /// </summary>
        internal static event Action<string> Loaded;

        /// <summary>
        /// Returns the cached image. If the item is neither cached nor pending, it is queued for
        /// loading and null is returned; callers are expected to ask again after Loaded fires.
        /// </summary>
        internal static Image Get(LibraryItem item)
        {
            string key = item.CacheKey;
            lock (sync)
            {
                Image img;
                if (cache.TryGetValue(key, out img)) return img;
                if (pending.Add(key))
                {
                    queue.Push(item);
                    EnsureWorker();
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the cache without queueing anything.
        /// </summary>
        internal static Image TryGet(string key)
        {
            lock (sync)
            {
                Image img;
                cache.TryGetValue(key, out img);
                return img;
            }
        }

        /// <summary>
        /// Replacing an entry disposes the previous image unless it is the same object, so callers
        /// must not keep using an image after it has been replaced.
        /// </summary>
        internal static void Put(string key, Image img)
        {
            lock (sync)
            {
                Image old;
                if (cache.TryGetValue(key, out old) && !ReferenceEquals(old, img))
                    old.Dispose();
                cache[key] = img;
            }
        }

        /// <summary>
        /// Called under the lock taken in Get, which Monitor.Pulse requires. A live worker is woken
        /// from its wait; otherwise a new background thread is started, which does not keep the
        /// process alive.
        /// </summary>
        private static void EnsureWorker()
        {
            if (worker != null && worker.IsAlive)
            {
                Monitor.Pulse(sync);
                return;
            }
            worker = new Thread(WorkerLoop) { IsBackground = true, Name = "ZWBHP.ThumbnailLoader" };
            worker.Start();
        }

        private static void WorkerLoop()
        {
            while (true)
            {
                LibraryItem item;
                lock (sync)
                {
                    while (queue.Count == 0)
                    {
                        // Wait returns false after 5 seconds without a pulse. If the queue is
                        // still empty, the worker clears its field and exits, and the next Get
                        // starts a fresh thread.
                        if (!Monitor.Wait(sync, 5000) && queue.Count == 0)
                        {
                            worker = null;
                            return;
                        }
                    }
                    item = queue.Pop();
                }

                // Loading runs outside the lock so that Get calls from the UI thread are not
                // blocked. A null result or any exception stores the placeholder instead, so a
                // failed item is not retried.
                Image img;
                try { img = LoadFor(item) ?? RenderPlaceholder("DWG"); }
                catch { img = RenderPlaceholder("DWG"); }

                string key = item.CacheKey;
                // Storing the image and removing the key from pending happen together under one
                // lock, so a key is always either pending or cached.
                lock (sync)
                {
                    Image old;
                    if (cache.TryGetValue(key, out old) && !ReferenceEquals(old, img)) old.Dispose();
                    cache[key] = img;
                    pending.Remove(key);
                }
                // The handler is copied first so that an unsubscribe on another thread between the
                // check and the call cannot leave it null.
                var h = Loaded;
                if (h != null) h(key);
            }
        }

        /// <summary>
        /// Prefers the preview image and falls back to the DWG's embedded thumbnail. The full-size
        /// source is disposed once the scaled copy is made; null means neither source gave an
        /// image.
        /// </summary>
        private static Image LoadFor(LibraryItem item)
        {
            Image src = null;
            if (item.PreviewPath != null && File.Exists(item.PreviewPath))
                src = LoadImageNoLock(item.PreviewPath);
            if (src == null && item.DwgPath != null && File.Exists(item.DwgPath))
                src = DwgThumbnail.Extract(item.DwgPath);
            if (src == null) return null;
            using (src) return MakeThumb(src, ThumbSize);
        }

        // Первый кадр PNG/JPG в новый Bitmap. FromFile кэширует поток на файл, и пока
        // картинка жива файл нельзя перезаписать; копия же освобождает файл сразу.
        internal static Image LoadImageNoLock(string path)
        {
            // Image.FromStream needs its stream for the image's whole lifetime, so the pixels are
            // copied into a new Bitmap before the stream is disposed.
            byte[] bytes = File.ReadAllBytes(path);
            using (var ms = new MemoryStream(bytes))
            using (var src = Image.FromStream(ms))
                return new Bitmap(src);
        }

        internal static Image MakeThumb(Image source, int size)
        {
            var thumb = new Bitmap(size, size);
            using (var g = Graphics.FromImage(thumb))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Fits the source inside the square keeping its aspect ratio, and centres it. For
                // example, a 200x100 source at size 69 gives r = 0.345, w = 69 and h = 34, drawn
                // at (0, 17). Max(1, ...) keeps a very thin image at least one pixel wide or high.
                double r = Math.Min(size / (double)source.Width, size / (double)source.Height);
                int w = Math.Max(1, (int)(source.Width * r));
                int h = Math.Max(1, (int)(source.Height * r));
                g.DrawImage(source, (size - w) / 2, (size - h) / 2, w, h);
            }
            return thumb;
        }

        internal static Image RenderPlaceholder(string text)
        {
            var bmp = new Bitmap(ThumbSize, ThumbSize);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font("Arial", 10, FontStyle.Bold))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.FillRectangle(SystemBrushes.ControlLight, 0, 0, ThumbSize, ThumbSize);
                // The border is drawn at ThumbSize - 1 so that its right and bottom edges fall
                // inside the bitmap.
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ThumbSize - 1, ThumbSize - 1);
                g.DrawString(text, font, SystemBrushes.ControlDarkDark, new RectangleF(0, 0, ThumbSize, ThumbSize), sf);
            }
            return bmp;
        }
    }

    // Сетка плиток с миниатюрой по центру и подписью. Колонки вычисляются из ширины.
    // Колёсико мыши крутит полосу прокрутки (если есть); перерисовка виртуализирована по диапазону плиток.
    internal class ThumbnailGrid : Control
    {
        private readonly VScrollBar scroll;
        private readonly ToolTip tip;
        /// <summary>
        /// Supplies the tooltip text for a hovered item. If it is null or returns an empty string,
        /// no tooltip is shown.
        /// </summary>
        internal Func<LibraryItem, string> TooltipProvider;

        /// <summary>
        /// SelectionChanged fires when a click selects a different tile. ItemActivated fires on
        /// every double-click on a tile.
        /// </summary>
        internal event Action<LibraryItem> SelectionChanged;
        internal event Action<LibraryItem> ItemActivated;

        internal LibraryItem SelectedItem
        {
            get
            {
                return (selectedIndex >= 0 && selectedIndex < items.Count) ? items[selectedIndex] : null;
            }
        }

        private List<LibraryItem> items = new List<LibraryItem>();
        /// <summary>
        /// UpdateScroll recomputes cols and tileW. tileW never drops below TileW, because the
        /// drawable width is spread evenly over as many whole 84-pixel columns as fit.
        /// </summary>
        private int cols = 1;
        private int tileW = TileW;
        /// <summary>
        /// These index fields use -1 for none. tipIndex records which tile the tooltip was last
        /// shown for.
        /// </summary>
        private int selectedIndex = -1;
        private int hoverIndex = -1;
        private int tipIndex = -1;

        private const int Pad = 6;
        private const int TileW = 84;
        /// <summary>
        /// A tile holds the 69-pixel image 4 pixels from its top, a 2-pixel gap and a 28-pixel
        /// label, 103 pixels in all within the 104-pixel height.
        /// </summary>
        private const int TileH = 104;
        private const int ImgSize = ThumbnailCache.ThumbSize;
        private const int LabelH = 28;

        public ThumbnailGrid()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;

            scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            // The scroll value is the pixel offset of the content, so any change repaints the
            // whole control.
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);

            tip = new ToolTip { ShowAlways = true, InitialDelay = 200, ReshowDelay = 200, AutoPopDelay = 60000 };

            // Subscribing to the static event ties the control to ThumbnailCache, which is why
            // Dispose unsubscribes.
            ThumbnailCache.Loaded += OnThumbnailLoaded;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThumbnailCache.Loaded -= OnThumbnailLoaded;
                tip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnThumbnailLoaded(string key)
        {
            // Called on the loader thread. The repaint is posted to the UI thread with
            // BeginInvoke, and the catch swallows the failure if the handle is destroyed between
            // the check and the call. The whole control is invalidated, whichever key was loaded.
            if (IsDisposed || !IsHandleCreated) return;
            try { BeginInvoke((Action)Invalidate); }
            catch { }
        }

        internal void SetItems(List<LibraryItem> newItems)
        {
            // A null list is treated as empty. Selection, hover and tooltip are reset and the
            // scroll position returns to the top, because the old indices no longer match the new
            // items.
            items = newItems ?? new List<LibraryItem>();
            selectedIndex = -1;
            hoverIndex = -1;
            HideTip();
            UpdateScroll(true);
            Invalidate();
        }

        // Скролл скрывает колонку скроллбара: ширина влияет на число колонок, оно — на высоту,
        // отсюда итерация (максимум два прохода).
        private void UpdateScroll(bool resetPosition = false)
        {
            for (int iter = 0; iter < 2; iter++)
            {
                // Example: width 400 with no scrollbar gives drawable 388, which is 4 columns of
                // 97 pixels. Ten items need 3 rows, 3 * 104 + 12 = 324 pixels, so a 300-pixel-high
                // control shows the scrollbar, and the next pass recomputes with the narrower
                // width.
                int available = ClientSize.Width - (scroll.Visible ? scroll.Width : 0);
                int drawable = Math.Max(TileW, available - 2 * Pad);
                cols = Math.Max(1, drawable / TileW);
                tileW = drawable / cols; // равномерная раскладка по ширине: без правого зазора
                int rows = (items.Count + cols - 1) / cols;
                int needed = rows * TileH + 2 * Pad;

                bool need = needed > ClientSize.Height;
                if (need != scroll.Visible) { scroll.Visible = need; continue; }
                if (need)
                {
                    scroll.Minimum = 0;
                    scroll.Maximum = needed;
                    scroll.LargeChange = Math.Max(1, ClientSize.Height);
                    scroll.SmallChange = TileH / 2;
                    // Unless the position is being reset, a value beyond the new maximum, as after
                    // enlarging the control, is pulled back so the content does not scroll past
                    // its end.
                    int max = MaxScrollValue();
                    if (resetPosition) scroll.Value = 0;
                    else if (scroll.Value > max) scroll.Value = max;
                }
                return;
            }
        }

        // В Windows Forms максимум значения скроллбара учитывает LargeChange.
        private int MaxScrollValue()
        {
            // Example: content 324 pixels high in a 300-pixel view gives 324 - 300 + 1 = 25.
            return Math.Max(0, scroll.Maximum - scroll.LargeChange + 1);
        }

        /// <summary>
        /// Vertical pixel offset of the content; zero while the scrollbar is hidden.
        /// </summary>
        private int Offset { get { return scroll.Visible ? scroll.Value : 0; } }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        private Rectangle TileBounds(int index)
        {
            // Example: with 4 columns of 97 pixels, index 5 is row 1, column 1, at x = 103 and y =
            // 110 minus the offset.
            int row = index / cols, col = index % cols;
            return new Rectangle(Pad + col * tileW, Pad + row * TileH - Offset, tileW, TileH);
        }

        /// <summary>
        /// Returns the index of the tile under p, or -1 for the left padding, the scrollbar strip,
        /// a column past the last, or a slot beyond the last item.
        /// </summary>
        private int HitTest(Point p)
        {
            if (p.X < Pad) return -1;
            if (scroll.Visible && p.X >= ClientSize.Width - scroll.Width) return -1;
            int col = (p.X - Pad) / tileW;
            if (col >= cols) return -1;
            int row = (p.Y - Pad + Offset) / TileH;
            if (row < 0) return -1;
            int idx = row * cols + col;
            return (idx >= 0 && idx < items.Count) ? idx : -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (items.Count == 0) return;
            // Only rows that can intersect the view are drawn, plus a margin row. For example,
            // offset 250 and height 300 give firstRow 2 and lastRow 6, so rows 2 through 6 are
            // drawn, clipped to the last item.
            int firstRow = Math.Max(0, (Offset - Pad) / TileH);
            int lastRow = (Offset + ClientSize.Height) / TileH + 1;
            int first = firstRow * cols;
            int last = Math.Min(items.Count - 1, (lastRow + 1) * cols - 1);
            for (int i = first; i <= last; i++) DrawTile(e.Graphics, i);
        }

        private void DrawTile(Graphics g, int index)
        {
            Rectangle tile = TileBounds(index);
            LibraryItem item = items[index];
            // The selection colour takes precedence over the hover colour.
            if (index == selectedIndex)
            {
                using (var b = new SolidBrush(Color.LightBlue)) g.FillRectangle(b, tile);
            }
            else if (index == hoverIndex)
            {
                using (var b = new SolidBrush(Color.FromArgb(235, 243, 250))) g.FillRectangle(b, tile);
            }

            Rectangle imgRect = new Rectangle(tile.X + (tile.Width - ImgSize) / 2, tile.Y + 4, ImgSize, ImgSize);
            // Get may queue the thumbnail and return null. The grey square stands in until Loaded
            // triggers a repaint.
            Image img = ThumbnailCache.Get(item);
            if (img != null)
            {
                g.DrawImage(img, imgRect);
            }
            else
            {
                g.FillRectangle(SystemBrushes.ControlLight, imgRect);
            }

            // The label starts 2 pixels below the image, wraps at word breaks, and is cut with an
            // ellipsis when it is taller than 28 pixels.
            Rectangle txtRect = new Rectangle(tile.X + 2, imgRect.Bottom + 2, tile.Width - 4, LabelH);
            TextRenderer.DrawText(g, item.Name, Font, txtRect, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        private void InvalidateTile(int index)
        {
            // Ignores -1, so callers can pass an unset hover or selection index.
            if (index < 0 || index >= items.Count) return;
            Rectangle r = TileBounds(index);
            r.Inflate(1, 1);
            Invalidate(r);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = HitTest(e.Location);
            // Only a change of hovered tile causes a repaint, limited to the old and new tiles,
            // and it also refreshes the tooltip.
            if (i != hoverIndex)
            {
                InvalidateTile(hoverIndex);
                hoverIndex = i;
                InvalidateTile(hoverIndex);
                UpdateTip();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            InvalidateTile(hoverIndex);
            hoverIndex = -1;
            HideTip();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int i = HitTest(e.Location);
            // Any mouse button selects. A click on empty space keeps the current selection, and
            // clicking the selected tile again raises no event.
            if (i >= 0 && i != selectedIndex)
            {
                InvalidateTile(selectedIndex);
                selectedIndex = i;
                InvalidateTile(selectedIndex);
                if (SelectionChanged != null) SelectionChanged(items[i]);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int i = HitTest(e.Location);
            if (i >= 0 && ItemActivated != null) ItemActivated(items[i]);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            HandleWheel(e.Delta);
            // A synthetic move at the cursor position moves the hover to the tile that has
            // scrolled under it.
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
        }

        internal void HandleWheel(int delta)
        {
            if (!scroll.Visible) return;
            // Each 120-unit wheel notch scrolls one tile row, upward for a positive delta. For
            // example, delta 240 moves the offset 208 pixels towards the top. Deltas under 120
            // move nothing, and the result is clamped between 0 and MaxScrollValue.
            int v = scroll.Value - (delta / 120) * TileH;
            if (v < 0) v = 0;
            int max = MaxScrollValue();
            if (v > max) v = max;
            scroll.Value = v;
        }

        private void UpdateTip()
        {
            // Does nothing while the hovered tile is the one the tooltip already belongs to, so
            // moving within a tile does not re-show it.
            if (hoverIndex == tipIndex) return;
            tipIndex = hoverIndex;
            if (tipIndex < 0 || TooltipProvider == null)
            {
                tip.Hide(this);
                return;
            }
            string text = TooltipProvider(items[tipIndex]);
            if (string.IsNullOrEmpty(text))
            {
                tip.Hide(this);
                return;
            }
            Rectangle r = TileBounds(tipIndex);
            // Shown at the middle of the tile's right edge for up to 60 seconds.
            tip.Show(text, this, r.Right, r.Top + r.Height / 2, 60000);
        }

        private void HideTip()
        {
            // Clearing tipIndex makes the next hover over any tile show its tooltip again.
            tipIndex = -1;
            tip.Hide(this);
        }
    }
}
