/*
 * Builds small System.Drawing bitmaps for map markers, pins on stems, drag grips, rotated arrows,
 * a dropdown arrow and text labels. Most builders follow one pattern: create a bitmap sized for
 * the marker, draw the stem line and its foot dot first, then the filled head so it covers the
 * stem's upper end, and store a Point in Bitmap.Tag. That Point is usually the negated pixel
 * position of the stem's foot or of the marker's centre. Many builders then save to a MemoryStream
 * and turn exact white transparent. The static numberFont and fFamily are shared: the text
 * builders reassign them on every call, so their value is whatever the last call set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ValteLor
{
    public class MakeGraphic
    {
        /// <summary>
        /// Shared font for the number and text markers; numberBitmap, txtBitmap and HouseNrBitmap
        /// each assign it before drawing text.
        /// </summary>
        public static Font numberFont;
        /// <summary>
        /// Font family backing numberFont, recreated as the generic sans-serif family by the
        /// constructor and by each text builder.
        /// </summary>
        public static FontFamily fFamily;
        /// <summary>
        /// Sets a 12-point regular font, but every static text builder replaces it with its own
        /// size before drawing, so this value only remains until the next builder call.
        /// </summary>
        public MakeGraphic()
        {
            fFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
            numberFont = new Font(fFamily, 12, FontStyle.Regular);
        }
        /// <summary>
        /// Draws a numbered pin: stem, red foot dot, filled circle, outline, then the number. Only
        /// "wpt" and "HRwpt" change the layout; any other p_markerType keeps the 30x30 starting
        /// values and gets no Tag.
        /// </summary>
        public static Bitmap numberBitmap(string p_markerType, int p_number)
        {
            Bitmap newBmp = new Bitmap(30, 30);
            Color fillColor = Color.FromArgb(128, Color.Blue);
            Brush fillBrush = new SolidBrush(fillColor);
            Brush textBrush = new SolidBrush(Color.Yellow);
            Brush transcriptionDotBrush = new SolidBrush(Color.Red);
            Pen outlinePen = new Pen(Color.Black, 1);
            Pen stemPen = new Pen(Color.Black, 1);
            Rectangle circle = new Rectangle(5, 5, 20, 20);
            Rectangle textrect = new Rectangle(5, 9, 16, 16);
            PointF stemPoint1 = new PointF(0, 0);
            PointF stemPoint2 = new PointF(0, 0);
            Rectangle dotRect = new Rectangle(0, 52, 4, 4);
            int iOutline = 1;
            int textXShift;
            // Each case replaces the bitmap, so the 30x30 one created above is kept only on the
            // default path.
            switch (p_markerType)
            {
                case "wpt":
                    newBmp = new Bitmap(24, 40);
                    newBmp.Tag = new Point(-1, -37);    //to let the upper left corner be the start point. -1 and not 0, because otherwise a default 1-pixel-frame gets visible on the map.
                    fillColor = Color.Blue;
                    textBrush = new SolidBrush(Color.Yellow);
                    stemPen = new Pen(Color.Black, 1);
                    circle = new Rectangle(2, 0, 20, 20);
                    iOutline = 1;

                    // Shifts multi-digit numbers 3 pixels further left than single digits: 12
                    // gives textXShift 2 and textrect x 4, while 7 gives 5 and x 7. Zero and
                    // negative numbers take the single-digit shift.
                    if (p_number > 9)
                    {
                        textXShift = 2;
                    }
                    else
                    {
                        textXShift = 5;
                    }
                    textrect = new Rectangle(2 + textXShift, 4, 16, 16);
                    // The stem runs from near the bottom-left corner (2,38) up to (8,20), the
                    // circle's lower edge, and the 3x3 red dot at (0,37) sits on the stem's foot.
                    stemPoint1 = new PointF(2, 38);
                    stemPoint2 = new PointF(8, 20);
                    dotRect = new Rectangle(0, 37, 3, 3);
                    break;

                case "HRwpt":
                    newBmp = new Bitmap(30, 50);
                    newBmp.Tag = new Point(-1, -37);    //to let the upper left corner be the start point. -1 and not 0, because otherwise a default 1-pixel-frame gets visible on the map.
                    // Number 0 gets a 3-pixel light green pen. Because stemPen also outlines the
                    // circle below, the ring turns green and thicker as well as the stem.
                    if (p_number == 0)
                    {
                        stemPen = new Pen(Color.LightGreen, 3);
                    }
                    else
                    {
                        stemPen = new Pen(Color.Black, 1);
                    }
                    textBrush = new SolidBrush(Color.Yellow);
                    fillBrush = new SolidBrush(Color.Purple);
                    circle = new Rectangle(4, 0, 20, 20);
                    iOutline = 1;

                    if (p_number > 9)
                    {
                        textXShift = 2;
                    }
                    else
                    {
                        textXShift = 5;
                    }
                    textrect = new Rectangle(4 + textXShift, 4, 16, 16);
                    stemPoint1 = new PointF(2, 38);
                    stemPoint2 = new PointF(9, 20);
                    dotRect = new Rectangle(0, 37, 3, 3);
                    break;

                default:
                    break;
            }

            // Draw order matters: the stem and dot come first, then the filled circle covers the
            // stem's upper end, and the text comes last so it stays visible.
            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;

            newGraph.DrawLine(stemPen, stemPoint1, stemPoint2);
            newGraph.FillEllipse(transcriptionDotBrush, dotRect);
            newGraph.FillEllipse(fillBrush, circle);
            if (iOutline > 0)
            {
                newGraph.DrawEllipse(stemPen, circle);
            }
            // Overwrites the shared static font with 7-point bold on every call.
            fFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
            numberFont = new Font(fFamily, 7, FontStyle.Bold);
            newGraph.DrawString(p_number.ToString(), numberFont, textBrush, textrect);

            // The image is encoded as GIF into a stream that is then left alone; the returned
            // object is the bitmap itself.
            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            // Turns every pixel of exactly Color.White transparent; the unpainted background of a
            // new Bitmap is already transparent.
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Draws a circle marker holding p_string, optionally on a stem with a foot dot. The case
        /// sets size, colours, Tag and whether the stem exists; the shared drawing code after the
        /// switch uses drawStem and dotOut to pick the optional parts.
        /// </summary>
        public static Bitmap txtBitmap(string p_markerType, string p_string)
        {
            Bitmap newBmp = new Bitmap(30, 30);
            Color fillColor;
            Brush fillBrush = new SolidBrush(Color.Blue);
            Brush textBrush = new SolidBrush(Color.Yellow);
            Brush transcriptionDotBrush = new SolidBrush(Color.Red);
            Pen outlinePen = new Pen(Color.Black, 1);
            Color transcriptionDotCol = Color.Red;
            float dotOut = 0;
            Pen transcriptionDotPen = new Pen(transcriptionDotCol, dotOut);

            Rectangle circle = new Rectangle(5, 5, 20, 20);
            Rectangle textrect = new Rectangle(5, 9, 16, 16);
            Rectangle dotRect = new Rectangle(14, 20, 4, 20);
            Rectangle transcriptionDotRect = new Rectangle(8, 25, 4, 4);
            int iOutline = 1;
            int textXShift;
            Point stemPoint1 = new Point(0, 0);
            Point stemPoint2 = new Point(0, 0);
            bool drawStem = false;
            // Resets the shared font to 7-point bold on each call; the "+" case replaces it again
            // with 12-point regular.
            fFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
            numberFont = new Font(fFamily, 7, FontStyle.Bold);

            switch (p_markerType)
            {
                // The 22x22 "Icon" types have no stem; Tag (-11,-11) is the bitmap's centre.
                case "AIcon":
                    newBmp = new Bitmap(22, 22);
                    fillColor = Color.FromArgb(128, Color.LightGreen);
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(0, 0, 20, 20);
                    iOutline = 1;
                    textXShift = 4;
                    textrect = new Rectangle(textXShift, 4, 16, 16);
                    newBmp.Tag = new Point(-11, -11);
                    break;

                case "BIcon":
                    newBmp = new Bitmap(22, 22);
                    fillColor = Color.FromArgb(128, Color.DarkOrange);
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(0, 0, 20, 20);
                    iOutline = 1;
                    textXShift = 4;
                    textrect = new Rectangle(textXShift, 4, 16, 16);
                    newBmp.Tag = new Point(-11, -11);
                    break;

                // A straight stem drops from the circle's bottom (15,25) to (15,48). Tag (-14,-47)
                // is the negated position of the 3x3 foot dot at (13,46).
                case "A":
                    newBmp = new Bitmap(29, 49);
                    fillColor = Color.FromArgb(128, Color.LightGreen);
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(5, 5, 19, 19);
                    iOutline = 1;
                    textrect = new Rectangle(9, 9, 16, 16);
                    drawStem = true;
                    stemPoint1 = new Point(15, 25);
                    stemPoint2 = new Point(15, 48);
                    dotRect = new Rectangle(13, 46, 3, 3);
                    newBmp.Tag = new Point(-14, -47);
                    break;

                case "B":
                    newBmp = new Bitmap(30, 50);
                    fillColor = Color.FromArgb(128, Color.DarkOrange);
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(5, 5, 20, 20);
                    iOutline = 1;
                    textrect = new Rectangle(10, 9, 16, 16);
                    drawStem = true;
                    stemPoint1 = new Point(15, 25);
                    stemPoint2 = new Point(15, 48);
                    dotRect = new Rectangle(13, 47, 3, 3);
                    newBmp.Tag = new Point(-14, -47);
                    break;

                case "wptIcon":
                    newBmp = new Bitmap(22, 22);
                    fillColor = Color.Blue;
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Yellow);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(0, 0, 20, 20);
                    iOutline = 1;

                    // Strings longer than one character start at x 2 instead of 4; an empty string
                    // takes the single-character position.
                    if (p_string.Length > 1)
                    {
                        textXShift = 2;
                    }
                    else
                    {
                        textXShift = 4;
                    }
                    textrect = new Rectangle(textXShift, 4, 16, 16);
                    newBmp.Tag = new Point(-11, -11);
                    break;

                // The stem starts at the circle's centre (14,14) and runs down-right to (25,45),
                // where a 7x7 purple dot is centred; Tag (-25,-45) points back at that foot.
                // trackTail mirrors this toward the lower-left corner, with Tag (-3,-45).
                case "trackHead":
                    newBmp = new Bitmap(30, 50);
                    fillColor = Color.LightGreen;
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(5, 5, 19, 19);
                    iOutline = 1;
                    textrect = new Rectangle(9, 9, 15, 15);
                    drawStem = true;
                    stemPoint1 = new Point(14, 14);
                    stemPoint2 = new Point(25, 45);
                    dotRect = new Rectangle(22, 42, 7, 7);
                    transcriptionDotBrush = new SolidBrush(Color.Purple);
                    dotOut = (float) 1.0;  //to make the edge visible
                    transcriptionDotCol = Color.Red;
                    transcriptionDotPen = new Pen(transcriptionDotCol, dotOut);
                    newBmp.Tag = new Point(-25, -45);
                    break;

                case "trackTail":
                    newBmp = new Bitmap(30, 50);
                    fillColor = Color.DarkOrange;
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(5, 5, 19, 19);
                    iOutline = 1;
                    textrect = new Rectangle(9, 9, 15, 15);
                    drawStem = true;
                    stemPoint1 = new Point(14, 14);
                    stemPoint2 = new Point(3, 45);
                    dotRect = new Rectangle(0, 41, 8, 8);
                    transcriptionDotBrush = new SolidBrush(Color.Purple);
                    dotOut = (float) 1.0;  //to make the edge visible
                    transcriptionDotCol = Color.Red;
                    transcriptionDotPen = new Pen(transcriptionDotCol, dotOut);
                    newBmp.Tag = new Point(-3, -45);
                    break;

                // Unlike the other 22x22 icon types, this case sets no Tag.
                case "HRIcon":
                    newBmp = new Bitmap(22, 22);
                    fillColor = Color.Purple;
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Yellow);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(0, 0, 20, 20);
                    iOutline = 1;
                    textXShift = 4;
                    textrect = new Rectangle(textXShift, 4, 16, 16);
                    break;

                // Replaces the 7-point bold font set above with a larger 12-point regular one for
                // the single symbol.
                case "+":
                    numberFont = new Font(fFamily, 12, FontStyle.Regular);
                    newBmp = new Bitmap(29, 49);
                    fillColor = Color.FromArgb(128, Color.PaleGreen);
                    fillBrush = new SolidBrush(fillColor);
                    textBrush = new SolidBrush(Color.Black);
                    outlinePen = new Pen(Color.Black, 1);
                    circle = new Rectangle(5, 5, 19, 19);
                    iOutline = 1;
                    textrect = new Rectangle(7, 5, 16, 16);
                    drawStem = true;
                    stemPoint1 = new Point(15, 25);
                    stemPoint2 = new Point(15, 48);
                    dotRect = new Rectangle(13, 46, 3, 3);
                    newBmp.Tag = new Point(-14, -47);
                    break;

                // Unknown types keep the 30x30 bitmap and the starting circle and text rectangles,
                // with no stem and no Tag.
                default:
                    break;
            }

            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;
            // The stem and foot dot are painted before the circle so the circle fill hides the
            // stem's upper end.
            if (drawStem == true)
            {
                newGraph.DrawLine(outlinePen, stemPoint1, stemPoint2);
                newGraph.FillEllipse(transcriptionDotBrush, dotRect);
            }
            newGraph.FillEllipse(fillBrush, circle);
            if (iOutline > 0)
            {
                newGraph.DrawEllipse(outlinePen, circle);
            }
            newGraph.DrawString(p_string, numberFont, textBrush, textrect);
            // Only the track cases set dotOut above zero; their dot edge is drawn last so it sits
            // over everything else.
            if (dotOut > 0)  //to make the edge visible
            {
                newGraph.DrawEllipse(transcriptionDotPen, dotRect);
            }
            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Draws a label box on a vertical stem: the text is centred in a 36x20 rectangle at the
        /// top, with a stem down to a red dot at the bottom.
        /// </summary>
        public static Bitmap HouseNrBitmap(string p_string, Color p_textColor, Color p_backColor)
        {
            Bitmap newBmp = new Bitmap(40, 50);
            newBmp.Tag = new Point(-19, -48);    //hot spot: bottom radius of pin, so subtract 2 to make the pin appear on the right position
            Brush fillBrush = new SolidBrush(p_backColor);
            Brush textBrush = new SolidBrush(p_textColor);
            Brush transcriptionDotBrush = new SolidBrush(Color.Red);
            Pen outlinePen = new Pen(Color.Black, 1);
            Rectangle rect = new Rectangle(2, 2, 36, 20);
            Rectangle stemRect = new Rectangle(20, 20, 1, 28);
            Rectangle dotRect = new Rectangle(18, 46, 3, 3);
            fFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif);
            numberFont = new Font(fFamily, 8, FontStyle.Regular);
            // Centres the measured text in the box using integer division, plus 3 pixels. For text
            // measuring 20x13: textX = (36-20)/2+3 = 11 and textY = (20-13)/2+3 = 6.
            Size textSize = TextRenderer.MeasureText(p_string, numberFont);
            int textX = (rect.Width - textSize.Width) / 2 + 3;
            int textY = (rect.Height - textSize.Height) / 2 + 3;
            Rectangle textrect = new Rectangle(textX, textY, textSize.Width, textSize.Height);

            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;

            // The stem from y 20 to 48 is drawn before the box, so the fill covers its top 2
            // pixels inside the rectangle.
            newGraph.DrawLine(outlinePen, 20, 20, 20, 48);
            newGraph.FillRectangle(fillBrush, rect);
            newGraph.DrawString(p_string, numberFont, textBrush, textrect);
            newGraph.DrawRectangle(outlinePen, rect);
            newGraph.FillEllipse(transcriptionDotBrush, dotRect);

            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Uses a canvas 4 pixels wider and 16 taller than the icon. For a 16x16 icon: a 20x32
        /// canvas, a stem from (8,15) to (18,30), a dot at (16,28), and Tag (-18,-30).
        /// </summary>
        public static Bitmap favIconOnStem(Bitmap p_icon)
        {
            return favIconOnStem(p_icon, new Size(p_icon.Width + 4, p_icon.Height + 16), 1, Color.Black, Color.Red);
        }

        public static Bitmap favIconOnStem(Bitmap p_icon, Size p_canvasSize, int p_stemWidth, Color p_stemColor, Color p_dotColor)
        {
            Bitmap newBmp = new Bitmap(p_canvasSize.Width, p_canvasSize.Height);
            // Tag is the negated stem end, 2 pixels in from the bottom-right corner.
            newBmp.Tag = new Point(-(p_canvasSize.Width-2), -(p_canvasSize.Height-2));
            Brush dotBrush = new SolidBrush(p_dotColor);
            Pen stemPen = new Pen(p_stemColor, p_stemWidth);
            PointF stemPoint1 = new PointF(p_icon.Width/2, p_icon.Height-1);
            PointF stemPoint2 = new PointF(p_canvasSize.Width - 2, p_canvasSize.Height - 2);
            
            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;
            newGraph.DrawLine(stemPen, stemPoint1, stemPoint2);
            newGraph.FillEllipse(dotBrush, p_canvasSize.Width - 4, p_canvasSize.Height - 4, 4, 4);
            // The icon is drawn last and unscaled at the origin, covering the stem's start at the
            // icon's bottom centre.
            newGraph.DrawImageUnscaled(p_icon, 0, 0);

            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Draws an 8x8 round button in the top-left corner with a stem from near its centre to the
        /// bottom-right corner, where a 3x3 point sits. Tag is the negated stem end.
        /// </summary>
        public static Bitmap ButtonPinLeft(Size p_canvasSize, int p_stemWidth, Color p_stemColor, Color p_buttonColor, Color p_pointColor, float p_borderWidth, Color p_borderColor)
        {
            Bitmap newBmp = new Bitmap(p_canvasSize.Width, p_canvasSize.Height);
            newBmp.Tag = new Point(-(p_canvasSize.Width - 2), -(p_canvasSize.Height - 2));
            Brush buttonBrush = new SolidBrush(p_buttonColor);
            Brush pointBrush = new SolidBrush(p_pointColor);
            Pen stemPen = new Pen(p_stemColor, p_stemWidth);
            PointF stemPoint1 = new PointF(7, 7);
            PointF stemPoint2 = new PointF(p_canvasSize.Width - 2, p_canvasSize.Height - 2);
            RectangleF buttonRect = new RectangleF(2, 2, 8, 8);
            
            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;
            newGraph.DrawLine(stemPen, stemPoint1, stemPoint2);
            newGraph.FillEllipse(pointBrush, p_canvasSize.Width - 3, p_canvasSize.Height - 3, 3, 3);
            newGraph.FillEllipse(buttonBrush, buttonRect);
            // The border is drawn twice: first a black ring 2 pixels wider, then the coloured ring
            // on top. With p_borderWidth 2, this gives a 4-pixel black ring under a 2-pixel
            // coloured one, leaving a black rim on both sides.
            if (p_borderWidth > 0)
            {
                newGraph.DrawEllipse(new Pen(Color.Black, p_borderWidth + 2), buttonRect);
                newGraph.DrawEllipse(new Pen(p_borderColor, p_borderWidth), buttonRect);
            }
            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Draws one of several fixed OSM markers chosen by p_type. An unmatched type returns the
        /// 1x1 starting bitmap with no Tag. brushGrey and brushOrange both start as red brushes:
        /// brushGrey paints the red foot dots, and brushOrange takes p_markerColor in several
        /// cases.
        /// </summary>
        public static Bitmap OsmMarker(string p_type, Color p_markerColor)
        {
            Bitmap oBmp = new Bitmap(1, 1);
            Pen pen1;
            Pen pen2;
            Pen pen3;
            Rectangle rectangle1 = new Rectangle(5, 5, 5, 5);
            Brush brushOrange = new SolidBrush(Color.Red);
            Brush brushGrey = new SolidBrush(Color.Red);

            switch (p_type)
            {
                // A 60-alpha red disc with a 2-pixel red ring, centred on Tag (-14,-14); no
                // smoothing mode is set for this case.
                case "sm":
                    oBmp = new Bitmap(29, 29);
                    oBmp.Tag = new Point(-14, -14);
                    Rectangle circleRectangle = new Rectangle(2, 2, 24, 24);
                    pen1 = new Pen(Color.Red, 2);
                    Brush newBrush = new SolidBrush(Color.FromArgb(60, Color.Red));
                    Graphics newGraph1 = Graphics.FromImage(oBmp);
                    newGraph1.FillEllipse(newBrush, circleRectangle);
                    newGraph1.DrawEllipse(pen1, circleRectangle);
                    break;

                case "nd":
                    oBmp = new Bitmap(20, 30);
                    // Tag (-19,-29) is the negated stem end (19,29), where the red 3x3 dot is
                    // drawn.
                    oBmp.Tag = new Point(-19, -29);    //to let the upper left corner be the start point
                    Brush newBrush2 = new SolidBrush(p_markerColor);
                    brushGrey = new SolidBrush(Color.Red);
                    Pen newPen2 = new Pen(Color.Black, 1);
                    PointF stemPoint1 = new PointF(7, 7);
                    PointF stemPoint2 = new PointF(19, 29);
                    RectangleF markerRec2 = new RectangleF(2, 2, 8, 8);
                    
                    Graphics newGraph2 = Graphics.FromImage(oBmp);
                    newGraph2.SmoothingMode = SmoothingMode.None;
                    newGraph2.DrawLine(newPen2, stemPoint1, stemPoint2);
                    newGraph2.FillEllipse(brushGrey, 17, 27, 3, 3);
                    newGraph2.FillEllipse(newBrush2, markerRec2);
                    // A 4-pixel black ring under a 2-pixel Snow ring leaves a black edge on both
                    // sides. Snow is not exactly White, so MakeTransparent at the end keeps it.
                    newGraph2.DrawEllipse(new Pen(Color.Black, 4), markerRec2);
                    newGraph2.DrawEllipse(new Pen(Color.Snow, 2), markerRec2);
                    
                    break;

                case "waNostem":
                    brushOrange = new SolidBrush(p_markerColor);
                    oBmp = new Bitmap(19, 19);
                    // Integer division centres the Tag: 19/2 is 9, so Tag is (-9,-9).
                    oBmp.Tag = new Point(-(19 / 2), -(19 / 2));

                    Graphics oGraph4 = Graphics.FromImage(oBmp);
                    oGraph4.SmoothingMode = SmoothingMode.AntiAlias;

                    rectangle1 = new Rectangle(5, 5, 10, 10);
                    oGraph4.FillRectangle(brushOrange, rectangle1);
                    pen1 = new Pen(Color.Black, 3);
                    pen3 = new Pen(Color.Snow, 2);
                    oGraph4.DrawRectangle(pen1, rectangle1);
                    oGraph4.DrawRectangle(pen3, rectangle1);
                    break;

                // The stem runs from inside the square (8,12) down-left to (2,30), where the foot
                // dot sits; Tag (-2,-30) points at that foot.
                case "wa":
                    brushOrange = new SolidBrush(p_markerColor);
                    oBmp = new Bitmap(16, 32);
                    oBmp.Tag = new Point(-2, -30);    //to let the upper left corner be the start point

                    Graphics oGraph1 = Graphics.FromImage(oBmp);
                    oGraph1.SmoothingMode = SmoothingMode.AntiAlias;

                    Pen newPen3 = new Pen(Color.Black, 1);
                    PointF stemPointW1 = new PointF(8, 12);
                    PointF stemPointW2 = new PointF(2, 30);
                    oGraph1.DrawLine(newPen3, stemPointW1, stemPointW2);

                    rectangle1 = new Rectangle(3, 3, 10, 10);
                    oGraph1.FillRectangle(brushOrange, rectangle1);
                    pen1 = new Pen(Color.Black, 3);
                    pen3 = new Pen(Color.Snow, 2);
                    oGraph1.DrawRectangle(pen1, rectangle1);
                    oGraph1.DrawRectangle(pen3, rectangle1);
                    oGraph1.FillEllipse(brushGrey, 0, 29, 3, 3);
                    break;

                // The same stemmed square as "wa", plus a black-under-Snow diagonal across the
                // square from (5,11) to (11,5), drawn before the square's outline.
                case "wlStem":
                    brushOrange = new SolidBrush(p_markerColor);
                    oBmp = new Bitmap(16, 32);
                    oBmp.Tag = new Point(-2, -30);    //to let the upper left corner be the start point

                    Graphics oGraph2 = Graphics.FromImage(oBmp);
                    oGraph2.SmoothingMode = SmoothingMode.AntiAlias;

                    Pen newPen5 = new Pen(Color.Black, 1);
                    PointF stemPointWl1 = new PointF(8, 12);
                    PointF stemPointWl2 = new PointF(2, 30);
                    oGraph2.DrawLine(newPen5, stemPointWl1, stemPointWl2);

                    rectangle1 = new Rectangle(3, 3, 10, 10);
                    oGraph2.FillRectangle(brushOrange, rectangle1);
                    pen1 = new Pen(Color.Black, 3);
                    pen3 = new Pen(Color.Snow, 2);
                    oGraph2.DrawLine(pen1, 5, 11, 11, 5);
                    oGraph2.DrawLine(pen3, 5, 11, 11, 5);
                    oGraph2.DrawRectangle(pen1, rectangle1);
                    oGraph2.DrawRectangle(pen3, rectangle1);

                    oGraph2.FillEllipse(brushGrey, 0, 29, 3, 3);
                    break;

                // The stemless version of "wlStem": a centred square with the same diagonal
                // stroke, shifted to match the square at (5,5).
                case "wl":
                    brushOrange = new SolidBrush(p_markerColor);
                    oBmp = new Bitmap(19, 19);
                    oBmp.Tag = new Point(-(19 / 2), -(19 / 2));

                    Graphics oGraph3 = Graphics.FromImage(oBmp);
                    oGraph3.SmoothingMode = SmoothingMode.AntiAlias;

                    rectangle1 = new Rectangle(5, 5, 10, 10);
                    oGraph3.FillRectangle(brushOrange, rectangle1);
                    pen1 = new Pen(Color.Black, 3);
                    pen3 = new Pen(Color.Snow, 2);
                    oGraph3.DrawLine(pen1, 7, 13, 13, 7);
                    oGraph3.DrawLine(pen3, 7, 13, 13, 7);
                    oGraph3.DrawRectangle(pen1, rectangle1);
                    oGraph3.DrawRectangle(pen3, rectangle1);
                    break;

                // A disc centred at (12,12) with four Snow spokes through the centre (horizontal,
                // vertical and both diagonals), then a black 4-pixel ring under a Snow 2-pixel
                // ring.
                case "rc":
                    brushOrange = new SolidBrush(p_markerColor);
                    oBmp = new Bitmap(24, 24);
                    oBmp.Tag = new Point(-(24 / 2), -(24 / 2));

                    Graphics oGraph5 = Graphics.FromImage(oBmp);
                    oGraph5.SmoothingMode = SmoothingMode.AntiAlias;

                    rectangle1 = new Rectangle(4, 4, 16, 16);
                    oGraph5.FillEllipse(brushOrange, rectangle1);
                    pen1 = new Pen(Color.Black, 4);
                    pen3 = new Pen(Color.Snow, 2);
                    Pen pen4 = new Pen(Color.Snow, 2);
                    oGraph5.DrawLine(pen4, rectangle1.Left, rectangle1.Top + rectangle1.Height / 2, rectangle1.Right, rectangle1.Top + rectangle1.Height / 2);
                    oGraph5.DrawLine(pen4, rectangle1.Left + rectangle1.Width / 2, rectangle1.Top, rectangle1.Left + rectangle1.Width / 2, rectangle1.Bottom);
                    oGraph5.DrawLine(pen4, rectangle1.Left, rectangle1.Top, rectangle1.Right, rectangle1.Bottom);
                    oGraph5.DrawLine(pen4, rectangle1.Right, rectangle1.Top, rectangle1.Left, rectangle1.Bottom);
                    oGraph5.DrawEllipse(pen1, rectangle1);
                    oGraph5.DrawEllipse(pen3, rectangle1);
                    break;

                // A 5x5 green dot with a Snow edge; Tag (-7,-7) centres the 15x15 bitmap.
                case "ws":
                    oBmp = new Bitmap(15, 15);
                    oBmp.Tag = new Point(-(15 / 2), -(15 / 2));
                    Brush newBrush7 = new SolidBrush(Color.Green);

                    Graphics oGraph6 = Graphics.FromImage(oBmp);
                    oGraph6.SmoothingMode = SmoothingMode.AntiAlias;

                    rectangle1 = new Rectangle(5, 5, 5, 5);
                    oGraph6.FillEllipse(newBrush7, rectangle1);

                    pen3 = new Pen(Color.Snow, 1);
                    oGraph6.DrawEllipse(pen3, rectangle1);
                    break;

                case "we":
                    oBmp = new Bitmap(9, 9);
                    oBmp.Tag = new Point(-(9 / 2), -(9 / 2));
                    brushOrange = new SolidBrush(Color.Red);

                    Graphics oGraph7 = Graphics.FromImage(oBmp);
                    oGraph7.SmoothingMode = SmoothingMode.AntiAlias;

                    rectangle1 = new Rectangle(2, 2, 5, 5);
                    oGraph7.FillEllipse(brushOrange, rectangle1);

                    pen3 = new Pen(Color.Snow, 1);
                    oGraph7.DrawEllipse(pen3, rectangle1);
                    break;

                // Two green 5x5 squares on the rising diagonal, lower-left at (3,9) and
                // upper-right at (9,3); "wayEnd" below uses red squares on the falling diagonal
                // instead.
                case "wayStart":
                    oBmp = new Bitmap(17, 17);
                    oBmp.Tag = new Point(-(17 / 2), -(17 / 2));

                    Graphics oGraph8 = Graphics.FromImage(oBmp);
                    oGraph8.SmoothingMode = SmoothingMode.AntiAlias;

                    Rectangle rectangleA = new Rectangle(0 + 3, 0 + 9, 0 + 5, 0 + 5);
                    Rectangle rectangleB = new Rectangle(0 + 9, 0 + 3, 0 + 5, 0 + 5);
                    oGraph8.FillRectangle(new SolidBrush(Color.Green), rectangleA);
                    oGraph8.FillRectangle(new SolidBrush(Color.Green), rectangleB);

                    break;

                case "wayEnd":
                    oBmp = new Bitmap(17, 17);
                    oBmp.Tag = new Point(-(17 / 2), -(17 / 2));

                    Graphics oGraph9 = Graphics.FromImage(oBmp);
                    oGraph9.SmoothingMode = SmoothingMode.AntiAlias;

                    Rectangle rectangleC = new Rectangle(0 + 3, 0 + 3, 0 + 5, 0 + 5);
                    Rectangle rectangleD = new Rectangle(0 + 9, 0 + 9, 0 + 5, 0 + 5);
                    oGraph9.FillRectangle(new SolidBrush(Color.Red), rectangleC);
                    oGraph9.FillRectangle(new SolidBrush(Color.Red), rectangleD);

                    break;

                case "wayStartT":
                    oBmp = new Bitmap(17, 17);
                    oBmp.Tag = new Point(-(17 / 2), -(17 / 2));

                    Graphics oGraph10 = Graphics.FromImage(oBmp);
                    oGraph10.SmoothingMode = SmoothingMode.AntiAlias;

                    PointF pA = new PointF(0 + 3, 0 + 3);
                    PointF pB = new PointF(0 + 3, 0 + 13);
                    PointF pC = new PointF(0 + 13, 0 + 3);
                    PointF pD = new PointF(0 + 13, 0 + 13);
                    // Both triangles share the centre point pM (8,8): the first has its base on x
                    // 3 and the second on x 13, so their tips meet in the middle.
                    PointF pM = new PointF(0 + 8, 0 + 8);

                    PointF[] curvePoints1 = { pA, pM, pB };
                    PointF[] curvePoints2 = { pC, pD, pM };

                    oGraph10.FillPolygon(new SolidBrush(Color.Green), curvePoints1);
                    oGraph10.FillPolygon(new SolidBrush(Color.Green), curvePoints2);

                    break;

                case "wayEndT":
                    oBmp = new Bitmap(17, 17);
                    oBmp.Tag = new Point(-(17 / 2), -(17 / 2));

                    Graphics oGraph11 = Graphics.FromImage(oBmp);
                    oGraph11.SmoothingMode = SmoothingMode.AntiAlias;

                    PointF pAA = new PointF(0 + 3, 0 + 3);
                    PointF pBB = new PointF(0 + 3, 0 + 13);
                    PointF pCC = new PointF(0 + 13, 0 + 3);
                    PointF pDD = new PointF(0 + 13, 0 + 13);
                    PointF pMM = new PointF(0 + 8, 0 + 8);
                    // pM is declared in the "wayStartT" section, and switch sections share one
                    // scope, so it is assigned again here before use.
                    pM = new PointF(0 + 8, 0 + 8);

                    // In this case the triangles have their bases on y 3 and y 13 and meet at the
                    // centre from above and below.
                    PointF[] curvePointsAA = { pAA, pCC, pM };
                    PointF[] curvePointsBB = { pBB, pM, pDD };

                    oGraph11.FillPolygon(new SolidBrush(Color.DarkRed), curvePointsAA);
                    oGraph11.FillPolygon(new SolidBrush(Color.DarkRed), curvePointsBB);

                    break;
            }

            // Shared by every case: after the switch the chosen bitmap is encoded and exact white
            // is made transparent.
            MemoryStream oMs = new MemoryStream();
            oBmp.Save(oMs, ImageFormat.Gif);
            oBmp.MakeTransparent(Color.White);

            return oBmp;
        }

        /// <summary>
        /// Uses a canvas 6 pixels wider than the icon and twice as tall. For p_iconSize 16: a 22x32
        /// canvas, the icon at (0,16), a stem from (8,24) to (19,3), and a 6x6 dot at (16,0).
        /// </summary>
        public static Bitmap PoiOnStem(Bitmap p_icon, int p_iconSize)
        {
            return PoiOnStem(p_icon, p_iconSize, new Size(p_iconSize+6, 2*p_iconSize), 1, Color.Black, Color.Blue);
        }

        public static Bitmap PoiOnStem(Bitmap p_icon, int p_iconSize, Size p_canvasSize, int p_stemWidth, Color p_stemColor, Color p_dotColor)
        {
            Bitmap newBmp = new Bitmap(p_canvasSize.Width, p_canvasSize.Height);
            Brush dotBrush = new SolidBrush(p_dotColor);
            Pen stemPen = new Pen(p_stemColor, p_stemWidth);
            // p_iconSize/2 is integer division before the float cast, so size 15 gives x 7, while
            // 15*1.5 gives y 22.5.
            PointF stemPoint1 = new PointF((float)(p_iconSize / 2), (float)(p_iconSize * 1.5));
            PointF stemPoint2 = new PointF(p_canvasSize.Width - 3, 3); //point: upper right corner -3 pix
            RectangleF dotRect = new RectangleF(p_canvasSize.Width-6, 0, 6, 6);    //6x6 pix point in upper right corner
            // The icon sits in the lower half of the canvas, and the stem rises from the icon's
            // centre to the top-right dot. No Tag is set here.
            RectangleF iconRect = new RectangleF(0, p_canvasSize.Height/2, p_iconSize, p_iconSize);
            
            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;
            newGraph.DrawLine(stemPen, stemPoint1, stemPoint2);
            newGraph.FillEllipse(dotBrush, dotRect);
            // DrawImage with a rectangle scales the icon to p_iconSize square, unlike the unscaled
            // draw in favIconOnStem.
            newGraph.DrawImage(p_icon, iconRect);

            MemoryStream newMS = new MemoryStream();
            newBmp.Save(newMS, ImageFormat.Gif);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Builds a bitmap the size of the control with a filled triangle in the control's
        /// ForeColor. For a 100x20 control, arrowRect is (88,6,8,8): the up arrow has its base on y
        /// 14 and its tip at (92,6).
        /// </summary>
        public static Bitmap UpDownArrowImage(System.Windows.Forms.Control p_control, bool p_up)    //right aligned, vertically centered, 8x8
        {
            int iWidth = p_control.Size.Width;
            int iHeigth = p_control.Size.Height;
            Rectangle arrowRect = new Rectangle(iWidth - 8 - 4, (iHeigth - 8) / 2, 8, 8);
            Bitmap newBmp = new Bitmap(p_control.Size.Width, p_control.Size.Height);
            Brush arrowBrush = new SolidBrush(p_control.ForeColor);

            Graphics newGraph = Graphics.FromImage(newBmp);
            newGraph.SmoothingMode = SmoothingMode.AntiAlias;
            PointF p1, p2, p3;

            if (p_up)
            {
                p1 = new PointF(arrowRect.Left, arrowRect.Bottom);
                p2 = new PointF(arrowRect.Right, arrowRect.Bottom);
                p3 = new PointF(arrowRect.Left + arrowRect.Width / 2, arrowRect.Top);
            }
            else
            {
                p1 = new PointF(arrowRect.Left, arrowRect.Top);
                p2 = new PointF(arrowRect.Right, arrowRect.Top);
                p3 = new PointF(arrowRect.Left + arrowRect.Width / 2, arrowRect.Bottom);
            }
            PointF[] arrowPoints = { p1, p2, p3 };
            newGraph.FillPolygon(arrowBrush, arrowPoints);
            MemoryStream newMS = new MemoryStream();
            // This builder encodes PNG rather than GIF; the returned bitmap is the same object
            // either way.
            newBmp.Save(newMS, ImageFormat.Png);
            newBmp.MakeTransparent(Color.White);

            return newBmp;
        }

        /// <summary>
        /// Draws a filled circle centred in a p_gripsize square with an alpha-capable pixel format,
        /// so the background stays transparent without MakeTransparent. For size 8 and grip 14: iXY
        /// = 3, the ellipse is 7x7 at (3,3), and Tag is (-7,-7).
        /// </summary>
        public static Bitmap circle(int p_size, Color p_color, int p_gripsize, float p_borderWidth, Color p_borderColor)
        {
            Bitmap oBmp = new Bitmap(p_gripsize, p_gripsize, PixelFormat.Format32bppArgb);
            Graphics oGraph = Graphics.FromImage(oBmp);
            Brush oBrush = new SolidBrush(p_color);
            Pen oPen;

            int iXY = 0;
            // (p_gripsize - p_size)/2 is already integer division, so an odd difference such as
            // 15-8 gives 3. When the grip is not larger than the circle, iXY stays 0.
            if (p_gripsize > p_size) { iXY = Convert.ToInt32((p_gripsize - p_size) / 2); }  //marker larger than draggable borders

            oGraph.FillEllipse(oBrush, iXY, iXY, p_size - 1, p_size - 1);
            if (p_borderWidth > 0)
            {
                oPen = new Pen(p_borderColor, p_borderWidth);
                // The border ellipse starts one pixel up-left of the fill; the overload taking an
                // HTML colour draws it at iXY instead.
                oGraph.DrawEllipse(oPen, iXY-1, iXY-1, p_size - 1, p_size - 1);
            }
            oBmp.Tag = new Point(-p_gripsize / 2, -p_gripsize / 2);
            
            return oBmp;
        }

        /// <summary>
        /// Same as the Color overload, except the fill colour comes from an HTML colour string
        /// through ColorTranslator.FromHtml and the border is not shifted.
        /// </summary>
        public static Bitmap circle(int p_size, string p_htmlColor, int p_gripsize, float p_borderWidth, Color p_borderColor)
        {
            Bitmap oBmp = new Bitmap(p_gripsize, p_gripsize, PixelFormat.Format32bppArgb);
            Graphics oGraph = Graphics.FromImage(oBmp);
            Brush oBrush = new SolidBrush(ColorTranslator.FromHtml(p_htmlColor));
            Pen oPen;

            int iXY = 0;
            if (p_gripsize > p_size) { iXY = Convert.ToInt32((p_gripsize - p_size) / 2); }  //marker larger than draggable borders

            oGraph.FillEllipse(oBrush, iXY, iXY, p_size - 1, p_size - 1);
            if (p_borderWidth > 0)
            {
                oPen = new Pen(p_borderColor, p_borderWidth);
                oGraph.DrawEllipse(oPen, iXY, iXY, p_size - 1, p_size - 1);
            }
            oBmp.Tag = new Point(-p_gripsize / 2, -p_gripsize / 2);
            
            return oBmp;
        }

        /// <summary>
        /// Draws a filled circle with four crosshair arms that leave a gap of about 6 pixels at the
        /// centre, then a border. For size 20, grip 24 and visor width 2: iXY = (24-20)/2+1 = 3,
        /// the horizontal arms lie at y 12 from x 3 to 10 and from 16 to 22, and the vertical arms
        /// mirror this.
        /// </summary>
        public static Bitmap Visor(int p_size, Color p_fillColor, int p_gripsize, float p_borderWidth, Color p_borderColor, float p_visorWidth, Color p_visorColor)
        {
            Bitmap oBmp = new Bitmap(p_gripsize, p_gripsize, PixelFormat.Format32bppArgb);
            Graphics oGraph = Graphics.FromImage(oBmp);
            Brush oBrush = new SolidBrush(p_fillColor);
            Pen oPen;
            
            int iXY = 0;
            if (p_gripsize > p_size) { iXY = Convert.ToInt32((p_gripsize - p_size) / 2 + 1); }  //marker larger than draggable borders

            oGraph.FillEllipse(oBrush, iXY, iXY, p_size - 1, p_size - 1);
            oPen = new Pen(p_visorColor, p_visorWidth);
            oGraph.DrawLine(oPen, iXY, iXY + p_size / 2 - p_visorWidth / 2, iXY + p_size / 2 - 3, iXY + p_size / 2 - p_visorWidth / 2);
            oGraph.DrawLine(oPen, iXY + p_size / 2 + 3, iXY + p_size / 2 - p_visorWidth / 2, iXY + p_size - 1, iXY + p_size / 2 - p_visorWidth / 2);
            oGraph.DrawLine(oPen, iXY + p_size / 2 - p_visorWidth / 2, iXY, iXY + p_size / 2 - p_visorWidth / 2, iXY + p_size / 2 - 3);
            oGraph.DrawLine(oPen, iXY + p_size / 2 - p_visorWidth / 2, iXY + p_size / 2 + 3, iXY + p_size / 2 - p_visorWidth / 2, iXY + p_size - 1);
            oPen = new Pen(p_borderColor, p_borderWidth);
            // The border is drawn one pixel up-left of the fill and one pixel larger (p_size
            // instead of p_size-1).
            oGraph.DrawEllipse(oPen, iXY-1, iXY-1, p_size , p_size);
            oBmp.Tag = new Point(-p_gripsize / 2, -p_gripsize / 2);
            return oBmp;
        }

        /// <summary>
        /// Maps a track point state to an 8-pixel circle in a 14-pixel grip that differs only in
        /// fill and border colour. An unknown type reports itself through infoBox.Display and
        /// returns a purple circle with a 2-pixel yellow border.
        /// </summary>
        public static Bitmap trackpoint(string p_type)
        {
            Bitmap outBitmap;
            switch (p_type)
            {
                case "normal":
                    outBitmap=MakeGraphic.circle(8, Color.Purple, 14, 1, Color.Red);
                    break;
                case "new":
                    // Here the circle is redrawn into a new 14x14 Bitmap instead of being returned
                    // directly.
                    outBitmap = new Bitmap(MakeGraphic.circle(8, Color.LightGreen, 14, 1, Color.Red),14,14);
                    break;
                case  "changed":
                    outBitmap = MakeGraphic.circle(8, Color.Yellow, 14, 1, Color.Red);
                    break;
                case "inactive":
                    outBitmap = MakeGraphic.circle(8, Color.White, 14, 1, Color.Black);
                    break;
                default:
                    infoBox.Display("wrong p_type: " + p_type);
                    outBitmap = MakeGraphic.circle(8, Color.Purple, 14, 2, Color.Yellow);
                    break;
            }

            return outBitmap;
        }

        /// <summary>
        /// Draws a notched arrowhead pointing up in a 16x16 bitmap (tip at (8,0), notch at (8,12))
        /// and rotates it by p_angle degrees through RotateImg.
        /// </summary>
        public static Bitmap oldArrow(int p_size, Color p_Color, int p_gripsize, double p_angle)
        {
            Bitmap oBmp = new Bitmap(16, 16);
            Graphics oGraph = Graphics.FromImage(oBmp);
            Brush oBrush = new SolidBrush(p_Color);
            Pen borderPen = new Pen(Color.Black, 1);
            Point[] arrowPolygon = new Point[] { new Point(8, 0), new Point(12, 15), new Point(8, 12), new Point(3, 15) };
            oGraph.FillPolygon(oBrush, arrowPolygon);
            oGraph.DrawPolygon(borderPen, arrowPolygon);
            
            return RotateImg(oBmp, (float)p_angle, Color.Transparent);
        }

        /// <summary>
        /// Draws a plain triangle pointing up (tip at (7,3)) in a 14x14 bitmap, outlined in black,
        /// then rotates it by p_angle degrees.
        /// </summary>
        public static Bitmap newArrow(Color p_Color, double p_angle)
        {
            Bitmap oBmp = new Bitmap(14, 14);
            Graphics oGraph = Graphics.FromImage(oBmp);
            Brush oBrush = new SolidBrush(p_Color);
            Pen borderPen = new Pen(Color.Black, 1);
            Point[] arrowPolygon = new Point[] { new Point(7, 3), new Point(12, 11), new Point(2, 11) };
 
            oGraph.FillPolygon(oBrush, arrowPolygon);
            oGraph.DrawPolygon(borderPen, arrowPolygon);

            return RotateImg(oBmp, (float)p_angle, Color.Transparent);
        }

        /// <summary>
        /// Rotates bmp about its top-left corner into a new bitmap just large enough for the
        /// rotated image. GDI+ turns positive angles clockwise because y grows downward.
        /// </summary>
        public static Bitmap RotateImg(Bitmap bmp, float angle, Color bkColor)
        {
            // For non-negative input this maps the angle into the range -180..180. For example,
            // 270 becomes -90 and 450 becomes 90.
            angle = angle % 360;
            if (angle > 180)
                angle -= 360;

            System.Drawing.Imaging.PixelFormat pf = System.Drawing.Imaging.PixelFormat.Undefined;
            // A transparent background needs an alpha channel, so 32bppArgb is forced; other
            // backgrounds keep the source format.
            if (bkColor == Color.Transparent)
            {
                pf = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            }
            else
            {
                pf = bmp.PixelFormat;
            }

            float sin = (float)Math.Abs(Math.Sin(angle * Math.PI / 180.0));
            float cos = (float)Math.Abs(Math.Cos(angle * Math.PI / 180.0));
            // These give the bounding box of the rotated rectangle. A 16x16 image at 30 degrees
            // has sin 0.5 and cos 0.866, so it is about 21.86 wide and high; the int cast below
            // makes it 21.
            float newImgWidth = sin * bmp.Height + cos * bmp.Width;
            float newImgHeight = sin * bmp.Width + cos * bmp.Height;
            float originX = 0f;
            float originY = 0f;

            // Moves the origin so no rotated corner lands at negative coordinates. At 0..90
            // degrees the bottom-left corner swings left by sin*height, so x shifts by that
            // amount. At -90..0 the top-right corner rises by sin*width, so y shifts instead. The
            // cases beyond 90 degrees shift by the full new width or height.
            if (angle > 0)
            {
                if (angle <= 90)
                    originX = sin * bmp.Height;
                else
                {
                    originX = newImgWidth;
                    originY = newImgHeight - sin * bmp.Width;
                }
            }
            else
            {
                if (angle >= -90)
                    originY = sin * bmp.Width;
                else
                {
                    originX = newImgWidth - sin * bmp.Height;
                    originY = newImgHeight;
                }
            }

            Bitmap newImg = new Bitmap((int)newImgWidth, (int)newImgHeight, pf);
            Graphics g = Graphics.FromImage(newImg);
            g.Clear(bkColor);
            // The translation must come before the rotation so the rotation pivots around the
            // shifted origin.
            g.TranslateTransform(originX, originY); // offset the origin to our calculated values
            g.RotateTransform(angle); // set up rotate
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(bmp, 0, 0); // draw the image at 0, 0
            g.Dispose();

            return newImg;
        }

        /// <summary>
        /// Renders p_text on a solid background in a bitmap sized to the measured text. A 1x1
        /// bitmap exists only to obtain a Graphics for measuring; it is then stretched to the
        /// measured size and fully overdrawn by Clear.
        /// </summary>
        private Bitmap textToBitmap(string p_text, int p_fontSize, Color p_frontColor, Color p_backColor)
        {
            Bitmap bitmap = new Bitmap(1, 1);
            int width = 0;
            int height = 0;
            // GraphicsUnit.Pixel makes p_fontSize a pixel height rather than a point size.
            Font font = new Font("Arial", p_fontSize, (FontStyle.Regular), GraphicsUnit.Pixel);
            Graphics g = Graphics.FromImage(bitmap);

            width = (int)g.MeasureString(p_text, font).Width;
            height = (int)g.MeasureString(p_text, font).Height;
            bitmap = new Bitmap(bitmap, new Size(width, height));

            g = Graphics.FromImage(bitmap);
            g.Clear(p_backColor);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.DrawString(p_text, font, new SolidBrush(p_frontColor), 0, 0);
            g.Flush();
            return (bitmap);
        }

        /// <summary>
        /// Draws a rounded ivory balloon around p_text with a stem running from its lower-left edge
        /// to a red dot at the bottom-left corner. For text measuring 40x15: borderRect is
        /// (3,0,42,20), the bitmap is 47x36, the stem runs from (12,19) to (2,34), and Tag is
        /// (-2,-34).
        /// </summary>
        public static Bitmap getMapLabelBitmapOnStem(string p_text)
        {
            Font fnt = new Font("Segoe UI", 8);

            Color textColor = Color.Black;
            int borderWidth = 1;                             //>= 1
            int borderEdgeWidth = 3;                         //3 is good
            Color balloonColor = Color.Ivory;
            Color borderColor = Color.Black;
            int stemLen = 16;
            // NoClipping with an empty size measures the text on one line with no width limit.
            Size textSize = TextRenderer.MeasureText(p_text, fnt, new Size(0, 0), TextFormatFlags.NoClipping);

            //define the border rectangle
            Rectangle borderRect = new Rectangle(
                3
                , 0
                , textSize.Width + borderEdgeWidth / 2 + borderWidth
                , textSize.Height + 2 + borderEdgeWidth / 2 + 2 * borderWidth
                );

            //define the text rectangle within the border rectangle
            Rectangle rect = new Rectangle(
                borderRect.Left + borderEdgeWidth / 2 + borderWidth
                , borderEdgeWidth / 2 + borderWidth
                , textSize.Width + 2
                , textSize.Height + 4
                );

            //define the bitmap
            Bitmap newMap = new Bitmap(borderRect.Width + 5, borderRect.Height + stemLen);

            // The stem starts inside the balloon's bottom edge, so the balloon fill drawn
            // afterwards covers its upper end.
            Point stemPoint1 = new Point(borderRect.Left + 9, borderRect.Height - 1);
            Point stemPoint2 = new Point(2, newMap.Height - 2);
            Rectangle stemDotRect = new Rectangle(0, newMap.Height - 3, 3, 3);

            Graphics newMapGraph = Graphics.FromImage(newMap);
            newMapGraph.DrawLine(new Pen(Color.Black, 1), stemPoint1, stemPoint2);
            newMapGraph.FillEllipse(new SolidBrush(Color.Red), stemDotRect);

            //define a graph path for the rounded rectangle
            GraphicsPath outlinePath = GetRoundedPath(borderRect, borderEdgeWidth);

            //fill the rounded rectangle with balloonColor
            Brush backgroundBrush = new SolidBrush(balloonColor);
            newMapGraph.FillPath(backgroundBrush, outlinePath);

            //outline the rounded rectangle with borderColor and borderWidth
            Pen newPen = new Pen(borderColor, borderWidth);
            // Inset keeps the border inside the rounded path, so it does not grow beyond
            // borderRect.
            newPen.Alignment = PenAlignment.Inset;
            if (borderWidth > 0)
            {
                newMapGraph.DrawPath(newPen, outlinePath);
            }

            //draw the text string within rectangle rect with font fnt and text color textColor
            newMapGraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            Brush textBrush = new SolidBrush(textColor);
            newMapGraph.DrawString(p_text, fnt, textBrush, rect);
            // Tag is the negated stem end at (2, height-2), which is the centre of the red dot.
            newMap.Tag = new Point(-2, -(newMap.Height - 2));
            return newMap;
        }

        /// <summary>
        /// Builds a closed rounded-rectangle path going clockwise: each corner is a 90-degree arc
        /// in a square of side 2*radius, joined by straight edges, and CloseFigure joins the last
        /// edge back to the first arc.
        /// </summary>
        public static GraphicsPath GetRoundedPath(RectangleF Rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(Rect.X, Rect.Y, 2 * radius, 2 * radius, 180, 90);
            path.AddLine(Rect.X + radius, Rect.Y, Rect.Width - radius, Rect.Y);
            path.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y, 2 * radius, 2 * radius, 270, 90);
            path.AddLine(Rect.X + Rect.Width, Rect.Y + radius, Rect.X + Rect.Width, Rect.Y + Rect.Height - radius);
            path.AddArc(Rect.X + Rect.Width - 2 * radius, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 0, 90);
            path.AddLine(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height, Rect.X + radius, Rect.Y + Rect.Height);
            path.AddArc(Rect.X, Rect.Y + Rect.Height - 2 * radius, 2 * radius, 2 * radius, 90, 90);
            path.AddLine(Rect.X, Rect.Y + Rect.Height - radius, Rect.X, Rect.Y + radius);
            path.CloseFigure();

            return path;
        }
    }
}
