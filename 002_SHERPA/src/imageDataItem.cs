using System;
using System.Drawing;

namespace SHERPA
{
    /// <summary>
    /// One image file with its size and the region of interest that is examined. Contour points
    /// are relative to the region, whose top left corner is TopLeftPoint.
    /// </summary>
    public class imageDataItem
    {
        private string _filePath;
        private int _width;
        private int _height;
        private Rectangle _rect;

        public imageDataItem(string filePath, int width, int height)
        {
            _filePath = filePath;
            _width = width;
            _height = height;
            setRectToInnerArea(Segmentation.ContourExamineInnerArea);
        }

        public string FilePath { get { return _filePath; } }
        public int Width { get { return _width; } }
        public int Height { get { return _height; } }
        public Rectangle Rect { get { return _rect; } set { _rect = value; } }
        public Point TopLeftPoint { get { return _rect.Location; } }

        /// <summary>
        /// The region is the centre innerAreaPercent % of each side, e.g. 50 % of a 1000 x 800
        /// image gives the rectangle (250, 200, 500, 400); 100 % is the whole image.
        /// </summary>
        public void setRectToInnerArea(int innerAreaPercent)
        {
            int width = _width * innerAreaPercent / 100;
            int height = _height * innerAreaPercent / 100;
            _rect = new Rectangle((_width - width) / 2, (_height - height) / 2, width, height);
        }
    }
}
