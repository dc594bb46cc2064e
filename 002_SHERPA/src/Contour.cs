using System;
using System.Drawing;
using System.Linq;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Emgu.CV.CvEnum;

namespace SHERPA {
    /// <summary>
    /// Keeps the points of an outline with its area and perimeter; nothing can change them after
    /// construction.
    /// </summary>
    public class simpleContour {

        //just to have a lightweight contour for storage
        //this structure could be removed and the points stored unly in the extended contour

        #region attributes

        //shape
        private Point[] _points;        // coordinates of the points making up the contour

        //properties
        private double _area;            // area in pixels
        private double _perimeter;       // perimeter in pixels

        #endregion

        #region getters and setters
        
        public System.Drawing.Point[] Points {
            get { return _points; }
        }

        public double Area {
            get { return _area; }
        }

        public double Perimeter {
            get { return _perimeter; }
        }

        #endregion


        // methods
        // those methods lets approximates the final contour with a minumum of points and draw the Contour
        public Contour<Point> GetEmguCVContour(MemStorage memStorageForContour) {
            // The points are copied into storage owned by the caller, so the returned contour
            // lives only as long as that MemStorage.
            Contour<Point> emgucvContour = new Contour<Point>(memStorageForContour);

            // push all points of the contour
            for (int i = 0; i < _points.Length; i++) {
				emgucvContour.Push(_points[i]);
			}
					
			//approx the contour      
			return emgucvContour.ApproxPoly(0);
		}


        // no offset in arguments
		public void Draw(Image<Gray, Byte> image, Gray externalColor, Gray holeColor, int maxLevel, int thickness) {

			// The storage is disposed when the block ends, so the temporary contour is used only
			// inside it.
			using (MemStorage memStorageForContour = new MemStorage()) {
                Contour<Point> emgucvContour = GetEmguCVContour(memStorageForContour);
				image.Draw(emgucvContour, externalColor, holeColor, maxLevel, thickness);
			}
		}

        /// <summary>
        /// The offset shifts every point while drawing, so a contour found in a cropped region can
        /// be drawn onto the full image.
        /// </summary>
        public void Draw(Image<Bgr, Byte> image, Bgr externalColor, Bgr holeColor, int maxLevel, int thickness, Point offset) {

			using (MemStorage memStorageForContour = new MemStorage()) {
                Contour<Point> emgucvContour = GetEmguCVContour(memStorageForContour);
				image.Draw(emgucvContour, externalColor, holeColor, maxLevel, thickness, offset);
			}
		}
		

		// constructor
        public simpleContour (Seq<Point> emgucvContour) {
            
            //get points array
            _points = emgucvContour.ToArray();

            // properties
            _area = emgucvContour.Area;
            // Area and perimeter are read once here and never recomputed, so they describe the
            // points as they were given.
            _perimeter = emgucvContour.Perimeter;
        }


        

    }


    //the extended contour store all those parameters needed for create of others representation of the same contour 
    //it can be heavy but it is saved only for a single generation, storing it wouldn't allow for the same precison due to jpg compression
    public class extendedContour : simpleContour {

        #region attributes

        
        private Rectangle _boundingRectangle;   // acutal contour bounding rectangle            
        private simpleContour _convexHull;      // convex hull fo the actual
        private MCvBox2D _minAreaRect;          // minimum rect getting area with orientation

        private MCvMoments _moments;            // moments of the contour as in the cv class

        #endregion


        #region setters and getters
        

        public Rectangle BoundingRectangle {
            get { return _boundingRectangle; }
        }

        public simpleContour ConvexHull {
	        get { return _convexHull; }
        }

        public MCvBox2D MinAreaRect {
	        get { return _minAreaRect; }
        }

        public MCvMoments Moments {
	        get { return _moments; }
        }

        #endregion

        /// <summary>
        /// Every derived shape is computed in the constructor from the same Emgu CV contour, so
        /// they all describe one outline.
        /// </summary>
        public extendedContour(Contour<Point> emgucvContour): base(emgucvContour) { 

            //get boudnaring retangle
            _boundingRectangle = emgucvContour.BoundingRectangle;

            //get convex hull (clockwise orientation)
            _convexHull = new simpleContour(emgucvContour.GetConvexHull(ORIENTATION.CV_CLOCKWISE));
            
            //get minimum area Rect
            _minAreaRect = emgucvContour.GetMinAreaRect();

            //get moments
            _moments = emgucvContour.GetMoments();

        }

    }
}
