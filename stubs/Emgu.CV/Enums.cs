// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): the enums of Emgu.CV.CvEnum.
namespace Emgu.CV.CvEnum
{
    public enum CHAIN_APPROX_METHOD { CV_CHAIN_CODE = 0, CV_CHAIN_APPROX_NONE = 1, CV_CHAIN_APPROX_SIMPLE = 2, CV_CHAIN_APPROX_TC89_L1 = 3, CV_CHAIN_APPROX_TC89_KCOS = 4, CV_LINK_RUNS = 5 }
    public enum RETR_TYPE { CV_RETR_EXTERNAL = 0, CV_RETR_LIST = 1, CV_RETR_CCOMP = 2, CV_RETR_TREE = 3 }
    public enum ORIENTATION { CV_CLOCKWISE = 1, CV_COUNTER_CLOCKWISE = 2 }
    public enum CV_ELEMENT_SHAPE { CV_SHAPE_RECT = 0, CV_SHAPE_CROSS = 1, CV_SHAPE_ELLIPSE = 2 }
    public enum CV_MORPH_OP { CV_MOP_OPEN = 2, CV_MOP_CLOSE = 3, CV_MOP_GRADIENT = 4, CV_MOP_TOPHAT = 5, CV_MOP_BLACKHAT = 6 }
    public enum THRESH { CV_THRESH_BINARY = 0, CV_THRESH_BINARY_INV = 1, CV_THRESH_TRUNC = 2, CV_THRESH_TOZERO = 3, CV_THRESH_TOZERO_INV = 4 }
    public enum ADAPTIVE_THRESHOLD_TYPE { CV_ADAPTIVE_THRESH_MEAN_C = 0, CV_ADAPTIVE_THRESH_GAUSSIAN_C = 1 }
    public enum BACK_OR_FRONT { BACK = 0, FRONT = 1 }
}

namespace Emgu.CV.Util
{
    /// <summary>Only the namespace is imported by the program; this marker keeps it in the assembly.</summary>
    public static class UtilNamespace { }
}

namespace Emgu.Util
{
    /// <summary>Only the namespace is imported by the program; this marker keeps it in the assembly.</summary>
    public static class UtilNamespace { }
}
