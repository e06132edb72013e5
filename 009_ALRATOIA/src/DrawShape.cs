/*
 * Draws outline annotations onto bitmaps: ellipses, rectangles, arrows, lines, or a path given as
 * a chain code. The pen is built from the color and lineThickness fields. The Apply overloads are
 * the entry points. Each works on a clone, leaves 1bpp images alone and converts 8bpp indexed
 * images through the IConvert classes. The ref overloads also convert 32bpp ARGB images. Apply
 * then calls the Draw method that matches the shape field. Every Draw method except the
 * single-line DrawLine passes each shape through CoordinatesValid, which sorts the corners and
 * rejects any shape reaching outside the image, so such shapes are skipped rather than clipped.
 */
using System;
using System.Drawing;

namespace ALRATO.IA
{
    public class DrawShape : IPaint
    {
        /// <summary>
        /// Chooses which Draw method Apply calls: Rectangle unless the constructor sets another
        /// value. With any value other than Ellipsoid, Rectangle, Arrow or Line, Apply draws
        /// nothing.
        /// </summary>
        private FSAnnotationType shape;
        /// <summary>
        /// Color of every Pen the Draw methods create. It is read at draw time, so all shapes drawn
        /// by one instance share it.
        /// </summary>
        private Color color = Color.Lime;
        /// <summary>
        /// Pen width for every shape, passed straight to the Pen constructor with no range check
        /// here.
        /// </summary>
        private int lineThickness = 1;
        #region Constructor
        /// <summary>
        /// Gives lime rectangles one pen-width wide, the same values as the field initialisers.
        /// </summary>
        public DrawShape()
        {
            color = Color.Lime;
            shape = FSAnnotationType.Rectangle;
            lineThickness = 1;
        }
        public DrawShape(Color color, FSAnnotationType shape, int lineThickness)
        {
            this.color = color;
            this.shape = shape;
            this.lineThickness = lineThickness;
        }
        #endregion
        /// <summary>
        /// Sorts the two corners so that the start is top-left, and writes the result back through
        /// ref, so callers can draw with the sorted points. Returns false if any corner lies outside
        /// 0..Width or 0..Height. Both limits are inclusive, so x equal to Width still passes.
        /// </summary>
        public bool CoordinatesValid(ref Bitmap srcImg, ref Point startPosition, ref Point endPosition)
        {
            int cx1 = 0;          
            int cy1 = 0;          
            int cx2 = srcImg.Width;
            int cy2 = srcImg.Height;

            bool retorno = true;
            // X and Y are swapped independently, so either diagonal gives the top-left and
            // bottom-right corners. Example: start (50,10), end (20,30) becomes start (20,10), end
            // (50,30); start (20,30), end (50,10) gives the same result.
            if (startPosition.X > endPosition.X)
            {
                int aux = endPosition.X;
                endPosition.X = startPosition.X;
                startPosition.X = aux;
            }
            if (startPosition.Y > endPosition.Y)
            {
                int aux = endPosition.Y;
                endPosition.Y = startPosition.Y;
                startPosition.Y = aux;
            }
            // A single failing test clears retorno. The swaps above have already been written back
            // through ref even when false is returned.
            if (startPosition.X < cx1) { retorno = false; }
            if (startPosition.Y < cy1) { retorno = false; }

            if (startPosition.X > cx2) { retorno = false; }
            if (startPosition.Y > cy2) { retorno = false; }


            if (endPosition.X < cx1) { retorno = false; }
            if (endPosition.Y < cy1) { retorno = false; }

            if (endPosition.X > cx2) { retorno = false; }
            if (endPosition.Y > cy2) { retorno = false; }
            return retorno;
        }
        /// <summary>
        /// Metodo que desenha uma elipse
        /// </summary>
        /// <param name="srcImg"></param>
        public void DrawEllipsoid(ref System.Drawing.Bitmap srcImg, Point startPosition, Point endPosition)
        {
            // startPosition and endPosition are value copies here, so the sorting done through ref
            // changes only these locals, never the caller's points. The sorted corners give a box
            // with a non-negative width a and height b. Example: (30,40) and (10,20) give x 10, y
            // 20, a 20, b 20, which is a circle of diameter 20.
            if (CoordinatesValid(ref srcImg, ref startPosition, ref endPosition))
            {
                float x = (float)startPosition.X;
                float y = (float)startPosition.Y;
                float a = (float)(endPosition.X - startPosition.X);
                float b = (float)(endPosition.Y - startPosition.Y);

                // A new Pen and Graphics are made on every call. Graphics.FromImage draws into
                // srcImg's own pixels.
                Pen myPen = new Pen(color, lineThickness);
                Graphics formGraphics;
                formGraphics = Graphics.FromImage(srcImg);
                formGraphics.DrawEllipse(myPen, x, y, a, b);
            }
        }
        /// <summary>
        /// Metodo que desenha uma elipse
        /// </summary>
        /// <param name="srcImg"></param>
        public void DrawEllipsoid(ref System.Drawing.Bitmap srcImg, Rect[] rect)
        {
            // One Pen and one Graphics serve the whole loop. Each rect is checked on its own, so
            // an out-of-range entry is skipped without stopping the rest. An empty array draws
            // nothing.
            int lenght = rect.Length;
            Pen myPen = new Pen(color, lineThickness);
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            for (int i = 0; i < lenght; i++)
            {
                Point startPosition = new Point(rect[i].XStart, rect[i].YStart);
                Point endPosition   = new Point(rect[i].XEnd, rect[i].YEnd);
                // Builds the bounding box from the sorted corners, exactly as the single-shape
                // overload does.
                if (CoordinatesValid(ref srcImg, ref startPosition, ref endPosition))
                {
                    float x = (float)startPosition.X;
                    float y = (float)startPosition.Y;
                    float a = (float)(endPosition.X - startPosition.X);
                    float b = (float)(endPosition.Y - startPosition.Y);

                    formGraphics.DrawEllipse(myPen, x, y, a, b);
                }
            }
        }
        
        /// <summary>
        /// Metodo que desenha uma seta
        /// </summary>
        /// <param name="srcImg"></param>
        public void DrawArrow(ref System.Drawing.Bitmap srcImg, Point startPosition, Point endPosition)
        {
            // The bounds check runs on copies so that CoordinatesValid's sorting cannot swap the
            // two ends. The arrow keeps the direction the caller gave, with its head at
            // endPosition.
            Point checkStart = startPosition;
            Point checkEnd = endPosition;
            if (CoordinatesValid(ref srcImg, ref checkStart, ref checkEnd))
            {
                // How far, in pen units, each barb of the head reaches back along the shaft. Each
                // barb also spreads half this distance to one side.
                float alpha     = 15f; 
                float x1        = (float)startPosition.X;
                float y1        = (float)startPosition.Y;
                float x2        = (float)endPosition.X;
                float y2        = (float)endPosition.Y;

                // This is the angle of the vector from the tip back to the tail, so the cosine and
                // sine stored below point from the head toward the start.
                double angle = Math.Atan2(y1 - y2, x1 - x2);
                float seno      = (float)Math.Cos(angle);
                float coseno    = (float)Math.Sin(angle);

                Pen myPen = new Pen(color, lineThickness);
                Graphics formGraphics;
                formGraphics = Graphics.FromImage(srcImg);
                // The shaft runs from the start to the end as the caller passed them, so the tip
                // lands at the end point.
                formGraphics.DrawLine(myPen, x1, y1, x2, y2);
                // First barb: from the tip, alpha along the tip-to-tail direction plus alpha/2 to
                // one side. Example: start (0,0), end (100,0) gives angle π, seno -1 and coseno 0,
                // so this barb ends at (85,-7.5).
                formGraphics.DrawLine(myPen, x2, y2, (float)(x2 + alpha * seno - (alpha / 2.0) * coseno), (float)(y2 + alpha * coseno + ((alpha / 2.0) * seno)));
                // Second barb: the perpendicular term has the opposite sign. In the same example
                // this barb ends at (85,7.5), mirroring the first across the shaft.
                formGraphics.DrawLine(myPen, x2, y2, (float)(x2 + alpha * seno + (alpha / 2.0) * coseno), (float)(y2 + alpha * coseno - ((alpha / 2.0) * seno)));

            }
        }
        /// <summary>
        /// Draws one arrow per rect, with its tail at XStart/YStart and its head at XEnd/YEnd,
        /// using the same geometry as the single overload. Pen and Graphics are shared across the
        /// loop, and an out-of-range rect is skipped.
        /// </summary>
        public void DrawArrow(ref System.Drawing.Bitmap srcImg, Rect[] rect)
        {
            int lenght = rect.Length;
            Pen myPen = new Pen(color, lineThickness);
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            for (int i = 0; i < lenght; i++)
            {
                Point startPosition = new Point(rect[i].XStart, rect[i].YStart);
                Point endPosition   = new Point(rect[i].XEnd, rect[i].YEnd);
                Point checkStart = startPosition;
                Point checkEnd = endPosition;
                if (CoordinatesValid(ref srcImg, ref checkStart, ref checkEnd))
                {
                    float alpha = 15f;
                    float x1 = (float)startPosition.X;
                    float y1 = (float)startPosition.Y;
                    float x2 = (float)endPosition.X;
                    float y2 = (float)endPosition.Y;

                    double angle = Math.Atan2(y1 - y2, x1 - x2);
                    float seno = (float)Math.Cos(angle);
                    float coseno = (float)Math.Sin(angle);

                    formGraphics.DrawLine(myPen, x1, y1, x2, y2);
                    formGraphics.DrawLine(myPen, x2, y2, (float)(x2 + alpha * seno - (alpha / 2.0) * coseno), (float)(y2 + alpha * coseno + ((alpha / 2.0) * seno)));
                    formGraphics.DrawLine(myPen, x2, y2, (float)(x2 + alpha * seno + (alpha / 2.0) * coseno), (float)(y2 + alpha * coseno - ((alpha / 2.0) * seno)));

                }
            }
        }
        public void DrawRect(ref System.Drawing.Bitmap srcImg, Point startPosition, Point endPosition)
        {
            // DrawRectangle receives the sorted top-left corner plus the width and height.
            // Example: (5,5) and (1,1) draw at (1,1) with size 4 by 4.
            if (CoordinatesValid(ref srcImg, ref startPosition, ref endPosition))
            {
                float x = (float)startPosition.X;
                float y = (float)startPosition.Y;
                float a = (float)(endPosition.X - startPosition.X);
                float b = (float)(endPosition.Y - startPosition.Y);

                Pen myPen = new Pen(color, lineThickness);
                Graphics formGraphics;
                formGraphics = Graphics.FromImage(srcImg);
                formGraphics.DrawRectangle(myPen, x, y, a, b);

            }
        }
        /// <summary>
        /// Metodo que desenha um retangulo
        /// </summary>
        /// <param name="srcImg"></param>
        public void DrawRect(ref System.Drawing.Bitmap srcImg, Rect[] rect)
        {
            // Same loop pattern as the ellipse array overload: one shared Pen and Graphics, and
            // each rect is checked and skipped on its own.
            int lenght = rect.Length;
            Pen myPen = new Pen(color, lineThickness);
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            for (int i = 0; i < lenght; i++)
            {
                Point startPosition = new Point(rect[i].XStart, rect[i].YStart);
                Point endPosition   = new Point(rect[i].XEnd, rect[i].YEnd);
                if (CoordinatesValid(ref srcImg, ref startPosition, ref endPosition))
                {
                    float x = (float)startPosition.X;
                    float y = (float)startPosition.Y;
                    float a = (float)(endPosition.X - startPosition.X);
                    float b = (float)(endPosition.Y - startPosition.Y);

                    formGraphics.DrawRectangle(myPen, x, y, a, b);
                }
            }
        }
        /// <summary>
        /// There is no CoordinatesValid call here. The line is drawn whatever the points are,
        /// Graphics clips whatever falls outside the bitmap, and the ends are never reordered.
        /// </summary>
        public void DrawLine(ref System.Drawing.Bitmap srcImg, Point startPosition, Point endPosition)
        {
            float ax = (float)startPosition.X;
            float ay = (float)startPosition.Y;
            float bx = (float)endPosition.X;
            float by = (float)endPosition.Y;

            Pen myPen = new Pen(color, lineThickness);
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            formGraphics.DrawLine(myPen, ax, ay, bx, by);
        }
        public void DrawLine(ref System.Drawing.Bitmap srcImg, Rect[] rect)
        {
            // One Pen and one Graphics serve every rect. An empty array draws nothing.
            int lenght = rect.Length;
            Pen myPen = new Pen(color, lineThickness);
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            for (int i = 0; i < lenght; i++)
            {
                Point startPosition = new Point(rect[i].XStart, rect[i].YStart);
                Point endPosition   = new Point(rect[i].XEnd, rect[i].YEnd);
                // In the array overload each line is checked, but drawn in the direction the
                // caller gave.
                Point checkStart = startPosition;
                Point checkEnd = endPosition;
                if (CoordinatesValid(ref srcImg, ref checkStart, ref checkEnd))
                {
                    float ax = (float)startPosition.X;
                    float ay = (float)startPosition.Y;
                    float bx = (float)endPosition.X;
                    float by = (float)endPosition.Y;

                    formGraphics.DrawLine(myPen, ax, ay, bx, by);
                }
            }
        }
        /// <summary>
        /// Metodo que desenha baseado no FreeMan Chain Code
        /// </summary>
        /// <param name="srcImg"></param>
        /// <param name="startPosition">Ponto inicial</param>
        /// <param name="freeManCode">Codigo do Free Man</param>
        public void DrawLines(ref System.Drawing.Bitmap srcImg, Point startPosition, int[] freeManCode)
        {
            // Walks the chain code from startPosition, one pixel per code. Each step is drawn as a
            // segment from the previous position to the new one.
            int lenght = freeManCode.Length;
            Pen myPen = new Pen(color, lineThickness);
            int xi = startPosition.X;
            int yi = startPosition.Y;
            Graphics formGraphics;
            formGraphics = Graphics.FromImage(srcImg);
            for (int i = 0; i < lenght; i++)
            {
                Point startPos  = new Point(xi, yi);
                // Direction table: 0 steps +y, 2 steps +x, 4 steps -y, 6 steps -x, and each odd
                // code is the diagonal between its two neighbours. A code outside 0..7 leaves the
                // position unchanged and yields a zero-length segment. Example: start (10,10) with
                // {2,2,0} draws (10,10)-(11,10), (11,10)-(12,10) and (12,10)-(12,11).
                if (freeManCode[i] == 0) { yi += 1; }
                if (freeManCode[i] == 1) { xi += 1; yi += 1; }
                if (freeManCode[i] == 2) { xi += 1; }
                if (freeManCode[i] == 3) { xi += 1; yi -= 1; }
                if (freeManCode[i] == 4) { yi -= 1; }
                if (freeManCode[i] == 5) { xi -= 1; yi -= 1; }
                if (freeManCode[i] == 6) { xi -= 1; }
                if (freeManCode[i] == 7) { xi -= 1; yi += 1; }
                Point endPosition = new Point(xi, yi);
                // Each step is bounds-checked on copies. A step outside the image is skipped, but
                // xi and yi keep advancing, so drawing resumes once the walk comes back inside.
                Point checkStart = startPos;
                Point checkEnd = endPosition;
                if (CoordinatesValid(ref srcImg, ref checkStart, ref checkEnd))
                {
                    float ax = (float)startPos.X;
                    float ay = (float)startPos.Y;
                    float bx = (float)endPosition.X;
                    float by = (float)endPosition.Y;

                    formGraphics.DrawLine(myPen, ax, ay, bx, by);
                }

            }


        }

        #region Apply
        /// <summary>
        /// Never draws on srcImg itself. For a 1bpp image it returns srcImg, the same object,
        /// undrawn. Otherwise it returns the annotated clone, or the converted copy.
        /// </summary>
        public Bitmap Apply(Bitmap srcImg, Point startPosition, Point endPosition)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();

            // The clone made above is discarded on this path.
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return srcImg;
            }
            // Graphics.FromImage cannot work on an indexed pixel format, so 8bpp images are
            // converted first. Every other format, 32bpp ARGB included, is drawn on the clone as
            // it is.
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                tmpImg = convImg.Set(srcImg);
            }
            // shape holds a single value, so at most one of these four tests draws.
            if (shape == FSAnnotationType.Ellipsoid)
            {
                DrawEllipsoid(ref tmpImg, startPosition, endPosition);

            }
            if (shape == FSAnnotationType.Rectangle)
            {
                DrawRect(ref tmpImg, startPosition, endPosition); 
            }
            if (shape == FSAnnotationType.Arrow)
            {
                DrawArrow(ref tmpImg, startPosition, endPosition);
            }
            if (shape == FSAnnotationType.Line)
            {
                DrawLine(ref tmpImg, startPosition, endPosition);
            }
            return tmpImg;
        }
        /// <summary>
        /// Replaces the caller's reference with a new, annotated bitmap for 8bpp indexed, 32bpp
        /// ARGB and 24bpp RGB input. For 1bpp or any other format, srcImg is left as it was and the
        /// clone goes unused.
        /// </summary>
        public void Apply(ref Bitmap srcImg, Point startPosition, Point endPosition)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();

            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                // Converts the clone, so the original bitmap object is never drawn on.
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }
                // The caller's variable now holds the converted copy carrying the drawing.
                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                // 32bpp ARGB input is converted to 24bpp before any drawing.
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From32to24();
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }
                
                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
            {
                // 24bpp input needs no conversion, and the shape is drawn on the clone.
                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }

                srcImg = tmpImg;
            }

        }
        /// <summary>
        /// Works like the Point overload, but takes the corners from rect. The corners may come in
        /// either order, since CoordinatesValid sorts them; for Arrow, XEnd/YEnd is the head.
        /// </summary>
        public Bitmap Apply(Bitmap srcImg, Rect rect)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();
            Point startPosition = new Point(rect.XStart, rect.YStart);
            Point endPosition   = new Point(rect.XEnd, rect.YEnd);

            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return srcImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                tmpImg = convImg.Set(tmpImg);
            }
            if (shape == FSAnnotationType.Ellipsoid)
            {
                DrawEllipsoid(ref tmpImg, startPosition, endPosition);

            }
            if (shape == FSAnnotationType.Rectangle)
            {
                DrawRect(ref tmpImg, startPosition, endPosition);
            }
            if (shape == FSAnnotationType.Arrow)
            {
                DrawArrow(ref tmpImg, startPosition, endPosition);
            }
            if (shape == FSAnnotationType.Line)
            {
                DrawLine(ref tmpImg, startPosition, endPosition);
            }
            return tmpImg;
        }
        /// <summary>
        /// Ref form of the single-rect Apply, with the same per-format handling as the ref Point
        /// overload.
        /// </summary>
        public void Apply(ref Bitmap srcImg, Rect rect)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();
            Point startPosition = new Point(rect.XStart, rect.YStart);
            Point endPosition   = new Point(rect.XEnd, rect.YEnd);

            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                tmpImg = convImg.Set(tmpImg);
                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }

                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From32to24();
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }

                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
            {
                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, startPosition, endPosition);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, startPosition, endPosition);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, startPosition, endPosition);
                }

                srcImg = tmpImg;
            }
        }
        /// <summary>
        /// Draws every rect in the array, as the current shape, onto one copy. Each rect is
        /// bounds-checked on its own, and the caller's reference is replaced for the three handled
        /// formats.
        /// </summary>
        public void Apply(ref Bitmap srcImg, Rect[] rect)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                tmpImg = convImg.Set(tmpImg);
                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, rect);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, rect); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, rect);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, rect);
                }

                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From32to24();
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, rect);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, rect); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, rect);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, rect);
                }

                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
            {
                if (shape == FSAnnotationType.Ellipsoid)
                {
                    DrawEllipsoid(ref tmpImg, rect);

                }
                if (shape == FSAnnotationType.Rectangle)
                {
                    DrawRect(ref tmpImg, rect); 
                }
                if (shape == FSAnnotationType.Arrow)
                {
                    DrawArrow(ref tmpImg, rect);
                }
                if (shape == FSAnnotationType.Line)
                {
                    DrawLine(ref tmpImg, rect);
                }

                srcImg = tmpImg;
            }
        }
        /// <summary>
        /// Only the Line shape draws the chain code. For any other shape, srcImg is still replaced
        /// by the copy, converted where needed, with nothing drawn.
        /// </summary>
        public void Apply(ref Bitmap srcImg, Point startPosition, int[] freeManCode)
        {
            Bitmap tmpImg = (Bitmap)srcImg.Clone();
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                return;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From8to24(true);
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Line)
                {
                    DrawLines(ref tmpImg, startPosition, freeManCode);
                }
                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                ALRATO.IA.IConvert convImg = new ALRATO.IA.Convert.From32to24();
                tmpImg = convImg.Set(tmpImg);

                if (shape == FSAnnotationType.Line)
                {
                    DrawLines(ref tmpImg, startPosition, freeManCode);
                }
                srcImg = tmpImg;
            }
            if (srcImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
            {
                if (shape == FSAnnotationType.Line)
                {
                    DrawLines(ref tmpImg, startPosition, freeManCode);
                }
                srcImg = tmpImg;
            }
        }


        #endregion

    }
}
